/*
 * Describes one access rule keyed "50", whose name is returned for any token whose first segment
 * is that key.
 */
using MELDADEX.APP.Resources;
using MELDADEX.APP.Core;
using MELDADEX.APP.Common;

namespace MELDADEX.APP.Common
{
    public static class arApplicationReport
    {

        public const string KEY = "50";

        public static string NAME { get { return "Report Designer"; } }

        public static string GetName(string token)
        {
            var obj = AccessTokenParser.Get(token, KEY);

            return (obj == null) ? null : NAME;
        }

        public static rrAccessRule[] Build()
        {
            // Builds a one-element rule array from the key and name.
            return new rrAccessRule[]
                {
                    new rrAccessRule(KEY, NAME, false, false)
                };
        }


    }

}
