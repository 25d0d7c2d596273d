/*
 * Models one node of an editable tree of access rules, holding a value that is on, off or partial
 * (true, false or null) plus a view-only flag. Add builds the tree from dotted IDs and may link a
 * new node to a root rule outside its branch, so switching the node on also switches that root on,
 * and switching the root off switches its linked nodes off. Load applies one user toggle, pushes
 * the result down through SetValue, and returns a change holding each touched node. Collect and
 * _Find save and restore a partial selection, and RefreshTree and Refresh recompute partial
 * parents from their children.
 */
using MELDADEX.APP.Core;
using MELDADEX.APP.Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MELDADEX.APP.Common
{
    public class rrAccessRuleEdit
    {
        
        private string _ID = null;
        private string _Name = null;
        /// <summary>
        /// Segment count of the ID, as Add sets it: "50.1.2" gives 3.
        /// </summary>
        private int _Level = -1;
        /// <summary>
        /// Null means partial, which CalculateValue derives when some but not all children are on;
        /// false and true mean off and fully on.
        /// </summary>
        private bool? _Value = null;

        private bool? _ViewOnly = null;
        private bool _OnlyFullAccessOrNoAccess = false;
        private bool _OnlyViewOnly = false;
        
        /// <summary>
        /// Selections saved by Load when a partial node is switched fully on, kept through the
        /// following switch off so the next Load can restore them; cleared by Reset, by a restore,
        /// and whenever a refresh changes this node's value.
        /// </summary>
        private List<string> _Return = null;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private rrAccessRuleEdit _Root = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private rrAccessRuleEdit _Parent = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SortedList<string, rrAccessRuleEdit> _Children = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<rrAccessRuleEdit> _Linked = null;


        internal rrAccessRuleEdit ParentRule { get { return _Parent; } private set { _Parent = value; } }
        internal rrAccessRuleEdit RootRule { get { return _Root; } private set { _Root = value; } }
        internal SortedList<string, rrAccessRuleEdit> ChildRules { get { return _Children; } private set { _Children = value; } }
        internal List<rrAccessRuleEdit> LinkedRules { get { return _Linked; } private set { _Linked = value; } }

        /// <summary>
        /// A new rule always starts off and not view only.
        /// </summary>
        internal rrAccessRuleEdit(string id, string name, int level, bool onlyFullAccessOrNoAccess = false, bool onlyViewOnly = false)
        {
            _ID = id;
            _Name = name;
            _Level = level;
            _Value = false;
            _ViewOnly = false;
            _OnlyFullAccessOrNoAccess = onlyFullAccessOrNoAccess;
            _OnlyViewOnly = onlyViewOnly;
        }

        public string ID { get { return _ID; } }
        public string Name { get { return _Name; } }
        public int Level { get { return _Level; } }

        public bool? Value { get { return _Value; } set { _Value = value; } }

        public bool? ViewOnly
        {
            get { return _ViewOnly; }
            set { _ViewOnly = value; }
        }

        public bool OnlyFullAccessOrNoAccess { get { return _OnlyFullAccessOrNoAccess; } set { _OnlyFullAccessOrNoAccess = value; } }
        public bool OnlyViewOnly { get { return _OnlyViewOnly; } set { _OnlyViewOnly = value; } }

        /// <summary>
        /// Live view of the children, ordered by their own keys. It is null rather than empty
        /// for a leaf.
        /// </summary>
        public IList<rrAccessRuleEdit> Children
        {
            get { return (_Children != null) ? _Children.Values : null; }
        }

        /// <summary>
        /// A second child with the same key replaces the first in ChildRules.
        /// </summary>
        internal rrAccessRuleEdit Add(string id, string name, rrAccessRuleEdit rootParent, string key, bool onlyFullAccessOrNoAccess = false, bool onlyViewOnly = false)
        {
            if (string.IsNullOrEmpty(id)) throw new ArgumentNullException("id");

            var split = id.Split(AccessTokenHelper.Separator);

            var item = new rrAccessRuleEdit(id, name, split.Length, onlyFullAccessOrNoAccess, onlyViewOnly);

            item.ParentRule = this;

            if (ChildRules == null) ChildRules = new SortedList<string,rrAccessRuleEdit>();
            ChildRules[key] = item;

            
            // The new item is linked when this parent lies under rootParent's parent but the
            // item's ID does not start with rootParent's ID: with rootParent "10.1" under "10" and
            // this node "10.2", item "10.2.3" gets RootRule "10.1".
            if (rootParent != null && rootParent.ParentRule != null && this.ID.StartsWith(rootParent.ParentRule.ID) && !item.ID.StartsWith(rootParent.ID))
            {
                item.RootRule = rootParent;

                if (rootParent.LinkedRules == null) rootParent.LinkedRules = new List<rrAccessRuleEdit>();
                rootParent.LinkedRules.Add(item);
            }
            
            return item;
        }

        /// <summary>
        /// Sets this subtree to off, not view only, and drops saved selections, so the next Load
        /// from off toggles instead of restoring.
        /// </summary>
        internal void Reset()
        {
            Value = false;            
            ViewOnly = false;

            _Return = null;

            if (ChildRules != null)
            {
                foreach (var child in ChildRules.Values) child.Reset();
            }
        }

        /// <summary>
        /// Handles one toggle of this node. Partial saves the current selections and turns fully
        /// on; on turns off and keeps them; off with saved selections restores them; otherwise the
        /// value just flips. The change is stopped before it is returned.
        /// </summary>
        internal AccessRuleEditorChange Load(AccessRuleEditor editor)
        {
            var changeValAll = false;

            AccessRuleEditorChange change = new AccessRuleEditorChange(editor, this);
            
            if (!Value.HasValue)
            {
                _Return = new List<string>();

                Collect(_Return);

                // Value is now true, so the else branch below turns the whole subtree on.
                Value = true;
            }
            else if (!Value.Value && _Return != null)
            {
                changeValAll = true;
            }
            else
            {
                Value = !Value.Value;
            }
            
            if (changeValAll)
            {
                // Saved rules are switched on one by one, as Collect wrote them: ":v" restores view
                // only, and the on-hand quantity privilege saved with ":0" stays off. RefreshTree
                // then rebuilds the partial states of this subtree from the leaves up.
                foreach (var childId in _Return)
                {
                    // For "X:v:1", ts is ["X","v","1"], so "v" sits at index 1 and X is restored
                    // view only; for "X:0" the last part is "0" and the entry is skipped.
                    var ts = childId.Split(':');
                    if (ts.Length > 1 && ts[ts.Length - 1] == "0") continue;

                    var child = _Find(ts[0]);
                    if (child != null) child.SetValue(change, true, false, Array.IndexOf(ts, "v") > 0);
                }

                // Cleared so that a later Load toggles normally instead of restoring the same
                // selections again.
                _Return = null;

                RefreshTree(change);
            }
            else
            {
                if (Value.HasValue)
                {
                    // Switching on pulls the linked root rule on; switching off pushes every
                    // linked node off.
                    if (Value.Value)
                    {
                        if (RootRule != null) RootRule.SetValue(change, true, true);
                    }

                    else
                    {
                        if (LinkedRules != null) foreach (var linked in LinkedRules) linked.SetValue(change, false, true);
                    }
                }

                if (ChildRules != null)
                {
                    // Children take the new value with log false, while root and linked rules are
                    // passed log true.
                    foreach (var child in ChildRules.Values) child.SetValue(change, Value.Value, false);
                }

                if (change != null) change.Add(this, false);
            }

            change.Stop();

            return change;
        }

        /// <summary>
        /// Sets val on this node and its whole subtree, following root and linked rules. A partial
        /// node (null) equals neither true nor false, so it is always updated; a node already at
        /// val returns early and its subtree is not visited.
        /// </summary>
        internal void SetValue(AccessRuleEditorChange change, bool val, bool log)
        {
            if (Value == val) return;

            if (change != null) change.Add(this, log);

            Value = val;

            if (Value.Value)
            {
                if (RootRule != null) RootRule.SetValue(change, true, true);
            }

            else
            {
                if (LinkedRules != null) foreach (var linked in LinkedRules) linked.SetValue(change, false, true);
            }

            if (ChildRules != null)
            {
                foreach (var child in ChildRules.Values) child.SetValue(change, val, false);
            }
        }

        /// <summary>
        /// Works like the three-argument overload but also sets ViewOnly here and, through
        /// recursion, on the children. Root and linked rules go through the three-argument
        /// overload, so their ViewOnly stays as it is, and a node already at val keeps its ViewOnly
        /// too.
        /// </summary>
        internal void SetValue(AccessRuleEditorChange change, bool val, bool log, bool viewOnly)
        {
            if (Value == val) return;

            if (change != null) change.Add(this, log);

            Value = val;
            ViewOnly = viewOnly;

            if (Value.Value)
            {
                if (RootRule != null) RootRule.SetValue(change, true, true);
            }

            else
            {
                if (LinkedRules != null) foreach (var linked in LinkedRules) linked.SetValue(change, false, true);
            }

            if (ChildRules != null)
            {
                foreach (var child in ChildRules.Values) child.SetValue(change, val, false, viewOnly);
            }
        }


        #region Helper Methods

        /// <summary>
        /// Descends only into the first child, in sorted order, whose ID equals id or is followed
        /// in id by a '.', and stops if that branch has no match.
        /// </summary>
        private rrAccessRuleEdit _Find(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            if (ID == id)
            {
                return this;
            }

            if (ChildRules != null)
            {
                foreach (var child in ChildRules.Values)
                {
                    // The added separator keeps id "10.20.1" out of child "10.2" and sends it into
                    // "10.20" instead.
                    if (id == child.ID || id.StartsWith(child.ID + AccessTokenHelper.Separator))
                    {
                        var item = child._Find(id);
                        if (item != null) return item;

                        break;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Appends entries of the form ID or ID:v (view only); the on-hand quantity privilege gets
        /// ID:1 or ID:0, with :v before the digit when view only. A node with either flag unset, or
        /// fully on while a rule under it is view only, is skipped and its children are searched
        /// instead. The children of a recorded node are not visited.
        /// </summary>
        internal void Collect(List<string> list)
        {
            if (list == null) return;

            if (!Value.HasValue || !ViewOnly.HasValue || (Value.Value && !ViewOnly.Value && _HasViewOnly()))
            {
                if (ChildRules != null)
                {
                    foreach (var child in ChildRules.Values) child.Collect(list);
                }

                return;
            }

            const string V = "v";

            // Admin fully off records the on-hand quantity privilege with ":0".
            if (ID.Equals(AccessTokenHelper.Admin) && !Value.Value && !ViewOnly.Value)
            {
                list.Add(ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY + ":0");
            }
            else if (ID.Equals(ManagerRights.ItemsPrivileges.KEY) && !Value.Value && !ViewOnly.Value)
            {
                // The items privilege group fully off is not recorded; its children are searched
                // instead, so rules under it can still be saved.
                if (ChildRules != null)
                {
                    foreach (var child in ChildRules.Values) child.Collect(list);
                }
            }
            else if (ID.Equals(ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY))
            {
                // On and view only gives ID:v:1, on alone gives ID:1, and off gives ID:0 whatever
                // the view-only flag.
                list.Add(ID + ((Value.Value && ViewOnly.Value) ? ":" + V : "") + (Value.Value ? ":1" : ":0"));
            }
            else if (Value.Value || ViewOnly.Value)
            {
                // An ordinary rule that is both off and not view only records nothing.
                list.Add(ID + (ViewOnly.Value ? ":" + V : ""));
            }
        }

        /// <summary>
        /// True when a rule anywhere under this node is view only.
        /// </summary>
        private bool _HasViewOnly()
        {
            if (ChildRules == null) return false;

            foreach (var child in ChildRules.Values)
            {
                // A null ViewOnly counts as not view only here.
                if (child.ViewOnly == true || child._HasViewOnly()) return true;
            }

            return false;
        }

        /// <summary>
        /// Recomputes this node from its children, then walks up through each ancestor, so calling
        /// it on the parent of a changed leaf updates the chain to the root. Called on a leaf it
        /// returns at once, without reaching any ancestor.
        /// </summary>
        internal void Refresh(AccessRuleEditorChange change)
        {
            if (ChildRules == null) return;

            var calculated = CalculateValue();

            if (calculated != Value)
            {
                if (change != null) change.Add(this, false);

                Value = calculated;

                // A changed value makes the saved selections stale, so they are dropped.
                _Return = null;
            }

            if (ParentRule != null) ParentRule.Refresh(change);
        }

        /// <summary>
        /// Recomputes the subtree bottom up: children are settled first, so each parent reads final
        /// child values. Unlike Refresh, it does not go on to ancestors.
        /// </summary>
        internal void RefreshTree(AccessRuleEditorChange change)
        {
            if (ChildRules == null) return;

            foreach (var child in ChildRules.Values) child.RefreshTree(change);

            var calculated = CalculateValue();

            if (calculated == Value) return;

            if (change != null) change.Add(this, false);


            Value = calculated;

            _Return = null;
        }

        /// <summary>
        /// Children true and true give true, true and false give null, and false and false give
        /// false. A partial child counts as some on but not all, so it makes the result null. A
        /// leaf keeps its own value.
        /// </summary>
        private bool? CalculateValue()
        {
            if (ChildRules == null)
            {
                return Value;
            }

            var anyTrue = false;            
            var allTrue = true;
            foreach (var child in ChildRules.Values)
            {
                if (child.Value.HasValue)
                {
                    if (child.Value.Value) anyTrue = true;
                    else allTrue = false;
                }
                else
                {
                    anyTrue = true;
                    allTrue = false;
                }
            }

            bool? result = false;

            if (anyTrue)                
            {
                if (allTrue) result = true;
                else result = null;
            }

            return result;
        }

        #endregion

    }

}
