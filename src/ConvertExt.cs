using System;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.Common
{
  public static class ConvertExt
  {
    /// <summary>
    /// A null value and a value of the wrong type both raise ArgumentNullException.
    /// </summary>
    public static T ObjectToClass<T>(Object val) where T : class
    {
      T res;
      T obj = val as T;
      if (obj == null)
        throw new ArgumentNullException("value");
      res = obj;
      return res;
    }

    public static T ObjectToEnum<T>(Object val) where T : struct
    {
      T res;
      Type type = typeof(T);
      CheckEnumType(type);
      if (val == null)
        throw new ArgumentNullException("value");
      // Converts to the enum's underlying type, so a long 2 matches an int-based enum. A value
      // outside that type's range, such as 300 for a byte enum, makes ChangeType throw.
      Object value = System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
      // IsDefined accepts only declared values. With flags 1 and 2 declared, the combination 3 is
      // rejected.
      if (!Enum.IsDefined(type, value))
        throw new ArgumentOutOfRangeException(String.Format(ResSysText.ExceptionInvalidEnum, type.Name, value));
      res = (T)Enum.ToObject(type, value);
      return res;
    }
    public static T ObjectToEnum<T>(Object val, T defval) where T : struct
    {
      T res;
      Type type = typeof(T);
      CheckEnumType(type);
      if (val == null)
        res = defval;
      else
      {
        // ChangeType can still throw here, so the default only covers null and undeclared values.
        Object value = System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
        if (!Enum.IsDefined(type, value))
          res = defval;
        else
          res = (T)Enum.ToObject(type, value);
      }
      return res;
    }

    public static Object ObjectToEnum(Object val, Type type)
    {
      Object res;
      CheckEnumType(type);
      if (val == null)
        throw new ArgumentNullException("value");
      Object value = System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
      if (!Enum.IsDefined(type, value))
        throw new ArgumentOutOfRangeException(String.Format(ResSysText.ExceptionInvalidEnum, type.Name, value));
      res = Enum.ToObject(type, value);
      return res;
    }
    public static Object ObjectToEnum(Object val, Type type, Object defval)
    {
      Object res;
      CheckEnumType(type);
      if (val == null)
        res = defval;
      else
      {
        Object value = System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
        if (!Enum.IsDefined(type, value))
          res = defval;
        else
          res = Enum.ToObject(type, value);
      }
      return res;
    }

    public static T TextToEnum<T>(String val) where T : struct
    {
      T res;
      Type type = typeof(T);
      CheckEnumType(type);
      if (String.IsNullOrEmpty(val))
        throw new ArgumentNullException("value");
      // Only names are accepted, compared case-insensitively. Numeric text such as "1" is rejected
      // even when 1 is a declared value.
      if (!Array.Exists(Enum.GetNames(type), n => String.Equals(n, val, StringComparison.OrdinalIgnoreCase)))
        throw new ArgumentOutOfRangeException(String.Format(ResSysText.ExceptionInvalidEnum, type.Name, val));
      res = (T)Enum.Parse(type, val, true);
      return res;
    }
    public static T TextToEnum<T>(String val, T defval) where T : struct
    {
      T res;
      Type type = typeof(T);
      CheckEnumType(type);
      if (String.IsNullOrEmpty(val))
        res = defval;
      else
      {
        if (!Array.Exists(Enum.GetNames(type), n => String.Equals(n, val, StringComparison.OrdinalIgnoreCase)))
          res = defval;
        else
          res = (T)Enum.Parse(type, val, true);
      }
      return res;
    }

    public static Object EnumToObject(Object val)
    {
      Object res;
      if (val == null)
        throw new ArgumentNullException("value");
      Type type = val.GetType();
      CheckEnumType(type);
      res = System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
      return res;
    }

    public static String EnumToText(Object val)
    {
      String res;
      if (val == null)
        throw new ArgumentNullException("value");
      Type type = val.GetType();
      CheckEnumType(type);
      // An undeclared value prints as its number rather than a name.
      res = val.ToString();
      return res;
    }

    public static void CheckEnumType(Type type)
    {
      if (type == null)
        throw new ArgumentNullException("type");
      if (!type.BaseType.Equals(typeof(Enum)))
        throw new ArgumentException(String.Format(ResSysText.ExceptionNotEnumType, type.Name));
    }
  }
}
