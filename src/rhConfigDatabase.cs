/*
 * Resolves the names of the database connection settings through ResAppData with the key
 * "CONFIG_DB": Name reads the table caption and Field the five setting names. Option covers only
 * Authentication. There, Option.Text is a property fixed to the non-alt option text, and
 * Option.Value hands that text with a stored value to OptionText.GetText.
 */
namespace MELDADEX.APP.Common
{
    public static class rhConfigDatabase
    {
        private const string ObjectName = "CONFIG_DB";

        public static string Name
        {
            get { return ResAppData.Table(ObjectName); }

        }

        private static string GetField(string fieldname)
        {
            return ResAppData.Field(ObjectName, fieldname);
        }

        /// <summary>
        /// Its only caller passes false, so this class never asks FieldOption for the alternative
        /// form.
        /// </summary>
        private static string GetOption(string fieldname, bool alt)
        {
            return ResAppData.FieldOption(ObjectName, fieldname, alt);
        }

        // FIELD
        public const string Server = "Server";
        public const string Database = "Database";
        public const string Authentication = "Authentication";
        public const string User = "User";
        public const string Password = "Password";

        public static class Field
        {
            public static string Server 
            {
                get { return rhConfigDatabase.GetField(rhConfigDatabase.Server); }
            }

            public static string Database
            {
                get { return rhConfigDatabase.GetField(rhConfigDatabase.Database); }
            }

            public static string Authentication
            {
                get { return rhConfigDatabase.GetField(rhConfigDatabase.Authentication); }
            }

            public static string User
            {
                get { return rhConfigDatabase.GetField(rhConfigDatabase.User); }
            }

            public static string Password
            {
                get { return rhConfigDatabase.GetField(rhConfigDatabase.Password); }
            }
        }

        public static class Option
        {
            public static class Text
            {
                public static string Authentication
                {
                    get { return rhConfigDatabase.GetOption(rhConfigDatabase.Authentication, false); }
                }
            }

            public static class Value
            {
                public static string Authentication(object value)
                {
                    // Each call fetches the option text again before passing it, together with
                    // value, to OptionText.GetText.
                    return OptionText.GetText(rhConfigDatabase.Option.Text.Authentication, value);
                }
            }
        }
    }
}
