/*
 * Provides two small helpers. ContactFormat builds a display name from first and last name parts.
 * BitEncoder reads or writes a single bit of a 32-bit integer and returns the result without
 * changing its input.
 */
namespace MELDADEX.APP.Common {
  #region [ ContactFormat ]
  /// <summary>
  /// Contact Common Properties
  /// </summary>
  public static class ContactFormat
  {
    public static string GetName(IContact contact, int mode)
    {
      // The parts are joined with one space only when both are non-empty; otherwise they are
      // concatenated so no stray space appears. ("Ann", "") gives "Ann", ("", "Lee") gives "Lee",
      // and two nulls give "". The contact and its DetailName must be non-null.
      return string.IsNullOrEmpty(contact.DetailName.Last) || string.IsNullOrEmpty(contact.DetailName.First) ? string.Format("{0}{1}", contact.DetailName.First, contact.DetailName.Last) : string.Format("{0} {1}", contact.DetailName.First, contact.DetailName.Last);
    }
    public static string GetName(IContactName name, int mode)
    {
      // Same joining rule, applied to a name object directly.
      return string.IsNullOrEmpty(name.Last) || string.IsNullOrEmpty(name.First) ? string.Format("{0}{1}", name.First, name.Last) : string.Format("{0} {1}", name.First, name.Last);
    }
  }
  #endregion

  #region [ BitEncoder ]
  public static class BitEncoder {
    // --------------------------------------------------------------
    public static bool Get(int dat,byte bit) {
      // Returns the bit at position bit (0 is the lowest, 31 the sign bit). A position of 32 or
      // more returns false. For dat=5 (binary 101), bit 2 gives true and bit 1 gives false.
      var val = false;
      if ((bit>=0)&&(bit<32)) {
        val = ((dat&(1<<bit))!=0);
      }
      return val;
    }
    // --------------------------------------------------------------
    public static int Set(int dat,byte bit,bool val) {
      // Returns a changed copy; the caller must store it. Set(5,1,true) gives 7, Set(5,0,false)
      // gives 4, setting bit 31 makes the value negative, and a position of 32 or more returns dat
      // unchanged.
      var out_dat=dat;
      if ((bit>=0)&&(bit<32)) {
        switch(val) {
        case true:    out_dat = (dat|(1<<bit));break;
        default:      out_dat = (dat&~(1<<bit));break;
        }
      }
      return out_dat;
    }
  }
  #endregion

}
