/*
 * Resolves the names of the mail settings through ResAppData with the key "COM". Field returns the
 * resolved names for the eight setting constants. Option covers SmtpAuthentication only:
 * Option.Text fetches the option text in the form chosen by alt, and Option.Value passes the
 * non-alt form together with a stored value to OptionText.GetText.
 */
namespace MELDADEX.APP.Common
{
    public static class rhCommunication
    {
        private const string ObjectName = "COM";

        private static string GetField(string fieldname)
        {
            return ResAppData.Field(ObjectName, fieldname);
        }

        /// <summary>
        /// alt is forwarded unchanged to ResAppData.FieldOption; this class never reads it itself.
        /// </summary>
        private static string GetOption(string fieldname, bool alt)
        {
            return ResAppData.FieldOption(ObjectName, fieldname, alt);
        }

        // FIELD
        public const string SmtpServer = "SmtpServer";
        /// <summary>
        /// Each constant's value is both the field name used in code and the key passed to
        /// ResAppData.Field, so changing a value changes which entry is resolved.
        /// </summary>
        public const string SmtpPort = "SmtpPort";
        public const string SmtpEMail = "SmtpEMail";
        public const string SmtpAuthentication = "SmtpAuthentication";
        public const string SmtpUser = "SmtpUser";
        public const string SmtpPassword = "SmtpPassword";
        public const string SmtpDomain = "SmtpDomain";
        public const string RequireSecureConnection = "RequireSecureConnection";

        public static class Field
        {
            public static string SmtpServer
            {
                get { return rhCommunication.GetField(rhCommunication.SmtpServer); }
            }
            public static string SmtpPort
            {
                get { return rhCommunication.GetField(rhCommunication.SmtpPort); }
            }
            public static string SmtpEMail
            {
                get { return rhCommunication.GetField(rhCommunication.SmtpEMail); }
            }
            public static string SmtpAuthentication
            {
                get { return rhCommunication.GetField(rhCommunication.SmtpAuthentication); }
            }
            public static string SmtpUser
            {
                get { return rhCommunication.GetField(rhCommunication.SmtpUser); }
            }
            public static string SmtpPassword
            {
                get { return rhCommunication.GetField(rhCommunication.SmtpPassword); }
            }
            public static string SmtpDomain
            {
                get { return rhCommunication.GetField(rhCommunication.SmtpDomain); }
            }
            public static string RequireSecureConnection
            {
                get { return rhCommunication.GetField(rhCommunication.RequireSecureConnection); }
            }
        }

        public static class Option
        {
            public static class Text
            {
                /// <summary>
                /// Public and takes the alt switch, unlike rhConfigDatabase, where the option text
                /// is fixed to the non-alt form.
                /// </summary>
                public static string SmtpAuthentication(bool alt)
                {
                    return rhCommunication.GetOption(rhCommunication.SmtpAuthentication, alt);
                }
            }
            public static class Value
            {
                public static string SmtpAuthentication(object value)
                {
                    // Always passes the non-alt text, so Value.SmtpAuthentication(x) equals
                    // OptionText.GetText(Text.SmtpAuthentication(false), x), whichever form a
                    // caller displays.
                    return OptionText.GetText(rhCommunication.Option.Text.SmtpAuthentication(false), value);
                }
            }
        }
    }
}
