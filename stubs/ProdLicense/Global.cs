// Stand-in for the licence library's online services (RR.ProdLicense.Rules). There is no licence
// server and no network here: nothing is connected, no key store exists and every deactivation is
// refused.
using System;
using System.Data.SqlClient;

namespace RR.ProdLicense.Rules
{
    public enum StatusCode
    {
        Success = 0,
        Error = 1,
    }

    public class DeactivateLicenseDetails
    {
        public string storekey;
        public string dbkey;
        public string[] licensekeys;
    }

    public class DeactivateReturn
    {
        public StatusCode status;
        public string message;
    }

    public static class GenerateKey
    {
        public static string DatabaseKey(SqlConnection connection) { throw NoKeyStore(); }
        public static string StoreKey(SqlConnection connection) { throw NoKeyStore(); }
        public static void StoreExtData(SqlConnection connection) { throw NoKeyStore(); }

        internal static NotSupportedException NoKeyStore()
        {
            return new NotSupportedException("The licence stand-in has no key store.");
        }
    }

    public static class Global
    {
        public static bool IsInternetConnected(string host)
        {
            return false;
        }

        public static DeactivateReturn DeactivateLicense(DeactivateLicenseDetails details)
        {
            return new DeactivateReturn { status = StatusCode.Error, message = "No licence server is reachable." };
        }

        public static class ApplicationSession
        {
            public static class Database
            {
                public static bool CheckSingleTable(SqlConnection connection, string table) { throw GenerateKey.NoKeyStore(); }
            }

            public static class Command
            {
                public static void CreateRR_AppKey(SqlConnection connection) { throw GenerateKey.NoKeyStore(); }
            }
        }
    }
}
