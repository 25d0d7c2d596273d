/*
 * Resolves license descriptors per product id, caches them, and maintains the license tables in
 * the database. GetLicense(int) returns the descriptor held in the static m_licenses dictionary.
 * If none is held, it calls the connection-string overload with the bypass flag set. That overload
 * maps the product id to a name and key, validates it through RRLicenseManager and writes the
 * result back into the same dictionary. RefreshTerminals, ClearLicense and
 * PerformDeactivateLicense work on an open SqlConnection that the caller supplies: they trim
 * terminal rows, empty the license tables, or deactivate serials remotely and then remove their
 * local rows.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using MELDADEX.Framework.Structural;
using RR.ProdLicense.Rules;
using AppSettings = MELDADEX.APP.Core.Shared.AppSettings;
using System.Reflection;

namespace MELDADEX.APP.Common
{
    public class LicenseManager
    {
        /// <summary>
        /// Returns the shared RMHCLicense instance, which is created on first access.
        /// </summary>
        public static RMHCLicense License
        {
            get
            {
                return RMHCLicense.Instance;
            }
        }
        /// <summary>
        /// On the first call for a product id this reads the configured connection string and
        /// passes byPassMLM as true, so the store-manager product skips validation. Later calls
        /// return the cached descriptor without going back to the database.
        /// </summary>
        public static LicenseDescriptor GetLicense(int product)
        {
            LicenseDescriptor descriptor = null;

            if (m_licenses.ContainsKey(product))
                descriptor = m_licenses[product];
            else
            {
                // The assignment matters for the store-manager bypass path, because that path
                // returns without writing to m_licenses. For other products the overload has
                // already stored this same object.
                m_licenses[product] = GetLicense(AppSettings.Database.ConnectionString, product, true);
                descriptor = m_licenses[product];
            }

            return descriptor;
        }

        /// <summary>
        /// Builds a descriptor for one product. A null or empty connectionString throws
        /// ArgumentNullException. A SqlException from validation reaches the caller. Any other
        /// exception is shown in an error dialog, and a descriptor is still built from whatever
        /// state lm reached.
        /// </summary>
        public static LicenseDescriptor GetLicense(string connectionString, int product, bool byPassMLM)
        {
            // Far-future expiry, kept unless validation reports a registered license.
            DateTime ExpiryDate = new DateTime(9999, 12, 31);
            

            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentNullException("not valid database connection");

            string version = Assembly.GetEntryAssembly().GetName().Version.ToString(2);
            // Full option mask, replaced only when the license is registered.
            byte Options = 0xFF;
            RRLicenseManager lrc = new RRLicenseManager();
            // Created up front so that lm.Code and lm.LicenseMode have a value on the bypass
            // return and when validation throws.
            LicenseManagement lm = new LicenseManagement();
            CultureInfo culture = CultureInfo.GetCultureInfo("en");
                string product_name = string.Empty;
                string product_key = string.Empty;
            Decimal current_version = Decimal.Parse(version, culture);

            
            try
            {
                // An unknown product id matches no case and reaches validation with an empty name
                // and key.
                switch (product)
                {
                    case RMHPOSProduct:
                        {
                            product_name = "MELDADEX POS";
                            product_key = "<PRODUCT_KEY_POS>";
                            break;
                        }
                    case RMHiPOSProduct:
                        {
                            product_name = "MELDADEX IPOS";
                            product_key = "<PRODUCT_KEY_IPOS>";
                            break;
                        }
                    // 30428 and 30429 have no named constant and are matched as literals.
                    case 30428:
                        {
                            product_name = "MELDADEX Central Users";
                            product_key = "<PRODUCT_KEY_CENTRAL_USERS>";
                            break;
                        }
                    case 30429:
                        {
                            product_name = "MELDADEX Central Stores";
                            product_key = "<PRODUCT_KEY_CENTRAL_STORES>";
                            break;
                        }
                    case MELDADEXStoreManagerProduct:
                        {
                            product_name = "MELDADEX Store Manager";
                            product_key = "<PRODUCT_KEY_STORE_MANAGER>";
                            // With the bypass, this product gets a full license with
                            // DateTime.MaxValue expiry, all options and the entry assembly's
                            // major.minor version. The descriptor is returned without being cached
                            // here.
                            if (byPassMLM)
                            {
                                return new LicenseDescriptor(MELDADEXStoreManagerProduct, product_name, product_key, EnumLicenseMode.FULL_LICENSE, DateTime.MaxValue,
                                    Decimal.Parse(string.Format("{0}.{1}", Assembly.GetEntryAssembly().GetName().Version.Major, Assembly.GetEntryAssembly().GetName().Version.Minor), culture), 0xFF, EnumLicenseType.Standard, 0, lm.Code);
                            }
                            break;
                        }
                }

                // Build must run before LicenseValidate, whose result replaces the placeholder lm.
                lrc.Build(connectionString, product, product_key, product_name, default(KeySpecific), current_version);
                lm = lrc.LicenseValidate();
                // Expiry and options are copied only for a registered license. Otherwise the
                // defaults stay, and the outcome is carried by lm's mode, fail reason and code.
                if (lm.Registered)
                {
                    // Converted with invariant format info, so the value is read the same way
                    // regardless of the machine culture.
                    ExpiryDate = Convert.ToDateTime(lm.ExpiryDate , DateTimeFormatInfo.InvariantInfo);
                    Options = lm.Options;
                }
            }
            catch (SqlException exc)
            {
                // Database errors go to the caller instead of the error dialog.
                throw exc;
            }
            catch (Exception exc)
            {
               
                // The dialog is modal and the exception is swallowed after it closes, so execution
                // continues to build the descriptor below.
                frmError f = new frmError();
                f.LoadError(exc);
                f.ShowDialog();
            }
           
            // Subscription mode maps to the Subscription type and every other mode to Standard.
            // The result replaces any cached entry, so calling this overload directly also
            // refreshes what GetLicense(int) returns.
            m_licenses[product] = new LicenseDescriptor(product, product_name, product_key, lm.LicenseMode, ExpiryDate, current_version, Options, lm.LicenseMode == EnumLicenseMode.SUBSCRIPTION ? EnumLicenseType.Subscription : EnumLicenseType.Standard, lm.FailReason, lm.Code);

            return  m_licenses[product];
        }


        /// <summary>
        /// Per-product cache shared by both GetLicense overloads.
        /// </summary>
        static Dictionary<int, LicenseDescriptor> m_licenses = new Dictionary<int, LicenseDescriptor>();

        /// <summary>
        /// Product ids matched by the switch in GetLicense.
        /// </summary>
        public const int MELDADEXStoreManagerProduct = 30425;
        public const int RMHPOSProduct = 30426;
        public const int RMHiPOSProduct = 30427;

        public const string ApiKey = "<API_KEY>";
        public const string SharedKey = "<SHARED_KEY>";

        public const string ProductCode = "rmhsm";
        /// <summary>
        /// When used as a kernel object name on Windows, the Global\ prefix puts it in the
        /// machine-wide namespace, visible across sessions.
        /// </summary>
        public const string GlobalMutexName = "Global\\MELDADEXStoreManager";

        /// <summary>
        /// Keeps the first activeTerminals rows by ascending ID and deletes the rest. For example,
        /// with IDs 1 to 5 and activeTerminals 3, rows 4 and 5 go. A value of 0 makes TOP select
        /// nothing, so NOT IN matches and deletes every row. The connection must already be open.
        /// </summary>
        public static void RefreshTerminals(SqlConnection connection, int activeTerminals, bool centralDb = false)
        {
            var strCommand = string.Empty;

            var tableName = "RR_AppTerminal";

            if (centralDb) {
                tableName = "MELDADEX_LicenseHolder";
                // The central table may lack an ID column, and the trim below keys on ID. Adding
                // it as an identity column numbers the existing rows.
                strCommand = @"IF NOT EXISTS(SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='MELDADEX_LICENSEHOLDER' AND COLUMN_NAME='ID')
                        BEGIN ALTER TABLE MELDADEX_LicenseHolder ADD [ID] int Identity(1,1) END;";
            }
            
            SqlCommand cmd = new SqlCommand();
            
            cmd.Connection = connection;
            
            if (!String.IsNullOrEmpty(strCommand))
            {
                cmd.CommandText = strCommand;
                cmd.ExecuteNonQuery();
            }

            // A negative activeTerminals makes the TOP clause invalid, and ExecuteNonQuery throws.
            cmd.CommandText = String.Format(@"DELETE  FROM [{0}]
            WHERE ID NOT IN(SELECT TOP {1} ID FROM[{2}] ORDER BY ID)", tableName, activeTerminals, tableName);
         

            cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Each statement checks that its table exists, so missing tables are skipped. The terminal
        /// table is truncated rather than deleted, which also resets its identity seed, so IDs that
        /// RefreshTerminals orders by start again from the seed.
        /// </summary>
        public static void ClearLicense(SqlConnection con, bool centralDb = false)
        {
            string strLicenseTable = "RR_AppTerminal";

            if (centralDb)
                strLicenseTable = "MELDADEX_LicenseHolder";

            SqlCommand cmd = new SqlCommand(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RR_APPKEY]')
                                                and OBJECTPROPERTY(id, N'IsUserTable') = 1)
                                                DELETE FROM RR_APPKEY;
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + strLicenseTable + @"]')
                                                and OBJECTPROPERTY(id, N'IsUserTable') = 1)
                                        TRUNCATE TABLE [" + strLicenseTable + "]", con);
            cmd.ExecuteNonQuery();
            cmd.CommandText = @"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[MELDADEX_SubscriptionTerminal]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
                                                DELETE FROM [MELDADEX_SubscriptionTerminal];
                                    if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[MELDADEX_LicenseHolderStores]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
                                                DELETE FROM [MELDADEX_LicenseHolderStores];
                                    if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[MELDADEX_SUBSCRIPTION]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)
                                                DELETE FROM MELDADEX_SUBSCRIPTION;";
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns null if no internet connection is detected or if the remote deactivation returns
        /// null. Any exception becomes an Error result carrying its message. Local rows are removed
        /// only when NeedtoDeleteLocal is true and the remote status is Success.
        /// </summary>
        public static DeactivateReturn PerformDeactivateLicense(SqlConnection connection, bool NeedtoDeleteLocal = true, params string[] licenseSerials)
        {
            string dbkey = string.Empty;
            string storekey = string.Empty;
            DeactivateReturn deactretnStore = null;
            try
            {

                if (RR.ProdLicense.Rules.Global.IsInternetConnected("") == false)
                {
                    return deactretnStore;
                }
                dbkey = GenerateKey.DatabaseKey(connection);
                storekey = GenerateKey.StoreKey(connection);
                // A null database key means no key data has been stored yet. The key table is
                // created if absent, the data is stored, and both keys are read again before use.
                if (dbkey == null)
                {
                    if (!RR.ProdLicense.Rules.Global.ApplicationSession.Database.CheckSingleTable(connection, "RR_AppKey"))
                    {
                        RR.ProdLicense.Rules.Global.ApplicationSession.Command.CreateRR_AppKey(connection);
                    }
                    GenerateKey.StoreExtData(connection);
                    dbkey = GenerateKey.DatabaseKey(connection);
                    storekey = GenerateKey.StoreKey(connection);
                }


                DeactivateLicenseDetails deacDetails = new DeactivateLicenseDetails();
                deacDetails.storekey = storekey;
                deacDetails.dbkey = dbkey;
                string[] licenseKeys = new string[licenseSerials.Length];
                string codes = "";
                // Builds the parameter placeholder list. Three serials give
                // "@code0,@code1,@code2,", and the trailing comma is cut off later.
                for (int i = 0; i < licenseSerials.Length; i++)
                {
                    codes = codes + "@code" + i + ",";
                    licenseKeys[i] = licenseSerials[i];
                }
                deacDetails.licensekeys = licenseKeys;
                deactretnStore = RR.ProdLicense.Rules.Global.DeactivateLicense(deacDetails);
                if (deactretnStore != null)
                {
                    if (NeedtoDeleteLocal == true && deactretnStore.status == StatusCode.Success)
                    {
                        // With an empty licenseSerials, codes is empty and Remove(-1, 1) throws.
                        // The catch then turns this into an Error result.
                        codes = codes.Remove(codes.Length - 1, 1);
                        SqlCommand cmd = new SqlCommand(@"if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[RR_AppKey]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) 
                                                                        Delete from RR_AppKey where Code In(" + codes + @");if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[MELDADEX_SUBSCRIPTION]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) Delete from MELDADEX_SUBSCRIPTION where Code In(" + codes + @");", connection);
                        for (int i = 0; i < licenseSerials.Length; i++)
                        {
                            // Binds an empty string in place of a null serial, because ADO.NET
                            // does not send a parameter whose value is null.
                            cmd.Parameters.AddWithValue("@code" + i, licenseSerials[i] ?? string.Empty);
                        }
                        cmd.ExecuteNonQuery();

                        // Drops each existing table once it holds no row with a positive ID. When
                        // both tables exist, the count covers the union of both, and they are
                        // dropped together only when that union is empty.
                        cmd = new SqlCommand(@"
                                    IF ((EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RR_AppKey')) and (EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MELDADEX_SUBSCRIPTION')))
                                    BEGIN
	                                    if ((Select Count(ID) from  (SELECT ID as ID from RR_AppKey where (ID > 0)
		                                    Union
		                                    SELECT Product_ID as ID from MELDADEX_SUBSCRIPTION where (Product_ID > 0)) as A) = 0)
	                                    begin 
		                                    Drop Table RR_AppKey;
		                                    Drop Table MELDADEX_SUBSCRIPTION;
	                                    end
                                    END
                                    ELSE BEGIN
	                                    IF ((EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RR_AppKey')) and (NOT EXISTS  (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MELDADEX_SUBSCRIPTION')))
	                                    BEGIN
		                                    if ((Select Count(ID) from  (SELECT ID as ID from RR_AppKey where (ID > 0)) as A) = 0)
		                                    begin 
			                                    Drop Table RR_AppKey;
		                                    end
	                                    END
	                                    ELSE BEGIN
		                                    IF ((NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RR_AppKey')) and (EXISTS  (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MELDADEX_SUBSCRIPTION')))
		                                    BEGIN
			                                    if ((Select Count(ID) from  (SELECT Product_ID as ID from MELDADEX_SUBSCRIPTION where (Product_ID > 0)) as A) = 0)
			                                    begin 
				                                    Drop Table MELDADEX_SUBSCRIPTION;
			                                    end
		                                    END
	                                    END
                                    END", connection);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                deactretnStore = new DeactivateReturn();
                deactretnStore.status = StatusCode.Error;
                deactretnStore.message = e.Message;
            }
            return deactretnStore;
        }
    }
    /// <summary>
    /// Adds only a lazily created shared instance to its base class, and is reached through
    /// LicenseManager.License.
    /// </summary>
    public class RMHCLicense : MELDADEXLicenseSpringBase
    {
        private static RMHCLicense s_instance;

        public static RMHCLicense Instance
        {
            get
            {
                // The first read creates the instance, and every later read returns the same
                // object.
                if (s_instance == null)
                    s_instance = new RMHCLicense();

                return s_instance;
            }
        }

        public RMHCLicense()
        {
        }
    }
}
