using System;
using System.Collections.Generic;
using System.Linq;

namespace MELDADEX.APP.Common
{
  /// <summary>
  /// Status change in access rules.
  /// </summary>
  public class AccessRuleEditorChange
  {
    #region Constructor (internal)

    internal AccessRuleEditorChange(AccessRuleEditor editor, rrAccessRuleEdit origin)
    {
      // Both arguments are required, and Stop uses them without further null checks.
      if (editor == null)
        throw new ArgumentNullException("editor");
      if (origin == null)
        throw new ArgumentNullException("origin");
      _changes = new List<rrAccessRuleEdit>();
      _editor = editor;
      _origin = origin;
      _complete = false;
      _refreshTree = false;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Affected entries (read-only).
    /// </summary>
    public IList<rrAccessRuleEdit> Rules { get { return _changes.AsReadOnly(); } }

    /// <summary>
    /// All necessary calculations have been performed (= Finalized).
    /// </summary>
    public bool Complete { get { return _complete; } }

    #endregion

    #region Methods (internal)

    /// <summary>
    /// Bring in an change (internal).
    /// </summary>
    /// <param name="r">Access rule (instance).</param>
    /// <param name="viewOnlyChange">When true, shows only view mode changes (not view/edit).</param>
    internal void Add(rrAccessRuleEdit r, bool viewOnlyChange)
    {
      if (r == null)
        return;
      _changes.Add(r);
      // _refreshTree is set at most once, and only by view-only changes from a different
      // ParentRule. It is a plain prefix test, so "1.2" also matches "1.20".
      if (viewOnlyChange && !_refreshTree && r.ParentRule != null && _origin.ParentRule != null && r.ParentRule != _origin.ParentRule)
        _refreshTree = r.ParentRule.ID.StartsWith(_origin.ParentRule.ID);
    }

    /// <summary>
    /// Stop (internal).
    /// </summary>
    internal void Stop()
    {
      var o = _origin.ParentRule;
      if (o != null)
      {
        // When flagged, the origin's ParentRule is refreshed as a tree and its own ParentRule is
        // refreshed. Otherwise only the origin's ParentRule is refreshed.
        if (_refreshTree)
        {
          o.RefreshTree(this);
          if (o.ParentRule != null)
            o.ParentRule.Refresh(this);
        }
        else
          o.Refresh(this);
      }

      // Integer percentage, for example 4 of 10 rules gives 40, which is over 30. Then the list is
      // cleared and Complete is set. Count is at least 1 because of the root.
      bool compact = ((_changes.Count * 100) / _editor.Count) > 30;
      if (!compact)
        return;
      _changes.Clear();
      _complete = true;
    }

    #endregion

    #region Fields

    private List<rrAccessRuleEdit> _changes;
    private AccessRuleEditor _editor;
    private rrAccessRuleEdit _origin;
    private bool _complete;
    private bool _refreshTree;

    #endregion
  }
}
