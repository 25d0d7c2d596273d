namespace MELDADEX.APP.Common
{
  /// <summary>
  /// Define an access rule (including associated dependencies).
  /// </summary>
  public class rrAccessRule
  {
    /// <summary>
    /// Create an access rule without dependencies.
    /// </summary>
    /// <param name="id">Unique identifier of the access rule.</param>
    /// <param name="name">Description (user interface).</param>
    /// <param name="onlyFullAccessOrNoAccess">Only applicable for 'Full access' or for 'No access'.</param>
    /// <param name="onlyViewOnly">The "only view" flag (or only view lock).</param>
    public rrAccessRule(string id, string name, bool onlyFullAccessOrNoAccess = false, bool onlyViewOnly = false)
    {
      // Leaves Require null, which AccessRuleEditor.AddRules treats as a rule with no dependency.
      _id = id;
      _name = name;
      _require = null;
      _onlyFullAccessOrNoAccess = onlyFullAccessOrNoAccess;
      _onlyViewOnly = onlyViewOnly;
    }

    /// <summary>
    /// Create an access rule with external dependency (= Only 'Full access' or 'No access').
    /// </summary>
    /// <param name="id">Unique identifier of the access rule.</param>
    /// <param name="name">Description (user interface).</param>
    /// <param name="require">Dependent access rule (identifier).</param>
    /// <param name="onlyFullAccessOrNoAccess">Only applicable for 'Full access' or for 'No access'.</param>
    /// <param name="onlyViewOnly">The "only view" flag (or only view lock).</param>
    public rrAccessRule(string id, string name, string require, bool onlyFullAccessOrNoAccess = false, bool onlyViewOnly = false)
    {
      _id = id;
      _name = name;
      // Require holds the ID of another rule. The editor resolves it only against rules added
      // earlier, so the required rule must come first in the input.
      _require = require;
      _onlyFullAccessOrNoAccess = onlyFullAccessOrNoAccess;
      _onlyViewOnly = onlyViewOnly;
    }

    /// <summary>
    /// Access rule identifier.
    /// </summary>
    public string ID { get { return _id; } }

    /// <summary>
    /// The name of the access rule for the user interface.
    /// </summary>
    public string Name { get { return _name; } }

    /// <summary>
    /// Identifier of a dependent access rule.
    /// </summary>
    public string Require { get { return _require; } }

    /// <summary>
    /// The access rule is only applicable for 'Full access' or for 'No access'.
    /// </summary>
    public bool OnlyFullAccessOrNoAccess { get { return _onlyFullAccessOrNoAccess; } }

    /// <summary>
    /// The "only view" flag (or only view lock).
    /// </summary>
    public bool OnlyViewOnly { get { return _onlyViewOnly; } }

    #region Internal

    /// <summary>
    /// Create an access rule without dependencies.
    /// </summary>
    /// <param name="root">Identifier of the root (of the tree structure).</param>
    /// <param name="key">Access rule key.</param>
    /// <param name="name">Description (user interface).</param>
    /// <returns>Instance of access rule.</returns>
    public static rrAccessRule Get(string root, string key, string name)
    {
      // The editor splits this ID at its last '.' and looks up the part before it as the owning
      // rule. An ID with no '.' goes directly under the tree root.
      return new rrAccessRule(AccessTokenHelper.Create(root, key), name);
    }

    /// <summary>
    /// Create an access rule with dependencies.
    /// </summary>
    /// <param name="root">Identifier of the root (of the tree structure).</param>
    /// <param name="key">Access rule key.</param>
    /// <param name="name">Description (user interface).</param>
    /// <param name="require">Access rule identifier by which is dependent.</param>
    /// <returns>Instance of access rule.</returns>
    public static rrAccessRule Get(string root, string key, string name, string require)
    {
      // Same ID construction as above. Both flags keep their default of false.
      return new rrAccessRule(AccessTokenHelper.Create(root, key), name, require);
    }

    #endregion

    #region Fields

    /// <summary>
    /// These are set only in the constructors and have no setters, so a rule never changes after it
    /// is created.
    /// </summary>
    private string _id;
    private string _name;
    private string _require;
    private bool _onlyFullAccessOrNoAccess;
    private bool _onlyViewOnly;

    #endregion
  }
}
