/*
 * Country helpers: Country supplies fixed column-name strings, GetCountryList parses code and name
 * pairs from an embedded text resource into a sorted list, and the last two properties read the
 * current region.
 */
using System;
using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
  public static class SystemHelper
  {
    public static class Country
    {
      public static String Number
      {
        get { return "Number"; }
      }
      public static String Code
      {
        get { return "Code"; }
      }
      public static String Name
      {
        get { return "Name"; }
      }
    }

    public static List<datCountryPhone> GetCountryList()
    {
      // Each chunk split on "Key Name:" is one entry, and the first entry's parts also set the
      // name offset used for every entry.
      string[] CountryInfo = Properties.Resources.telephonyList.Split(new string[] { "Key Name:" }, StringSplitOptions.RemoveEmptyEntries);
      string[] TopCountryName = CountryInfo[0].Split(new string[] { "Value" }, StringSplitOptions.RemoveEmptyEntries);
      string name = string.Empty, code = string.Empty;
      int i = 0;
      string[] Data;


      List<datCountryPhone> lstCountry = new List<datCountryPhone>();


      foreach (string Country in CountryInfo)
      {
        Data = Country.Split(new string[] { "Value" }, StringSplitOptions.RemoveEmptyEntries);       
        // The name starts just past "Data:" (5 characters) at the offset found in the first entry,
        // so all entries must share that layout.
        name = Data[1].Substring(TopCountryName[1].IndexOf("Data:") + 5).Trim();
        // The last backslash index comes from the whole chunk but is applied to its first line, so
        // that backslash must sit on the first line.
        code = Country.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[0].Substring(Country.LastIndexOf('\\') + 1).Trim();
        // A code that is not an integer makes int.Parse throw, and then no list is returned.
        i = int.Parse(code);
        lstCountry.Add(new datCountryPhone() { Code = code, Name = name });
      }

      // Sort uses the default comparer of datCountryPhone.
      lstCountry.Sort();
      return lstCountry;
    }


    public static System.Globalization.RegionInfo CurrentRegion
    {
      get { return System.Globalization.RegionInfo.CurrentRegion; }
    }


    public static String CountryName
    {
      get { return System.Globalization.RegionInfo.CurrentRegion.EnglishName; }
    }
  }
}
