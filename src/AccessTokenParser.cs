/*
 * Splits an access token on '.' into a queue of segments that are read in order, after Get checks
 * the first segment against a key.
 */
using System;
using System.Collections.Generic;
using MELDADEX.APP.Common;

namespace MELDADEX.APP.Common
{

    public class AccessTokenParser
    {

        public static AccessTokenParser Get(string token, string key)
        {
            var instance = new AccessTokenParser(token);

            // For "50.1" and key "50", the parser is returned with only "1" left; an empty token
            // or any other first segment gives null.
            return (instance.Empty || (instance.Next() != key)) ? null : instance;
        }

        private AccessTokenParser(string token)
        {
            if (string.IsNullOrEmpty(token)) _Queue = new Queue<string>();
            else _Queue = new Queue<string>(token.Split(AccessTokenHelper.Separator));
        }

        public int Count { get { return _Queue.Count; } }
        public bool Empty { get { return _Queue.Count == 0; } }
        public string Next()
        {
            return (_Queue.Count > 0) ? _Queue.Dequeue() : null;
        }


        private Queue<string> _Queue = null;

    }

}
