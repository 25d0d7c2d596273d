/*
 * Holds application modules and turns them on or off as a group. rrappModule stores a number,
 * name, type and enabled flag fixed at construction; only the flag changes later, through
 * SetEnabled. rrappApplication keeps its modules keyed by number, so enumeration runs in ascending
 * number order rather than in the order they were added. Add skips null and duplicate numbers.
 * Enable then re-flags every held module from a list of numbers.
 */
namespace MELDADEX.APP.Common {
  using System.Collections;
  using System.Collections.Generic;

  public class rrappModule {

    private int _number;
    private string _name,_type;
    private bool _enabled;

    public rrappModule(int number,string name,string type,bool enabled) {
      _number  =number;
      _name    =name;
      _type    =type;
      _enabled =enabled;
    }

    public int Number {
      get { return _number; }
    }
    public string Name {
      get { return _name; }
    }
    public string Type {
      get { return _type; }
    }
    public bool Enabled {
      get { return _enabled; }
    }

    /// <summary>
    /// Internal, so only code in this assembly, such as rrappApplication.Enable, can flip the flag
    /// after construction.
    /// </summary>
    internal void SetEnabled(bool value) {
      _enabled=value;
    }
  }

  public class rrappApplication : IEnumerable<rrappModule>,IEnumerable {

    /// <summary>
    /// Keyed by module number. SortedList keeps keys ascending, and that order drives
    /// GetEnumerator.
    /// </summary>
    SortedList<int,rrappModule> _modules;
    string _type,_name;
    bool _editable;

    /// <summary>
    /// Leaves Type and Name null and Editable false.
    /// </summary>
    public rrappApplication() {
      _modules = new SortedList<int,rrappModule>();
    }

    public rrappApplication(string type,string name,bool editable) {
      _modules  =new SortedList<int,rrappModule>();
      _type     =type;
      _name     =name;
      _editable =editable;
    }

    public string Type {
      get { return _type; }
    }
    public string Name {
      get { return _name; }
    }
    public bool Editable {
      get { return _editable; }
    }

    public IEnumerator<rrappModule> GetEnumerator() {
      // Adding a module while this enumeration is running makes the enumerator throw
      // InvalidOperationException on its next step.
      return _modules.Values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

    /// <summary>
    /// A null module is ignored. A module whose Number is already held is dropped silently, so the
    /// first one wins. For example, adding 5 "A" and then 5 "B" keeps "A".
    /// </summary>
    public void Add(rrappModule module) {
      switch (module!=null) {
      case true:
        switch(_modules.ContainsKey(module.Number)) {
        case true:  break;
        default:
          _modules[module.Number]=module;
          break;
        }
        break;
      }
    }

    /// <summary>
    /// Every held module is re-flagged: true if its Number appears anywhere in numbers, false
    /// otherwise. A null or empty array therefore disables all of them, and numbers that match no
    /// module are ignored. With modules 1, 2, 3 and numbers [3, 1], modules 1 and 3 are enabled and
    /// 2 is disabled. The inner scan stops at the first match.
    /// </summary>
    public void Enable(int[] numbers) {
      bool found;
      int index;
      foreach (var module in _modules.Values) {
        found=false;
        switch (numbers!=null) {
        case true:
          index=0;
          while ((index<numbers.Length)&&(found==false)) {
            switch (module.Number==numbers[index]) {
            case true:
              found=true;
              break;
            }
            index++;
          }
          break;
        }
        module.SetEnabled(found);
      }
    }
  }
}
