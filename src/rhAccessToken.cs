/*
 * Builds localized access-right labels and joins them with a subject name to form permission
 * phrases. The verb flag decides whether the action word comes before or after the name.
 */
namespace MELDADEX.APP.Common {
  using MELDADEX.APP.Resources;
  /// <summary>
  /// Access-right labels are read from the app text resources under keys prefixed with Prefix, so
  /// View reads the key "ATN_View".
  /// </summary>
  public static class rhAccessToken {
    const string Prefix=@"ATN_";
    /// <summary>
    /// Each property looks its text up again on every read; nothing is cached.
    /// </summary>
    static string Text(string key) => ResAppText.Text(Prefix+key);
    public static string View   => Text(@"View");
    public static string Edit   => Text(@"Edit");
    public static string Modify => Text(@"Modify");
    public static string Create => Text(@"Create");
    public static string Delete => Text(@"Delete");
    public static string Print  => Text(@"Print");
    /// <summary>
    /// With verb true the action comes first, so "Items" gives the Modify text followed by "
    /// Items"; with false it gives "Items " followed by the Modify text. A null name formats as
    /// empty and leaves a bare space on one side.
    /// </summary>
    public static string ModifyToken(string name,bool verb) {
      string token;
      switch (verb) {
      case true:  token=string.Format(@"{0} {1}",Modify,name); break;
      default:    token=string.Format(@"{0} {1}",name,Modify); break;
      }
      return token;
    }
    /// <summary>
    /// Same ordering rule as ModifyToken, using the View text.
    /// </summary>
    public static string ViewToken(string name,bool verb) {
      string token;
      switch (verb) {
      case true:  token=string.Format(@"{0} {1}",View,name); break;
      default:    token=string.Format(@"{0} {1}",name,View); break;
      }
      return token;
    }
    /// <summary>
    /// Same ordering rule as ModifyToken, using the Edit text.
    /// </summary>
    public static string EditToken(string name,bool verb) {
      string token;
      switch (verb) {
      case true:  token=string.Format(@"{0} {1}",Edit,name); break;
      default:    token=string.Format(@"{0} {1}",name,Edit); break;
      }
      return token;
    }
  }
}
