using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
  /// <summary>
  /// View/edit access rules (mostly related to the user interface).
  /// </summary>
  public static class arViewEdit
  {
    #region Constants => Secondary definitions

    private static class arText
    {
      public static string View { get { return rhAccessToken.View; } }
      public static string Edit { get { return rhAccessToken.Edit; } }
    }

    #endregion

    #region Constants => Primary definitions

    /// <summary>
    /// GetName compares against these bare keys, not against the full IDs built with a root.
    /// </summary>
    private const string ViewKey = "01";
    private const string EditKey = "02";

    #endregion

    #region Functions

    /// <summary>
    /// Get the displayed text based on the specified access rule. 
    /// </summary>
    /// <param name="token">Access rule identifier.</param>
    /// <returns>Description in string value for specified access rule.</returns>
    public static string GetName(string token)
    {
      switch (token)
      {
        case ViewKey:
          return arText.View;
        case EditKey:
          return arText.Edit;
        default:
          // Any key other than ViewKey or EditKey gives null.
          return null;
      }
    }

    /// <summary>
    /// Create the rules for managing the view and edit access rules.
    /// </summary>
    /// <param name="list">List of all access rules.</param>
    /// <param name="root">Identifier of the root (of the tree).</param>
    /// <param name="view">View access rule (flag).</param>
    /// <returns>The view rule (as reference).</returns>
    public static rrAccessRule Build(List<rrAccessRule> list, string root, string view)
    {
      // The view rule is added before the edit rule, and the edit rule requires the view rule's
      // ID. Reversing the order would leave the edit rule without a dependency in the editor.
      var vw = rrAccessRule.Get(root, ViewKey, arText.View, view);
      list.Add(vw);
      list.Add(rrAccessRule.Get(root, EditKey, arText.Edit, vw.ID));
      return vw;
    }

    #endregion
  }
}
