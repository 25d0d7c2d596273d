/*
 * Serializable record of a module's number, title, version and key, fixed at construction.
 */
using System;

namespace MELDADEX.APP.Common
{
  [Serializable]
  public class ModuleDescriptor
  {
    private int _number;
    private int _key;
    private string _title;
    private Version _version;

    /// <summary>
    /// Without an explicit key, the key copies the number, so new ModuleDescriptor(5, t, v) has Key
    /// 5.
    /// </summary>
    public ModuleDescriptor(int number, string title, Version version)
    {
      _number = number;
      _key = number;
      _title = title;
      _version = version;
    }

    /// <summary>
    /// Use this form when the key must differ from the module number.
    /// </summary>
    public ModuleDescriptor(int number, string title, Version version, int key)
    {
      _number = number;
      _key = key;
      _title = title;
      _version = version;
    }

    public int Number
    {
      get { return _number; }
    }

    public int Key
    {
      get { return _key; }
    }

    public string Title
    {
      get { return _title; }
    }

    public Version Version
    {
      get { return _version; }
    }
  }
}
