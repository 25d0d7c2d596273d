/*
 * Three comparers for sorting lists, lookups and records: each puts null before any non-null item
 * and treats two nulls as equal, then orders by title or lookup code using the current culture's
 * string rules, or by numeric ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace MELDADEX.APP.Common
{
    public class IListableComparer : IComparer<IListable>
    {
        public int Compare(IListable x, IListable y)
        {
            if (x == null)
            {
                if (y == null) return 0;

                return -1;
            }
            else
            {
                if (y == null) return 1;

                // Culture-sensitive, so the same titles can sort differently under another
                // CurrentCulture setting.
                return StringComparer.CurrentCulture.Compare(x.Title, y.Title);
            }
        }
    }


    public class ILookupableComparer : IComparer<ILookupable>
    {
        public int Compare(ILookupable x, ILookupable y)
        {
            if (x == null)
            {
                if (y == null) return 0;

                return -1;
            }
            else
            {
                if (y == null) return 1;

                return StringComparer.CurrentCulture.Compare(x.LookupCode, y.LookupCode);
            }
        }
    }


    public class IRecordComparer : IComparer<IRecord>
    {
        public int Compare(IRecord x, IRecord y)
        {
            if (x == null)
            {
                if (y == null) return 0;

                return -1;
            }
            else
            {
                if (y == null) return 1;

                // Numeric order, so ID 9 sorts before ID 10, unlike a string comparison.
                return x.ID.CompareTo(y.ID);
            }
        }
    }
}
