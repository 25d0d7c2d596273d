/*
 * Resolves address field names through ResAppData with the key "ADDRESS". Most Field properties
 * look up their own constant. Address, Address1 and Address2 are built from the table caption Name
 * instead, with " 1" or " 2" appended, so their constants are never passed to GetField here.
 */
namespace MELDADEX.APP.Common
{
    public static class rhSysAddress
    {
        /// <summary>
        /// Used the same way as the object keys in the sibling classes: as the first argument of
        /// both ResAppData.Table and ResAppData.Field.
        /// </summary>
        private const string TableName = "ADDRESS";

        public static string Name
        {
            get { return ResAppData.Table(TableName); }

        }

        private static string GetField(string fieldname)
        {
            return ResAppData.Field(TableName, fieldname);
        }

        // FIELD
        public const string Address = "Address";
        public const string Address1 = "Address1";
        public const string Address2 = "Address2";
        public const string City = "City";
        public const string State = "State";
        public const string Zip = "Zip";
        public const string Country = "Country";
        /// <summary>
        /// Fax, Phone and Mobile use keys that differ from their constant names: "FaxNumber",
        /// "PhoneNumber" and "MobileNumber".
        /// </summary>
        public const string Fax = "FaxNumber";
        public const string Phone = "PhoneNumber";
        public const string Mobile = "MobileNumber";
        public const string EMail = "EMail";
        public const string HomePage = "HomePage";
        public const string IMAddress = "IMAddress";

        public static class Field
        {
            public static string Address
            {
                // Returns the table caption itself, so it changes whenever Name does.
                get { return rhSysAddress.Name;}
            }
            public static string Address1
            {
                // If Name resolves to "Address", this gives "Address 1". Only the caption is
                // localized, not the appended " 1".
                get { return rhSysAddress.Name + " 1"; }
            }
            public static string Address2
            {
                get { return rhSysAddress.Name + " 2"; }
            }
            public static string City
            {
                get { return rhSysAddress.GetField(rhSysAddress.City); }
            }
            public static string State
            {
                get { return rhSysAddress.GetField(rhSysAddress.State); }
            }
            public static string Zip
            {
                get { return rhSysAddress.GetField(rhSysAddress.Zip); }
            }
            public static string Country
            {
                get { return rhSysAddress.GetField(rhSysAddress.Country); }
            }
            public static string Fax
            {
                get { return rhSysAddress.GetField(rhSysAddress.Fax); }
            }
            public static string Phone
            {
                get { return rhSysAddress.GetField(rhSysAddress.Phone); }
            }
            public static string Mobile
            {
                get { return rhSysAddress.GetField(rhSysAddress.Mobile); }
            }
            public static string EMail
            {
                get { return rhSysAddress.GetField(rhSysAddress.EMail); }
            }
            public static string HomePage
            {
                get { return rhSysAddress.GetField(rhSysAddress.HomePage); }
            }
            public static string IMAddress
            {
                get { return rhSysAddress.GetField(rhSysAddress.IMAddress); }
            }
        }
    }
}
