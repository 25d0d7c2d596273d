/*
 * Resolves application section captions through ResAppText instead of ResAppData. GetField puts
 * "APP_" in front of the constant and looks up that key, so Setup becomes the key "APP_Setup". The
 * constants name nodes, additional areas and the store configuration, but Field exposes captions
 * only for the six node constants.
 */
namespace MELDADEX.APP.Common
{
    public static class rhApplication
    {
        /// <summary>
        /// The prefix is joined without a separator, so the resource set needs entries named
        /// exactly like "APP_Reports". A constant with no such entry yields null.
        /// </summary>
        private const string Prefix = "APP_";

        private static string GetField(string fieldname)
        {
            // Uses the shared ResAppText.Culture, so these captions follow the same language as
            // the message texts.
            return ResAppText.Text(Prefix + fieldname);
        }

        //========================================================================
        // FIELD
        //========================================================================

        // NODE
        public const string Setup = "Setup";
        public const string Configuration = "Configuration";
        public const string Security = "Security";
        public const string Periodic = "Periodic";
        public const string Maintenance = "Maintenance";
        public const string Reports = "Reports";

        // ADDITIONAL
        public const string Financial = "Financial";
        /// <summary>
        /// Financial, Database, Inventory and Wizard have no Field property, so this class gives
        /// only their raw names.
        /// </summary>
        public const string Database = "Database";
        public const string Inventory = "Inventory";
        public const string Wizard = "Wizard";

        // STORE CONFIGURATION
        public const string StoreConfig = "Store";

        public static class Field
        {
            // FIELDNAME
            public static string Setup
            {
                get { return rhApplication.GetField(rhApplication.Setup); }
            }

            public static string Configuration
            {
                get { return rhApplication.GetField(rhApplication.Configuration); }
            }

            public static string Security
            {
                get { return rhApplication.GetField(rhApplication.Security); }
            }
            public static string Periodic
            {
                get { return rhApplication.GetField(rhApplication.Periodic); }
            }
            public static string Maintenance
            {
                get { return rhApplication.GetField(rhApplication.Maintenance); }
            }
            public static string Reports
            {
                get { return rhApplication.GetField(rhApplication.Reports); }
            }
        }
    }
}
