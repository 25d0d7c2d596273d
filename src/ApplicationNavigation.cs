/*
 * Describes menu entries and a navigation group that holds them. Both types are read-only after
 * construction, and both clamp negative order and tab values to zero. rrappNavigation copies the
 * menus it is given and yields them in that same sequence; it does not sort them by Order.
 */
namespace MELDADEX.APP.Common {
  using System.Collections;
  using System.Collections.Generic;

  public class rrappMenu {

    private int _number,_order,_tab;
    private string _title;

    public rrappMenu(int number,string title,int order,int tab) {
      _number =number;
      _title  =title;
      // Negative values become 0, for example -3 gives 0 and 4 stays 4.
      _order  =(order>0? order:0);
      _tab    =(tab>0? tab:0);
    }

    public int Number {
      get { return _number; }
    }
    public string Title {
      get { return _title; }
    }
    public int Order {
      get { return _order; }
    }
    public int Tab {
      get { return _tab; }
    }

  }

  public class rrappNavigation : IEnumerable<rrappMenu>,IEnumerable {

    /// <summary>
    /// Filled only in the constructor; no member adds or removes menus afterwards.
    /// </summary>
    List<rrappMenu> _menus;
    int _order,_tab;

    /// <summary>
    /// Copies the caller's items into a new list, so later changes to that list don't reach this
    /// object. A null list gives an empty navigation, and duplicate entries are kept.
    /// </summary>
    public rrappNavigation(List<rrappMenu> list,int order,int tab) {
      _menus  =new List<rrappMenu>();
      switch (list!=null) {
      case true:
        _menus.AddRange(list);
        break;
      }
      _order  =(order>0? order:0);
      _tab    =(tab>0? tab:0);
    }

    public IEnumerator<rrappMenu> GetEnumerator() {
      return _menus.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

    public int Order {
      get { return _order; }
    }
    public int Tab {
      get { return _tab; }
    }

  }
}
