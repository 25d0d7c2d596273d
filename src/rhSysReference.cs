/*
 * Resolves the User, Currency and Store field names through ResAppData with the key "CORE". There
 * is one Field property per constant, resolved again on each read.
 */
namespace MELDADEX.APP.Common
{
    public static class rhSysReference
    {
        /// <summary>
        /// The key differs from the class name. All three fields resolve as fields of the CORE
        /// object, and no table caption is exposed.
        /// </summary>
        private const string ObjectName = "CORE";

        private static string GetField(string fieldname)
        {
            return ResAppData.Field(ObjectName, fieldname);
        }

        // FIELD
        public const string User = "User";
        public const string Currency = "Currency";
        public const string Store = "Store";

        public static class Field
        {
            public static string User
            {
                get { return rhSysReference.GetField(rhSysReference.User); }
            }
            public static string Currency
            {
                get { return rhSysReference.GetField(rhSysReference.Currency); }
            }
            public static string Store
            {
                get { return rhSysReference.GetField(rhSysReference.Store); }
            }
        }
    }
}
