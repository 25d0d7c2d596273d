/*
 * Serializable record of a login's number, name and privileges, fixed at construction.
 */
using System;

namespace MELDADEX.APP.Common
{
  [Serializable]
  public class LoginDescriptor
  {
    private int _number;
    private string _name;
    /// <summary>
    /// Privileges is a plain integer, and nothing here gives its values a meaning.
    /// </summary>
    private int _privileges;

    public LoginDescriptor(int number, string name, int privileges)
    {
      _number = number;
      _name = name;
      _privileges = privileges;
    }

    public int Number
    {
      get { return _number; }
    }

    public string Name
    {
      get { return _name; }
    }

    public int Privileges
    {
      get { return _privileges; }
    }
  }
}
