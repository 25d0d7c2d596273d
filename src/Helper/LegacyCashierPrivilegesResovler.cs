/*
 * Converts every cashier's privilege bitmask from a legacy bit layout to the layout of
 * CashierPrivileges, once per database. RepairAllCashierPrivileges first checks for a marker row
 * in RR_AppData, then reads all Cashier rows and converts each value in parallel through
 * RepairCashierPrivileges. It bulk-loads the results into a session temp table, runs the embedded
 * create scripts, updates Cashier from the temp table and writes the marker row.
 * RepairCashierPrivileges loads a fresh instance with the old mask and copies each boolean
 * property by name onto CashierPrivileges. Every boolean property here reads or writes one bit of
 * Privileges through GetValue and SetValue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using MELDADEX.APP.Core.Shared.Models;

namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// 
    /// </summary>
    public class LegacyCashierPrivilegesResovler
    {
        #region Fields private
        /// <summary>
        /// This is the ID of the RR_AppData row that records the repair; the existence check and
        /// the final insert both use it, so the two must stay equal.
        /// </summary>
        private static readonly int LegacyPrivilegeReviserID = 1000101;
        #endregion Fields private

        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="transaction"></param>
        public void RepairAllCashierPrivileges(SqlConnection connection, SqlTransaction transaction = null)
        {
            // Returns 0 while RR_AppData does not exist yet, so a fresh database goes on to the
            // repair; any count above zero means the marker is present, and the method returns
            // without changes.
            string sql =
                string.Format(@"IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='RR_APPData')
                        SELECT count(*) FROM RR_AppData WHERE ID = {0}
                        ELSE SELECT 0", LegacyPrivilegeReviserID);

            // Every command gets the passed transaction, which may be null; when one is given, all
            // steps, marker included, commit or roll back together, so a rolled-back run is
            // repeated on the next call.
            var sqlCommand = new SqlCommand(sql, connection, transaction);
            var result = Convert.ToInt32(sqlCommand.ExecuteScalar()) > 0;

            if (result)
                return;

            // A concurrent dictionary is used because Parallel.ForEach below adds to it from
            // several threads at once.
            var legacy = new ConcurrentDictionary<int, int>();
            sqlCommand = new SqlCommand("SELECT ID AS [CashierID],[Privileges] FROM CASHIER", connection, transaction);
            var dataList = new List<Tuple<int, int>>();

            using(var reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Convert.ToInt32 throws on a DBNull Privileges value, which stops the whole
                    // repair before anything is written.
                    dataList.Add(new Tuple<int, int>(Convert.ToInt32(reader["CashierID"]), Convert.ToInt32(reader["Privileges"])));
                }
                reader.Close();
                //parallel mode
                Parallel.ForEach(dataList, (d, s) =>
                {
                    // Each call builds its own resolver instances, so the threads share only the
                    // dictionary. For a repeated CashierID, TryAdd keeps the first value added,
                    // and which one arrives first depends on thread scheduling.
                    legacy.TryAdd(d.Item1, RepairCashierPrivileges(d.Item2));
                });
            }
            // Columns must stay in the same order and types as the temp table created below,
            // because SqlBulkCopy without column mappings maps by position.
            var table = new DataTable();

            table.Columns.AddRange(new[]
            {
                new DataColumn("CashierID", typeof(Int32)),
                new DataColumn("Privileges", typeof(Int32))
            });

            foreach (var privilege in legacy)
            {
                var row = table.NewRow();
                row["CashierID"] = privilege.Key;
                row["Privileges"] = privilege.Value;

                table.Rows.Add(row);
            }
            var tableName = "#cashierPrivileges";
            
            // A # table lives only for this connection's session; dropping any earlier copy first
            // lets a connection that already ran this method start again with an empty table.
            sqlCommand = new SqlCommand(@"IF OBJECT_ID('tempdb.." + tableName + @"') IS NOT NULL
                        DROP TABLE " + tableName + @"
                        CREATE TABLE " + tableName + @" ([CashierID] Int Not Null Default(0),[Privileges] Int) ", connection, transaction);
            sqlCommand.ExecuteNonQuery();

            // The bulk copy runs on the same connection and transaction, so the temp table it
            // fills is the one created above.
            var sqlBulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, transaction);
            sqlBulkCopy.DestinationTableName = tableName;
            sqlBulkCopy.WriteToServer(table);

            // RR_AppData must exist before any privilege changes, so the marker row below can be
            // written and the conversion never runs twice.
            foreach (var script in DatabaseHelper.GetCreateTableScripts())
                using (var text = new System.IO.StreamReader(script))
                    new SqlCommand(text.ReadToEnd(), connection, transaction).ExecuteNonQuery();

            // Matches rows on Cashier.ID, so only cashiers present in the temp table are changed.
            sqlCommand = new SqlCommand("UPDATE [c] SET [c].[Privileges]=tmp.[Privileges] FROM [Cashier] [c] INNER JOIN \r\n            " +
                tableName + " [tmp] ON [c].[ID]=[tmp].[CashierID]", connection, transaction);
            sqlCommand.ExecuteNonQuery();

            //GenerateLog
            sqlCommand = new SqlCommand(
                @"INSERT INTO RR_APPDATA([ID],[Number],[Text],[Data])VALUES
                                   (@ID,@Number,@Text,@Data)", connection, transaction);
            // Writing this row with LegacyPrivilegeReviserID is what makes the check at the top
            // return early on every later call.
            sqlCommand.Parameters.AddRange(new[] {
                                        new SqlParameter("@ID", LegacyPrivilegeReviserID),
                                        new SqlParameter("@Number", 1),
                                        new SqlParameter("@Text", "Repair Privileges"),
                                        new SqlParameter("@Data", "Repair Privileges")
                                        });
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="privileges"></param>
        /// <returns></returns>
        internal int RepairCashierPrivileges(int privileges)
        {
            // A new instance per call keeps this method free of shared state, which the parallel
            // loop in RepairAllCashierPrivileges relies on.
            var resolver = new LegacyCashierPrivilegesResovler()
            {
                Privileges = privileges
            };

            var modernResolver = new CashierPrivileges();
            // Leaves out the raw mask itself, leaving the 23 boolean properties; any public
            // property added to this class is copied too if CashierPrivileges has one of the same
            // name.
            var privilegeProperties = resolver.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(s => !s.Name.Equals("Privileges", StringComparison.OrdinalIgnoreCase));

            foreach (var property in privilegeProperties)
            {
                // Names match ignoring case. A legacy flag with no counterpart is skipped, so that
                // privilege is not carried over, and renaming a property on either side drops it
                // without any error.
                var modernProperty = modernResolver.GetType().GetProperties()
                    .FirstOrDefault(a => a.Name.Equals(property.Name, StringComparison.OrdinalIgnoreCase));

                if (modernProperty == null)
                    continue;

                // Each read decodes one bit of the old mask through GetValue; each write goes
                // through the CashierPrivileges setter.
                modernProperty.SetValue(modernResolver, property.GetValue(resolver));
            }

            return modernResolver.Privileges;
        }
        #endregion Public methods

        #region Properties
        /// <summary>
        /// 
        /// </summary>
        public int Privileges { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToViewCostInformation
        {
            // Position 1 is the lowest bit, value 1. Each following property is one position
            // higher, up to position 23 for Allowed_ToAbortTransaction, value 4194304.
            get { return GetValue(1); }
            set { SetValue(1, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToReviewPrintedJournals
        {
            get { return GetValue(2); }
            set { SetValue(2, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToExitPOS
        {
            get { return GetValue(3); }
            set { SetValue(3, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToViewSalesGraphs
        {
            get { return GetValue(4); }
            set { SetValue(4, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToGenerateXReports
        {
            get { return GetValue(5); }
            set { SetValue(5, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToEditTimeClockEntries
        {
            get { return GetValue(6); }
            set { SetValue(6, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToViewOthersTimeClockEntries
        {
            get { return GetValue(7); }
            set { SetValue(7, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToEnterOpeningAmounts
        {
            get { return GetValue(8); }
            set { SetValue(8, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToEnterClosingAmounts
        {
            get { return GetValue(9); }
            set { SetValue(9, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Manager_Rights
        {
            get { return GetValue(10); }
            set { SetValue(10, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToAccessPricing
        {
            get { return GetValue(11); }
            set { SetValue(11, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToChangeTaxStatus
        {
            get { return GetValue(12); }
            set { SetValue(12, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToPerformNoSales
        {
            get { return GetValue(13); }
            set { SetValue(13, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToPerformDropsAndPayOuts
        {
            get { return GetValue(14); }
            set { SetValue(14, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToPutTransactionsOnHold
        {
            get { return GetValue(15); }
            set { SetValue(15, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToPerformCloseouts
        {
            get { return GetValue(16); }
            set { SetValue(16, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Administrator_Rights
        {
            get { return GetValue(17); }
            set { SetValue(17, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToGenerateZAndZZReports
        {
            get { return GetValue(18); }
            set { SetValue(18, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToDeleteEntriesFromTransactions
        {
            get { return GetValue(19); }
            set { SetValue(19, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool AllowedToViewAndEditAllCustomers
        {
            // This name has no underscore after Allowed, unlike its neighbours; the copy by name
            // in RepairCashierPrivileges depends on this exact spelling, ignoring case.
            get { return GetValue(20); }
            set { SetValue(20, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToPostEmptyTransactions
        {
            get { return GetValue(21); }
            set { SetValue(21, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToSellToEmployeesWithDiscounts
        {
            get { return GetValue(22); }
            set { SetValue(22, value); }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Allowed_ToAbortTransaction
        {
            get { return GetValue(23); }
            set { SetValue(23, value); }
        }

        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Returns "0" for zero, and 32 digits with a leading 1 for a negative value, so the string
        /// is never empty.
        /// </summary>
        private string ConvertToBinaryString(int value) => Convert.ToString(value, 2);

        private bool GetValue(int position)
        {
            return GetValue(position, Privileges);
        }

        /// <summary>
        /// Reads the character at the given position counted from the right. Example: privileges 6
        /// is "110"; position 2 takes Substring(1,1) = "1", which is true; position 1 gives "0",
        /// false; position 4 exceeds the length of 3, so false. Position 0 would read past the end
        /// and throw.
        /// </summary>
        private bool GetValue(int position, int privileges)
        {
            var result = false;
            var binaryString = ConvertToBinaryString(privileges);

            if (!string.IsNullOrEmpty(binaryString))
            {
                if (position > binaryString.Length)
                {
                    result = false;
                }
                else
                {
                    var resultString = binaryString.Substring(binaryString.Length - position, 1);
                    result = resultString == "1";
                }
            }
            else
                result = false;

            return result;
        }

        private void SetValue(int position, bool state)
        {
            Privileges = SetBitValue(position, state);
        }

        /// <summary>
        /// Edits one character of the binary string and parses it back. Example: Privileges 0 is
        /// "0"; setting position 3 gives index -2, so the string is padded to "000", index 0
        /// becomes '1', and "100" parses to 4.
        /// </summary>
        private int SetBitValue(int position, bool value)
        {
            var bitChunk = ConvertToBinaryString(Privileges);
            var index = bitChunk.Length - position;

            if (index < 0)
            {
                bitChunk = bitChunk.PadLeft(position, '0');
                index = bitChunk.Length - position;
            }

            var strBuilder = new StringBuilder(bitChunk);

            strBuilder[index] = value ? '1' : '0';

            // A full 32-digit string with a leading 1 parses back to a negative int, matching the
            // two's complement form produced by ConvertToBinaryString.
            return Convert.ToInt32(strBuilder.ToString(), 2);

        }
        #endregion Private Methods
    }
}
