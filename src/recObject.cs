using System;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// Represents a simple recordset object that can be
    /// resolved by an object factory
    /// </summary>
    [Serializable] // for serialized use
    public class recObject
    {
        protected string NotNullText(string value)
        { return value == null ? string.Empty : value; }

        /// <summary>
        /// ToUpper without a culture uses the current culture.
        /// </summary>
        protected string NotNullCode(string value)
        { return value == null ? string.Empty : value.ToUpper(); }
    }



    /// <summary>
    /// Represents a base record with ID
    /// </summary>
    [Serializable]
    public class recBase : recObject, IRecord
    {
        private int _id;
        public int ID
        { get { return _id; } set { _id = value; } }


        // Compare
        //
        // Compares 2 types
        public static int Compare(recBase x, recBase y)
        {
            // Same order as IRecordComparer: null first, then by ID. The signature fits
            // Comparison<recBase> for List.Sort.
            if (x == null)
            {
                if (y == null) return 0;

                return -1;
            }
            else
            {
                if (y == null) return 1;
                return x.ID.CompareTo(y.ID);
            }
        }
    }

    /// <summary>
    /// represents an object last updated by the definer
    /// </summary>
    [Serializable]
    public class recLastUpdated : recBase
    {
        public DateTime LastUpdated;

        public recLastUpdated() { }

        public recLastUpdated(int id, DateTime lastupdated)
        {
            ID = id;
            LastUpdated = lastupdated;
        }
    }

    /// <summary>
    /// represents an object last updated by the engine
    /// </summary>
    [Serializable]
    public class recTimeStamp : recLastUpdated
    {
        public byte[] TimeStamp;

        public recTimeStamp() { }

        /// <summary>
        /// LastUpdated takes the local time at construction.
        /// </summary>
        public recTimeStamp(int id, byte[] timestamp)
            : base(id, DateTime.Now)
        { TimeStamp = timestamp; }

        public recTimeStamp(int id, DateTime lastupdated, byte[] timestamp)
            : base(id, lastupdated)
        { TimeStamp = timestamp; }
    }

    /// <summary>
    /// recList represents a recObject that provides a list
    /// pull down capability
    /// </summary>
    [Serializable]
    public class recList : recBase, IListable, IRecord
    {
        private string _title;


        /// <summary>
        /// Title stays null here until set; the other constructors and the setter turn null into
        /// empty.
        /// </summary>
        public recList() { }
        public recList(int ID, string Title)
        {
            this.ID = ID;
            this._title = NotNullText(Title);
        }

        public recList(IListable list)
        {
            if (list == null) throw new ArgumentNullException("list");
            this.ID = list.ID;
            this._title = NotNullText(list.Title);
        }

        public string Title
        {
            get { return this._title; }
            set { this._title = NotNullText(value); }
        }

        // tag is for recipient of the object IListable, not inherent to IListable
        public object Tag { get; set; }
    }

    /// <summary>
    /// recLookup represents a recObject that provides
    /// a lookup capability
    /// </summary>
    [Serializable]
    public class recLookup : recBase, ILookupable, IRecord
    {
        // variables
        private string _code;
        private string _name;


        // public constructors
        public recLookup() { }
        /// <summary>
        /// Code is never null when set through here, but Name may stay null. The parameterless
        /// constructor leaves both null.
        /// </summary>
        public recLookup(int ID, string Code, string Name)
        {
            this.ID = ID;
            this._code = NotNullText(Code);
            this._name = Name;
        }
        public recLookup(ILookupable lookup)
        {
            if (lookup == null) throw new ArgumentNullException("lookup");
            this.ID = lookup.ID;
            this._code = NotNullText(lookup.LookupCode);
            this._name = lookup.LookupName;
        }

        // copy this interface
        public void Copy(ILookupable lookup)
        {
            if (lookup == null) throw new ArgumentNullException("lookup");
            ID = lookup.ID;
            _code = NotNullText(lookup.LookupCode);
            _name = lookup.LookupName;
        }

        // clear
        public void Clear()
        {
            // this is used if the value of controller is null
            ID = 0;
            // Code is reset to empty, matching what its setter guarantees, while Name goes back to
            // null.
            _code = string.Empty;
            _name = null;
        }


        /// Implementation of ILookupable
        public string LookupCode
        {
            get { return _code; }
            set { _code = NotNullText(value); }
        }
        public string LookupName
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
