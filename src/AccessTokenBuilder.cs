/*
 * Joins token segments into one string, putting the separator given at construction only between
 * segments that are neither null nor empty.
 */
using System.Collections.Generic;
using System.Text;

namespace MELDADEX.APP.Common
{

    public class AccessTokenBuilder
    {
        
        private List<string> _Token = null;
        private char _Separator = '\0';

        public AccessTokenBuilder(char separator)
        {
            _Token = new List<string>();
            _Separator = separator;
        }

        public AccessTokenBuilder(char separator, string token): this(separator)
        {
            _Token.Add(token);
        }

        /// <summary>
        /// Always returns true; empty tokens are stored but skipped by ToString.
        /// </summary>
        public bool Add(string token)
        {
            _Token.Add(token);

            return true;
        }

        public override string ToString()
        {
            var r = new StringBuilder();

            foreach (var token in _Token)
            {
                if (!string.IsNullOrEmpty(token))
                {
                    // With '.' as separator, "50", "" and "3" give "50.3", with no doubled
                    // separator.
                    if (r.Length > 0) r.Append(_Separator);
                    r.Append(token);
                }
            }

            return r.ToString();
        }
        
    }

}
