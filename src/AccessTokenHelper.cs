/*
 * Builds access token strings by joining segments with '.', and holds the shared separator and
 * special segment constants.
 */
namespace MELDADEX.APP.Common
{
    public class AccessTokenHelper
    {

        public static string Create(string token1, string token2)
        {
            return token1 + Separator + token2;
        }

        public static string Create(params object[] tokens)
        {
            var format = string.Empty;

            // Create("50", 1, 2) builds the format "{0}.{1}.{2}" and yields "50.1.2"; with no
            // tokens the format stays empty and the result is empty.
            for (var i = 0; i < tokens.Length; i++)
            {
                if (string.IsNullOrEmpty(format))
                {
                    format = "{" + i + "}";

                    continue;
                }

                format = format + Separator + "{" + i + "}";
            }

            return string.Format(format, tokens);
        }


        public const char Batch = '-';
        public const char Separator = '.';

        public const string Admin = "00";

    }
}
