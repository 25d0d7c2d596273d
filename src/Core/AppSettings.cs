namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// Settings that the host application sets at start-up.
    /// </summary>
    public static class AppSettings
    {
        public static class Database
        {
            /// <summary>
            /// Connection string of the store database, read by LicenseManager.GetLicense(int).
            /// </summary>
            public static string ConnectionString { get; set; }
        }
    }
}
