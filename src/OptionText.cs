/*
 * Maps an integer or boxed index to one entry of a semicolon-separated option string, keeping the
 * last split list in static fields so that repeated calls with the same string skip the re-split.
 */
using System;
using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
    public static class OptionText
    {
        // legacy code - use Lookup Table instead
        private static string _items = null;
        private static string[] _lookup = null;

        public static string GetText(string items, object val)
        {
            if (val == null) throw new ArgumentNullException("value");
            return GetText(items, Convert.ToInt32(val));
        }

        // legacy code - use Lookup Table instead
        public static string GetText(string items, int index)
        {
            // The list is rebuilt only when a different items string arrives; e.g. "Red;#;Blue"
            // gives "Blue" at index 2, an empty string at index 1 because "#" marks a blank, and
            // an empty string at index 3.
            if (_items != items)
            {
                _items = items;
                _lookup = GetList(items);
            }

            bool bvalid = (_lookup != null && index >= 0 && index < _lookup.Length);
            return bvalid
                ? (_lookup[index].Trim() == "#" ? string.Empty : _lookup[index].Trim())
                : string.Empty;
        }


        // items -> items variable from EntityField object
        public static string[] GetList(string items)
        { return items == null ? null : items.Split(new char[] { ';' }); }
    }



    public class OptionTextBuffer
    {
        Dictionary<string, string[]> _buffer;

        public OptionTextBuffer()
        {
            _buffer = new Dictionary<string, string[]>();
        }
    }

}
