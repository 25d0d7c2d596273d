using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
  /// <summary>
  /// Build access rules.
  /// </summary>
  public class AccessRuleBuilder
  {
    #region Constructor

    /// <summary>
    /// Create an access rule builder instance.
    /// </summary>
    public AccessRuleBuilder()
    {
      _aggregator = new List<rrAccessRule>();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Add an access rule range.
    /// </summary>
    /// <param name="range">Array of access rules.</param>
    public void Add(rrAccessRule[] range)
    {
      // A null range is ignored. Null entries inside a range are still kept and are skipped later
      // by the editor.
      if (range == null)
        return;
      // Insertion order is kept, and the editor depends on that order to resolve owners and
      // requirements.
      _aggregator.AddRange(range);
    }

    /// <summary>
    /// Take all access rules as an array.
    /// </summary>
    /// <returns>Array of access rules.</returns>
    public rrAccessRule[] Select()
    {
      // Returns a copy, so later Add calls do not change an array already taken.
      return _aggregator.ToArray();
    }

    #endregion

    #region Fields

    private List<rrAccessRule> _aggregator;

    #endregion
  }
}
