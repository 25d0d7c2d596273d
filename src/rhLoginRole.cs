/*
 * Applies the same pattern to the LOGINROLE table: constants give logical column names, and
 * ResAppData resolves table and field names from them.
 */
#region using

using MELDADEX.APP.Core;

#endregion using

namespace MELDADEX.APP.Common
{
    public static class rhLoginRole
    {
        #region const

        private const string _TBL = "LOGINROLE";

        #endregion const

        #region Field

        public const string RoleID = "RoleID";
        public const string RoleCode = "RoleCode";
        public const string RoleName = "RoleName";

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

        public static string FieldName(string field)
        {
            return ResAppData.Field(_TBL, field);
        }

        #endregion static

        #region FieldNames

        /// <summary>
        /// Only RoleID has a resolved property here; RoleCode and RoleName go through FieldName
        /// with their constants.
        /// </summary>
        public static class Field
        {
            public static string RoleID
            {
                // Qualified with rhLoginRole so the name does not bind to this property itself.
                get { return rhLoginRole.FieldName(rhLoginRole.RoleID); }
            }
        }

        #endregion FieldNames
    } //end rhLoginRole
} //end namespace MELDADEX.APP.Common
