namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// The system's English exception messages.
    /// </summary>
    public static class ResSysText
    {
        /// <summary>
        /// {0} is the enum type name, {1} the value.
        /// </summary>
        public static string ExceptionInvalidEnum { get { return "The value {1} is not defined in the enumeration {0}."; } }

        /// <summary>
        /// {0} is the type name.
        /// </summary>
        public static string ExceptionNotEnumType { get { return "The type {0} is not an enumeration."; } }

        public static string ExceptionNullOrEmptyString { get { return "The string is null or empty."; } }
    }
}
