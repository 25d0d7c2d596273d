/*
 * Resolves names for the APPMODULE object through ResAppData: Name reads the table caption, and
 * each property of the nested Field class passes one field constant with the object key to
 * ResAppData.Field. The constants hold the raw field names for use in code, while the Field
 * properties return the resolved texts, looked up again on each read.
 */
namespace MELDADEX.APP.Common
{
    public static class rhAppModule
    {
        /// <summary>
        /// The same key is used for Name and for every field lookup in this class.
        /// </summary>
        private const string ObjectName = "APPMODULE";

        public static string Name
        {
            get { return ResAppData.Table(ObjectName); }
        }

        private static string GetField(string fieldname)
        {
            return ResAppData.Field(ObjectName, fieldname);
        }

        // FIELD
        public const string Number = "Number";
        public const string Title = "Title";
        public const string Enabled = "Enabled";
        public const string Version = "Version";
        public const string License = "License";
        public const string Fault = "Fault";

        // FIELD NAME
        public static class Field
        {
            public static string Number
            {
                get { return rhAppModule.GetField(rhAppModule.Number); }
            }
            public static string Title
            {
                get { return rhAppModule.GetField(rhAppModule.Title); }
            }
            public static string Enabled
            {
                get { return rhAppModule.GetField(rhAppModule.Enabled); }
            }
            public static string Version
            {
                get { return rhAppModule.GetField(rhAppModule.Version); }
            }
            public static string License
            {
                get { return rhAppModule.GetField(rhAppModule.License); }
            }
            public static string Fault
            {
                get { return rhAppModule.GetField(rhAppModule.Fault); }
            }
        }
    }
}
