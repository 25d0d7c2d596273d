/*
 * Resolves contact field names through ResAppData with the key "CONTACT", with one Field property
 * per constant. Field.Contact is the exception: it returns the table caption from
 * ResAppData.Table, and the Contact constant is not used for it. The table caption is reached this
 * way because a Name property could not coexist with the Name field constant in this class.
 */
namespace MELDADEX.APP.Common
{
    public static class rhSysContact
    {
        private const string TableName = "CONTACT";

        private static string GetField(string fieldname)
        {
            return ResAppData.Field(TableName, fieldname);
        }

        // FIELD
        public const string Contact = "Contact";
        /// <summary>
        /// A field name, not the table caption: Field.Name resolves it as a field of the CONTACT
        /// table.
        /// </summary>
        public const string Name = "Name";
        public const string Number = "Number";
        public const string FullName = "FullName";
        public const string SearchName = "SearchName";
        public const string Title = "Title";
        public const string FirstName = "FirstName";
        public const string MiddleName = "MiddleName";
        public const string LastName = "LastName";
        public const string Suffix = "Suffix";
        public const string Company = "Company";
        public const string JobTitle = "JobTitle";

        public static class Field
        {
            public static string Contact
            {
                // Calls ResAppData.Table directly, because GetField resolves a field, not the
                // table caption.
                get { return ResAppData.Table(TableName); }
            }
            public static string Name
            {
                get { return rhSysContact.GetField(rhSysContact.Name); }
            }
            public static string Number
            {
                get { return rhSysContact.GetField(rhSysContact.Number); }
            }
            public static string FullName
            {
                get { return rhSysContact.GetField(rhSysContact.FullName); }
            }
            public static string SearchName
            {
                get { return rhSysContact.GetField(rhSysContact.SearchName); }
            }
            public static string Title
            {
                get { return rhSysContact.GetField(rhSysContact.Title); }
            }
            public static string FirstName
            {
                get { return rhSysContact.GetField(rhSysContact.FirstName); }
            }
            public static string MiddleName
            {
                get { return rhSysContact.GetField(rhSysContact.MiddleName); }
            }
            public static string LastName
            {
                get { return rhSysContact.GetField(rhSysContact.LastName); }
            }
            public static string Suffix
            {
                get { return rhSysContact.GetField(rhSysContact.Suffix); }
            }
            public static string Company
            {
                get { return rhSysContact.GetField(rhSysContact.Company); }
            }
            public static string JobTitle
            {
                get { return rhSysContact.GetField(rhSysContact.JobTitle); }
            }
        }
    }
}
