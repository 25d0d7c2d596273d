/*
 * Resolves lookup-list field names through ResAppData with the key "LOOKUP". Each constant is the
 * raw field name, and the matching Field property returns the name resolved for it. No table
 * caption is exposed, and every Field property resolves again on each read.
 */
namespace MELDADEX.APP.Common
{
    public static class rhSysLookup
    {
        private const string ObjectName = "LOOKUP";

        /// <summary>
        /// Private, so within this class only the five Field properties resolve names for this
        /// object.
        /// </summary>
        private static string GetField(string fieldname)
        {
            return ResAppData.Field(ObjectName, fieldname);
        }

        // FIELD
        public const string Code = "Code";
        public const string Name = "Name";
        public const string Group = "Group";
        public const string ExtCode = "ExtCode";
        public const string Inactive = "Inactive";

        public static class Field
        {
            public static string Code
            {
                get { return rhSysLookup.GetField(rhSysLookup.Code); }
            }
            public static string Name
            {
                get { return rhSysLookup.GetField(rhSysLookup.Name); }
            }
            public static string Group
            {
                get { return rhSysLookup.GetField(rhSysLookup.Group); }
            }
            public static string ExtCode
            {
                get { return rhSysLookup.GetField(rhSysLookup.ExtCode); }
            }
            public static string Inactive
            {
                get { return rhSysLookup.GetField(rhSysLookup.Inactive); }
            }
        }
    }
}
