/*
 * Serializable record of a context's number, title, type and key, set once by the constructor and
 * only read afterwards.
 */
using System;

namespace MELDADEX.APP.Common
{
  [Serializable]
  public class ContextDescriptor
  {
    private int _number;
    private string _title;
    private string _key;
    private ContextTypeEnum _type;

    /// <summary>
    /// Arguments come as number, title, type, key, so type comes before key.
    /// </summary>
    public ContextDescriptor(int number, string title, ContextTypeEnum type, string key)
    {
      _number = number;
      _title = title;
      _type = type;
      _key = key;
    }

    public int Number
    {
      get { return _number; }
    }

    public string Title
    {
      get { return _title; }
    }

    public string Key
    {
      get { return _key; }
    }

    public ContextTypeEnum Type
    {
      get { return _type; }
    }
  }
}
