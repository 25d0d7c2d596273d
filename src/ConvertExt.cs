/*
 * Converts objects and strings into enum values and back. It first checks that the target type is
 * an enum and that the value is one of its defined members. Each conversion has a form that throws
 * and a form that returns a default supplied by the caller. Numbers are converted to the enum's
 * underlying type so that Enum.IsDefined accepts them. Text is matched against member names,
 * ignoring case.
 */
using System;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.Common
{
  public static class ConvertExt
  {
    /// <summary>
    /// Throws ArgumentNullException both when val is null and when val is not a T, since the
    /// as-cast yields null in both cases.
    /// </summary>
    public static T ObjectToClass<T>(Object val) where T : class
    {
      T obj = val as T;
      if (obj == null)
        throw new ArgumentNullException("value");
      return obj;
    }

    public static T ObjectToEnum<T>(Object val) where T : struct
    {
      Type type = typeof(T);
      CheckEnumType(type);
      if (val == null)
        throw new ArgumentNullException("value");
      // ChangeType turns input such as a long 2 or the string "2" into an Int32 2 for an
      // Int32-based enum, because IsDefined needs the exact underlying type. Input that cannot be
      // converted throws here, and the default-returning overloads throw as well.
      Object value = System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
      // IsDefined accepts only values declared in the enum, so a combined flag value such as 3 is
      // rejected when only 1 and 2 are declared.
      if (!Enum.IsDefined(type, value))
        throw new ArgumentOutOfRangeException(String.Format(ResSysText.ExceptionInvalidEnum, type.Name, value));
      return (T)Enum.ToObject(type, value);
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
      CheckEnumType(type);
      if (val == null)
        throw new ArgumentNullException("value");
      Object value = System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
      if (!Enum.IsDefined(type, value))
        throw new ArgumentOutOfRangeException(String.Format(ResSysText.ExceptionInvalidEnum, type.Name, value));
      return Enum.ToObject(type, value);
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
      Type type = typeof(T);
      CheckEnumType(type);
      if (String.IsNullOrEmpty(val))
        throw new ArgumentNullException("value");
      // Checking the names first means numeric text such as "5" is refused, even though Enum.Parse
      // alone would accept it as a value.
      if (!Array.Exists(Enum.GetNames(type), n => String.Equals(n, val, StringComparison.OrdinalIgnoreCase)))
        throw new ArgumentOutOfRangeException(String.Format(ResSysText.ExceptionInvalidEnum, type.Name, val));
      return (T)Enum.Parse(type, val, true);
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
      if (val == null)
        throw new ArgumentNullException("value");
      Type type = val.GetType();
      CheckEnumType(type);
      // Returns the boxed underlying number, e.g. an Int32-based member yields its int value.
      return System.Convert.ChangeType(val, Enum.GetUnderlyingType(type));
    }

    public static String EnumToText(Object val)
    {
      if (val == null)
        throw new ArgumentNullException("value");
      Type type = val.GetType();
      CheckEnumType(type);
      // Gives the member name; a value with no declared member comes back as its number in text
      // form.
      return val.ToString();
    }

    public static void CheckEnumType(Type type)
    {
      if (type == null)
        throw new ArgumentNullException("type");
      // Only types whose direct base type is Enum pass this check.
      if (!type.BaseType.Equals(typeof(Enum)))
        throw new ArgumentException(String.Format(ResSysText.ExceptionNotEnumType, type.Name));
    }
  }
}
