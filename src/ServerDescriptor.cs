/*
 * Gathers a server's context, login, modules and licenses into one serializable record, with
 * context and login required.
 */
using System;
using RR.ProdLicense.Rules;

namespace MELDADEX.APP.Common
{
  [Serializable]
  public class ServerDescriptor
  {
    private ContextDescriptor _contex;
    private LoginDescriptor _login;
    private ModuleDescriptor[] _modules;
    private LicenseDescriptor[] _licenses;

    public ServerDescriptor(
      ContextDescriptor contex,
      LoginDescriptor login,
      ModuleDescriptor[] modules)
    {
      // A null context or login throws ArgumentNullException, but modules is stored as passed,
      // null included.
      if (contex == null)
        throw new ArgumentNullException("contex");
      if (login == null)
        throw new ArgumentNullException("login");

      _contex = contex;
      _login = login;
      // The caller's array reference is kept, so later changes to its elements show through
      // Modules.
      _modules = modules;
      // The constructor leaves licenses null and no other member here assigns it.
      _licenses = null;
    }

    public ContextDescriptor Contex
    {
      get { return _contex; }
    }

    public LoginDescriptor Login
    {
      get { return _login; }
    }

    public ModuleDescriptor[] Modules
    {
      get { return _modules; }
    }

    public LicenseDescriptor[] Licenses
    {
      get { return _licenses; }
    }
  }
}
