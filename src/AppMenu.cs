/*
 * Defines two class-level attributes, one carrying a number and a name and one carrying only a
 * name, plus a set of static classes that each pair a constant number with a display name. Most of
 * those classes also expose a Key string built from their number. gaSystem differs: it holds a
 * fixed trial start date and a Validate check that compares the current clock against it. Nothing
 * here reads the attributes or links the classes to one another.
 */
namespace MELDADEX.APP.Common {
  using System;

  /// <summary>
  /// AllowMultiple=false lets a class carry at most one of these, and Inherited=false keeps a
  /// derived class from reporting its base class's attribute when attributes are looked up with
  /// inheritance.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class,AllowMultiple=false,Inherited=false)]
  public class NumberAttribute : System.Attribute {
    int _number = 0;
    public int Number {
      get { return _number; }
      set { _number = value; }
    }
    string _name=string.Empty;
    public string Name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// The parameterless form leaves Number at 0 and Name empty, so both are set through named
    /// arguments such as [Number(Number=5)].
    /// </summary>
    public NumberAttribute() { }
    public NumberAttribute(int number) {
      this._number = number;
    }
    public NumberAttribute(int number,string name) {
      this._number = number;
      _name =name;
    }
  }

  [AttributeUsage(AttributeTargets.Class,AllowMultiple=false,Inherited=false)]
  public class NameAttribute : System.Attribute {
    public string Name {
      get { return _Name; }
      set { _Name = value; }
    }
    string _Name=string.Empty;
    public NameAttribute() { }
    public NameAttribute(string name) {
      _Name = name;
    }
  }

  public static class gaAdmin {
    public const int    Number=90;
    public const string Name  ="Setup";
    /// <summary>
    /// Key is rebuilt as the number's decimal text on each read, for example 90 becomes "90".
    /// </summary>
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

  public static class gaMerchandise {
    public const int    Number=100;
    public const string Name  ="Merchandising";
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

  public static class gaInventPurchase {
    public const int    Number=111;
    public const string Name  ="Inventory/Purchasing";
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

  public static class gaTools {
    public const int    Number=113;
    public const string Name  ="Tools";
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

  public static class gaJournal {
    public const int    Number=116;
    public const string Name  ="Journal";
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

  public static class gaAddins {
    public const int    Number=114;
    public const string Name  ="Add Ins";
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

  public static class gaSystem {
    public const int    Number=99;
    public const string Name  ="Application";
    /// <summary>
    /// A new value is built on every read; it is local midnight with no time-of-day part.
    /// </summary>
    public static DateTime AppDemoBegins {
      get {
        var begins=new DateTime(2016,4,26);
        return begins;
      }
    }
    /// <summary>
    /// Validate subtracts the trial start from local DateTime.Now and tests only the whole-day part
    /// of the span. At 60 days 23 hours, Days is 60, so the result is still true. At 61 days it
    /// shows a modal message box with resource text and returns false. A clock set before the start
    /// gives a negative span, which counts as valid. The box needs a Windows Forms context to show.
    /// </summary>
    public static bool Validate() {
      bool valid=true;
      var elapsed=(DateTime.Now-AppDemoBegins);
      // A switch on a bool with no default acts as an if: only the true case does anything.
      switch (elapsed.Days>60) {
      case true:
        var message=MELDADEX.APP.Resources.AppResource.MSG_TRIAL_PERIOD_EXPIRED;
        var caption=MELDADEX.APP.Resources.AppResource.STORE_OPR_MANAGER;
        System.Windows.Forms.MessageBox.Show(message,caption);
        valid=false;
        break;
      }
      return valid;
    }
  }

  public static class gaItemsPrivileges {
    public const int    Number=991;
    public const string Name  ="Items Privileges";
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

  public static class gaLoyaltyPrivileges {
    public const int    Number=992;
    public const string Name  ="Loyalty Privileges";
    public static string Key {
      get { return string.Format("{0}",Number); }
    }
  }

}
