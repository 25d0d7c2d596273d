/*
 * Resolves the role table's names through ResAppData, with one key for all lookups. TableReference
 * passes an extra argument of 1 to ResAppData.Table, while TableName uses the one-argument form.
 * The Field properties route the three field constants through FieldName, which is public, so
 * callers can also resolve other fields of this table.
 */
namespace MELDADEX.APP.Common
{
    public static class rhAppRole
    {
		private const string TableNameRef = "APPROLE";

        public static string TableName
        {
            get { return ResAppData.Table(TableNameRef); }
        }

        public static string TableReference
        {
            get { return ResAppData.Table(TableNameRef, 1); }
        }

        public static string FieldName(string field)
        {
            return ResAppData.Field(TableNameRef, field);
        }

        // FIELD
        public const string AppID = "AppID";
        public const string Privileges = "Privileges";
        public const string Rules = "Rules";

        // FIELD NAME
        public static class Field
        {
            public static string AppID
            {
                get { return rhAppRole.FieldName(rhAppRole.AppID); }
            }
            public static string Privileges
            {
                get { return rhAppRole.FieldName(rhAppRole.Privileges); }
            }
            public static string Rules
            {
                get { return rhAppRole.FieldName(rhAppRole.Rules); }
            }
        }
    }
}
