using System;
using System.Globalization;

namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// 
    /// </summary>
    public static class DecimalHelper
    {
        #region Fields private
        /// <summary>
        /// Fixed separators keep the output independent of the current culture, so 1234.5m gives
        /// "1234.5" even where the comma is the decimal mark.
        /// </summary>
        private static NumberFormatInfo defaultNumberFormatInfo = new NumberFormatInfo()
        {
            NumberDecimalSeparator = ".",
            NumberGroupSeparator = ","
        };

        private static string DateFormat = "yyyy-MM-dd HH:mm:ss";

        #endregion Fields private

        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToSQLString(this decimal source)
        {
             // Keeps up to ten decimals, rounds the rest and drops trailing zeros: 2.50m gives
             // "2.5", 3m gives "3".
             return string.Format(defaultNumberFormatInfo, "{0:0.##########}", source);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string TOSQLString(this double source)
        {
            return string.Format(defaultNumberFormatInfo, "{0:0.##########}", source);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToSQLString(this DateTime source)
        {
            // Uses the 24-hour clock, the Gregorian calendar and ':' whatever the current culture,
            // and drops fractions of a second.
            return source.ToString(DateFormat, CultureInfo.InvariantCulture);
        }
        #endregion Public methods
    }
}
