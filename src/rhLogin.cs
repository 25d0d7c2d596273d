/*
 * Maps logical column names of the LOGIN table to the names ResAppData returns, both as constants
 * to pass to FieldName and as resolved properties in the nested Field class.
 */
#region using

using MELDADEX.APP.Core;

#endregion using

namespace MELDADEX.APP.Common
{
    public static class rhLogin
    {
        #region const

        private const string _TBL = "LOGIN";

        #endregion const

        #region Field

        public const string Password = "Password";
        public const string Admin = "Admin";
        public const string Indirect = "Indirect";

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
        /// The lookup runs on each call; nothing is cached here.
        /// </summary>
        public static string FieldName(string field)
        {
            return ResAppData.Field(_TBL, field);
        }

        #endregion static

        #region FieldNames

        public static class Field
        {
            public static string Password
            {
                // The qualifier is needed: inside Field, a bare Password would bind to this
                // property itself and recurse.
                get { return rhLogin.FieldName(rhLogin.Password); }
            }
            public static string Admin
            {
                get { return rhLogin.FieldName(rhLogin.Admin); }
            }
            public static string Indirect
            {
                get { return rhLogin.FieldName(rhLogin.Indirect); }
            }
        }

        #endregion FieldNames
    } //end rhLogin
} //end namespace MELDADEX.APP.Common
