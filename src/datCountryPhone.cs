/*
 * Holds one country's phone number, code and name, and lets lists of these entries be sorted by
 * country name.
 */
using System;
using System.Diagnostics;

namespace MELDADEX.APP.Common
{
  public class datCountryPhone : IComparable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _Number;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _Code;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String _Name;

    public string Number
    {
      get { return _Number; }
      set { _Number = value; }
    }

    public string Code
    {
      get { return _Code; }
      set { _Code = value; }
    }

    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    } 

    #region IComparable Members

    /// <summary>
    /// Compares names ignoring case. Any object that is not a datCountryPhone, including null,
    /// returns 1, so this entry sorts after it.
    /// </summary>
    public int CompareTo(object obj)
    {
      int res;
      datCountryPhone other = obj as datCountryPhone;
      if (other == null)
        res = 1;
      else
        res = String.Compare(this.Name, other.Name, true);
      return res;
    }

    #endregion
  }
}
