/*
 * Resolves the NUMBERSERIES table and its Prefix, NoOfDigit and LastUsed columns through
 * ResAppData; callers use either the constants with FieldName or the matching properties of the
 * nested Field class, which give the same result.
 */
#region using

using MELDADEX.APP.Core;

#endregion using

namespace MELDADEX.APP.Common
{
    public static class rhNumberSeries
    {
        #region const

        private const string _TBL = "NUMBERSERIES";

        #endregion const

        #region Field

        public const string Prefix = "Prefix";
        public const string NoOfDigit = "NoOfDigit";
        public const string LastUsed = "LastUsed";

        #endregion Field

        #region static

        public static string TableName
        {
            get { return ResAppData.Table(_TBL); }
        }

        public static string TableReference
        {
            get { return ResAppData.Table(_TBL, true); }
        }

        /// <summary>
        /// Any string may be passed; it goes to ResAppData with the table key and is not checked
        /// against the three constants here.
        /// </summary>
        public static string FieldName(string field)
        {
            return ResAppData.Field(_TBL, field);
        }

        #endregion static

        #region FieldNames

        public static class Field
        {
            public static string Prefix
            {
                // Qualified with the outer class, since a bare Prefix inside Field would refer to
                // this property.
                get { return rhNumberSeries.FieldName(rhNumberSeries.Prefix); }
            }
            public static string NoOfDigit
            {
                get { return rhNumberSeries.FieldName(rhNumberSeries.NoOfDigit); }
            }
            public static string LastUsed
            {
                get { return rhNumberSeries.FieldName(rhNumberSeries.LastUsed); }
            }
        }

        #endregion FieldNames
    } //end rhNumberSeries
} //end namespace MELDADEX.APP.Common
