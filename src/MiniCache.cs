/*
 * Keeps string-keyed objects in memory with an optional item limit and an optional sliding expiry
 * measured from each item's last access. Every key-taking public member first validates the key
 * and then takes lockobj, so lookups, inserts and evictions never interleave. CheckForStale runs
 * only from inside Add, while that lock is already held. Inserting a new key first drops expired
 * entries and then, if the pool is still full, the least recently accessed ones, which
 * CacheObject.CompareTo puts in order. Get refreshes an item's access time, while Pick removes the
 * item and returns it without refreshing.
 */
using System;
using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// MiniCache implementation. Use the Cache manager factory methods to
    /// instantiate this class.
    /// </summary>
    public class MiniCache : IMiniCache, IMiniPool
    {
        /// <summary>
        /// MiniCache only supports a maximun of 10 items, if no
        /// Size property is specified, to prevent the unexpected
        /// unlimited cache. You can still insert a number bigger
        /// than 10, if you specifically specify a higher Size.
        /// </summary>
        private const int SizeInitDefault = 10;

        // We use the dictionary to represent our unsorted cache pool for fast search
        private Dictionary<string, CacheObject> _pool = null;

        // to check capacity of cache
        private int _size = 0;

        // for checking expiration periodically
        private TimeSpan? _keepalive = null;
        /// <summary>
        /// Time of the last expiry sweep. With no size limit, CheckForStale sweeps only after a
        /// full keepalive interval has passed since this moment, and each sweep resets it.
        /// </summary>
        private DateTime _keepalivebase = DateTime.Now;


        /// <summary>
        /// This lock object will be locked and used by this subclasses
        /// when dealing with an Add() or Refresh()
        /// </summary>
        protected object lockobj = new object();

        /// <summary>
        /// A negative size becomes 0, which means no limit, and keepalive is read as minutes.
        /// Without keepalive an unlimited cache would never shrink, so a size of 0 is raised to
        /// SizeInitDefault. For example, size -5 with keepalive 0 gives a 10-item cache with no
        /// expiry, while size 0 with keepalive 5 gives an unlimited cache whose items expire 5
        /// minutes after their last access.
        /// </summary>
        internal MiniCache(int size, int keepalive)
        {
            // init 
            _size = size < 0 ? 0 : size;
            if (keepalive <= 0)
            {
                _keepalive = null;
                if (_size == 0) _size = SizeInitDefault;
            }
            else
                _keepalive = new TimeSpan(0, keepalive, 0);

            // This sets only the initial dictionary capacity: an unlimited cache still starts with
            // room for SizeInitDefault entries and grows as needed.
            _pool = new Dictionary<string, CacheObject>(_size == 0 ? SizeInitDefault : _size);

            _keepalivebase = DateTime.Now;

        }

        #region IMiniPool Members

        /// <summary>
        /// Current number of items in the cache
        /// </summary>
        public int Count
        {
            get { return _pool.Count; }
        }

        /// <summary>
        /// Size of the cache
        /// </summary>
        public int Size
        {
            get { return _size; }
        }

        /// <summary>
        /// Keepalive interval (updated each time we access something in cache)
        /// </summary>
        public TimeSpan? KeepAlive
        {
            get { return _keepalive; }
        }

        /// <summary>
        /// Determines if the key exists in the cache
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Contains(string key)
        {
            ValidateKey(key);

            lock (this.lockobj)
            {
                // Expired entries still count as present until Get, Pick or a sweep removes them.
                return _pool.ContainsKey(key);
            }
        }

        #endregion

        /// <summary>
        /// Add a new value to cache
        /// </summary>
        /// <param name="key">Value key</param>
        /// <param name="value">Value to cache</param>
        public void Add(string key, object value)
        {
            this.Add(key, value, true);
        }

        /// <summary>
        /// Add a new value to cache but also specify whether or not to
        /// include a check for all stale values together.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="purge"></param>
        public void Add(string key, object value, bool purge)
        {
            ValidateKey(key);

            lock (this.lockobj)
            {
                // keep ref of old value (if any) caller doesn't need access to this
                CacheObject old_value; _pool.TryGetValue(key, out old_value);

                // Replacing an existing key leaves the count unchanged, so no eviction runs. The
                // entry gets the new value and a fresh access time.
                if (old_value != null)
                    old_value.RefreshObject(value);
                else
                {
                    // Room is made before the new entry is inserted, so the entry being added is
                    // never the one evicted. With purge false, no check runs and a sized cache can
                    // hold more than Size entries.
                    if (purge) this.CheckForStale(1);

                    _pool[key] = new CacheObject(key, value);
                }
            }
        }

        /// <summary>
        /// Checks to see if its necessary to remove values in the cache
        /// based on the ff conditions:
        /// 1.) cache expiration, in case this is specified.
        /// 2.) lack of cache capacity on adding value of a specified size
        /// </summary>
        private void CheckForStale(int addingValueOfSize)
        {
            // Callers pass the number of entries about to be added. Zero or a negative number
            // means nothing is added, so nothing is removed.
            if (addingValueOfSize <= 0) return;

            // first, check cache expiration
            if (this._keepalive != null)
            {
                // either by keepalive time elapsed or not enough space, only then we're going to
                // check for staled items.
                if ((this._size == 0 && this._keepalivebase.Add(this._keepalive.Value) < DateTime.Now)
                    || ((_size != 0 && _pool.Count + addingValueOfSize > _size)))
                {
                    // search for stale items
                    List<CacheObject> l = new List<CacheObject>();
                    // Expired entries are collected first and removed afterwards, because a
                    // Dictionary cannot be modified while its Values are being enumerated.
                    foreach (CacheObject o in _pool.Values)
                        if (o.AccessedDateTime.Add(this._keepalive.Value) < DateTime.Now) l.Add(o);

                    foreach (CacheObject o in l)
                        _pool.Remove(o.Key);

                    // update keepalivebase
                    this._keepalivebase = DateTime.Now;
                }
            }

            // second, by capacity
            if (this._size != 0 && _pool.Count + addingValueOfSize > this._size)
            {
                // When the incoming count alone reaches the limit, as with Size 1 and one entry
                // being added, every existing entry is dropped.
                if (addingValueOfSize >= this._size)
                {
                    // if the size we're adding is bigger, then we won't be able
                    // to store it anyway so just uncache
                    _pool.Clear();
                    return;
                }

                // sorted version: remove only the least recently used items
                // create a temp list
                List<CacheObject> db_pool_sorted = new List<CacheObject>(_pool.Values);
                // CacheObject.CompareTo orders entries by ascending access time, so the least
                // recently used ones come first.
                db_pool_sorted.Sort();

                int i = 0;
                // Removes the oldest entries until the new ones fit. For example, with Size 3,
                // three entries held and one being added, 3 + 1 > 3 removes only the single oldest
                // entry, leaving 2.
                while (i < db_pool_sorted.Count && _pool.Count + addingValueOfSize > this._size)
                {
                    _pool.Remove(db_pool_sorted[i].Key);
                    i++;
                }
            }
        }


        /// <summary>
        /// Get a value from the cache
        /// </summary>
        /// <param name="key">String key</param>
        /// <returns>The value of the item</returns>
        public object Get(string key)
        {
            ValidateKey(key);

            lock (this.lockobj)
            {
                CacheObject obj; _pool.TryGetValue(key, out obj);

                if (obj != null)
                {
                    if (_keepalive != null)
                    {
                        // This is a sliding expiry: an entry becomes stale once keepalive has
                        // passed since its last Get or write, not since it was first added.
                        bool bad = obj.AccessedDateTime.Add(_keepalive.Value) < DateTime.Now;

                        if (bad)
                        {
                            // A stale entry is removed as soon as it is found and reported as a
                            // miss, so the caller sees the same null as for an absent key or a
                            // cached null.
                            _pool.Remove(key);
                            return null;
                        }

                        obj.Refresh();
                        return obj.ObjectValue;
                    }

                    // no keepalive
                    obj.Refresh();
                    return obj.ObjectValue;
                }

                // not found
                return null;
            }
        }

        /// <summary>
        /// Get a value from the cache and remove it in the cache
        /// </summary>
        /// <param name="key">String key</param>
        /// <returns>The value of the item</returns>
        public object Pick(string key)
        {
            ValidateKey(key);

            lock (this.lockobj)
            {
                CacheObject obj; _pool.TryGetValue(key, out obj);

                if (obj != null)
                {
                    // The entry leaves the pool whether or not it has expired, so a second Pick on
                    // the same key always returns null.
                    _pool.Remove(key);
                    if (_keepalive != null)
                    {
                        bool bad = obj.AccessedDateTime.Add(_keepalive.Value) < DateTime.Now;

                        if (bad)
                        {
                            return null;
                        }

                        return obj.ObjectValue;
                    }

                    // no keepalive
                    return obj.ObjectValue;
                }

                // not found
                return null;
            }
        }

        /// <summary>
        /// Remove a value from the cache
        /// </summary>
        /// <param name="key">String key</param>
        public void Remove(string key)
        {
            ValidateKey(key);

            lock (this.lockobj)
            {
                _pool.Remove(key);
            }
        }


        /// <summary>
        /// This is a simple validation for key, Null check and
        /// String.Empty
        /// </summary>
        /// <param name="key">Item key</param>
        private void ValidateKey(string key)
        {
            // Because this check runs before any lock is taken, a null or empty key fails with
            // ArgumentException and never reaches the dictionary.
            if (String.IsNullOrEmpty(key))
                throw new ArgumentException(MELDADEX.APP.Resources.ResSysText.ExceptionNullOrEmptyString, "key");
        }


        #region private class CacheObject : IComparable
        /// <summary>
        /// Holds one entry's key, value and last access time. The key is stored so that entries
        /// found through the value list can be removed from the dictionary by key.
        /// </summary>
        private class CacheObject : IComparable
        {
            private string _skey;
            private object _oval;
            private DateTime _accessed;

            public CacheObject(string key, object value)
            {
                Init(key, value);
                Refresh();
            }

            // replace the value and refresh the access time
            internal void RefreshObject(object value)
            {
                // Keeps the original key and swaps only the value.
                Init(_skey, value);
                Refresh();
            }

            public string Key
            {
                get { return _skey; }
            }

            public object ObjectValue
            {
                get { return _oval; }
            }

            public DateTime AccessedDateTime
            {
                get { return _accessed; }
            }

            public void Refresh()
            {
                this.SetAccessedDateTime(DateTime.Now);
            }

            internal void SetAccessedDateTime(DateTime value)
            {
                this._accessed = value;
            }


            // initializer
            private void Init(string key, object value)
            {
                this._skey = key;
                this._oval = value;
            }

            public int CompareTo(object obj)
            {
                CacheObject n = obj as CacheObject;
                // Anything that is not a CacheObject, including null, sorts before this entry.
                if (n == null) return 1;

                return this._accessed.CompareTo(n._accessed);
            }
        }
        #endregion

    }
}
