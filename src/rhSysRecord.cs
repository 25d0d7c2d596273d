/*
 * Resolves names for the record object through ResAppData with the key "RECORD": Name gives the
 * table caption, and Field gives the names for ID and LastUpdated.
 */
namespace MELDADEX.APP.Common
{
    public static class rhSysRecord
    {
        private const string ObjectName = "RECORD";

        public static string Name
        {
            get { return ResAppData.Table(ObjectName); }

        }

        private static string GetField(string fieldname)
        {
            return ResAppData.Field(ObjectName, fieldname);
        }

        // FIELD
        public const string ID = "ID";
        /// <summary>
        /// Type has no Field property, so this class gives only its raw name.
        /// </summary>
        public const string Type = "Type";
        public const string LastUpdated = "LastUpdated";

        public static class Field
        {
            public static string ID
            {
                get { return rhSysRecord.GetField(rhSysRecord.ID); }
            }
            public static string LastUpdated
            {
                get { return rhSysRecord.GetField(rhSysRecord.LastUpdated); }
            }
        }
    }
}
