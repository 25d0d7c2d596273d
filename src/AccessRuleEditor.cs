using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace MELDADEX.APP.Common
{
  /// <summary>
  /// Editor for managing dependencies in access rules.
  /// </summary>
  public class AccessRuleEditor
  {
    #region Constructor

    /// <summary>
    /// Create an editor instance.
    /// </summary>
    public AccessRuleEditor()
    {
      _rules = new Dictionary<string, rrAccessRuleEdit>();
      // The root is registered under AccessTokenHelper.Admin, so any incoming rule with that ID is
      // skipped as a duplicate.
      _root = new rrAccessRuleEdit(AccessTokenHelper.Admin, ResAppText.Text("TXT_PRIVILEGES"), 0, false, false);
      _rules[_root.ID] = _root;
    }

    #endregion

    #region Read-only properties

    /// <summary>
    /// Root of the edit tree.
    /// </summary>
    public rrAccessRuleEdit Root { get { return _root; } }

    /// <summary>
    /// Count of all edit rules.
    /// </summary>
    public int Count { get { return _rules.Count; } }

    #endregion

    #region Methods (incl. indexer)

    /// <summary>
    /// Add range of access rules.
    /// IMPORTANT: All rules must be sorted correctly.
    /// </summary>
    /// <param name="rules">Array of access rules.</param>
    public void AddRules(rrAccessRule[] rules)
    {
      if (rules == null)
        return;

      foreach (var rule in rules)
      {
        // Null rules, empty IDs and duplicates are skipped, so the first rule with a given ID
        // wins.
        if (rule == null || String.IsNullOrEmpty(rule.ID) || _rules.ContainsKey(rule.ID))
          continue;

        rrAccessRuleEdit parent = null;
        // If Require is not found, parent stays null and the rule is added with no dependency.
        if (!String.IsNullOrEmpty(rule.Require))
          _rules.TryGetValue(rule.Require, out parent);

        string pid = null;
        string did = rule.ID;

        // For example, "A.B.C" gives owner "A.B" and local key "C". With no '.', pid stays null
        // and the owner is the root.
        int index = did.LastIndexOf(AccessTokenHelper.Separator);
        if (index >= 0)
        {
          pid = did.Substring(0, index);
          did = did.Substring(index + 1);
        }

        rrAccessRuleEdit owner;

        if (String.IsNullOrEmpty(pid))
          owner = _root;
        else
          _rules.TryGetValue(pid, out owner);

        // A rule whose owner has not been added yet is dropped, which is why the input must be
        // sorted.
        if (owner == null)
          continue;

        var edit = owner.Add(rule.ID, rule.Name, parent, did, rule.OnlyFullAccessOrNoAccess, rule.OnlyViewOnly);
        if (edit == null)
          continue;

        _rules[edit.ID] = edit;
      }
    }

    /// <summary>
    /// Search for an access rule based on their identifier/token.
    /// </summary>
    /// <param name="token">The access rule token.</param>
    /// <returns>The instance which is searched for (or null).</returns>
    public rrAccessRuleEdit this[string token]
    {
      get
      {
        rrAccessRuleEdit o;
        // Dictionary lookup throws on a null token.
        _rules.TryGetValue(token, out o);
        return o;
      }
    }

    /// <summary>
    /// Load (and set) the access rules.
    /// </summary>
    /// <param name="tokens">Array of access rules.</param>
    public void Load(string[] tokens)
    {
      // Resetting first means rules missing from tokens end up without access.
      Root.Reset();

      if (tokens == null)
        return;

      var tl = new List<string>(tokens);
      // This token with mode "0" is dropped before applying, so it grants nothing. List.Remove
      // drops only its first occurrence.
      tl.Remove($"{ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY}:0");
      tokens = tl.ToArray();

      foreach (var token in tokens)
      {
        // "X:v" gives id "X" and mode "v". Both "X" and "X:a:b" give an empty mode, which means
        // full access.
        var ts = token.Split(':');

        string id = ts != null && ts.Length >= 1 ? ts[0] : String.Empty;
        string mode = ts != null && ts.Length == 2 ? ts[1] : String.Empty;

        var o = this[id];

        if (o == null)
          continue;

        bool viewOnly = false;
        // Lower-casing makes "V" also mean view only.
        if (mode.ToLower().Equals(ViewOnlyFlag))
          viewOnly = true;

        o.SetValue(null, true, false, viewOnly);
      }

      // Called once, after every token has been applied.
      Root.RefreshTree(null);
    }

    /// <summary>
    /// Create an array of access rule identifiers (tokens).
    /// </summary>
    /// <returns>Array of access rule identifiers.</returns>
    public string[] Extract()
    {
      var tokens = new List<string>();
      Root.Collect(tokens);
      return tokens.ToArray();
    }

    /// <summary>
    /// Toggle (switch access on or off).
    /// </summary>
    /// <param name="token">Access rule identifier.</param>
    /// <returns>A change (or null).</returns>
    public AccessRuleEditorChange Toggle(string token)
    {
      var o = this[token];

      if (o == null)
        return null;

      // An unknown token returns null and changes nothing.
      return o.Load(this);
    }

    #endregion

    #region Fields

    private Dictionary<string, rrAccessRuleEdit> _rules;
    private rrAccessRuleEdit _root;
    private const string ViewOnlyFlag = "v";

    #endregion
  }
}
