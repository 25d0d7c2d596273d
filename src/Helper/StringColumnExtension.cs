/*
 * Doubles each single quote so a string can be placed inside a SQL literal; for example, O'Neil
 * becomes O''Neil. Null stays null.
 */
namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// 
    /// </summary>
    public static class StringColumnExtension
    {
        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToEscapedSigleQuoteString(this string str)
        {
            return str == null ? null : str.Replace("'", "''");
        }
        #endregion Public methods
    }
}
