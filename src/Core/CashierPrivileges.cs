/*
 * Packs cashier permissions into a single int. Each bool property reads one bit of Privileges
 * through BitEncoder.Get, and writes it by replacing Privileges with the result of BitEncoder.Set.
 * Privileges is the only state, so the whole set can be stored or loaded as one number, and
 * setting any property changes that number. The properties use the bit indexes 0 to 20, each index
 * once, and none uses an index above 20.
 */
using MELDADEX.APP.Common;

namespace MELDADEX.APP.Core.Shared.Models
{
    /// <summary>
    /// Cashier privileges, one bit each from bit 0, in the legacy order. The legacy role flags
    /// Manager_Rights and Administrator_Rights are not kept: roles replaced them.
    /// </summary>
    public class CashierPrivileges
    {
        /// <summary>
        /// Assigning Privileges directly replaces every flag at once. For example, if BitEncoder
        /// counts index n as the value 1 &lt;&lt; n, then 5 means Allowed_ToViewCostInformation and
        /// Allowed_ToExitPOS are true and all the others are false.
        /// </summary>
        public int Privileges { get; set; }

        /// <summary>
        /// The index passed to Get and Set is the stored position of the flag, so changing an index
        /// gives stored Privileges values a different meaning.
        /// </summary>
        public bool Allowed_ToViewCostInformation
        {
            get { return BitEncoder.Get(Privileges, 0); }
            // The setter starts from the current Privileges, so setting one flag keeps the other
            // flags as they were, provided BitEncoder.Set changes only the given bit.
            set { Privileges = BitEncoder.Set(Privileges, 0, value); }
        }

        public bool Allowed_ToReviewPrintedJournals
        {
            get { return BitEncoder.Get(Privileges, 1); }
            set { Privileges = BitEncoder.Set(Privileges, 1, value); }
        }

        public bool Allowed_ToExitPOS
        {
            get { return BitEncoder.Get(Privileges, 2); }
            set { Privileges = BitEncoder.Set(Privileges, 2, value); }
        }

        public bool Allowed_ToViewSalesGraphs
        {
            get { return BitEncoder.Get(Privileges, 3); }
            set { Privileges = BitEncoder.Set(Privileges, 3, value); }
        }

        public bool Allowed_ToGenerateXReports
        {
            get { return BitEncoder.Get(Privileges, 4); }
            set { Privileges = BitEncoder.Set(Privileges, 4, value); }
        }

        public bool Allowed_ToEditTimeClockEntries
        {
            get { return BitEncoder.Get(Privileges, 5); }
            set { Privileges = BitEncoder.Set(Privileges, 5, value); }
        }

        public bool Allowed_ToViewOthersTimeClockEntries
        {
            get { return BitEncoder.Get(Privileges, 6); }
            set { Privileges = BitEncoder.Set(Privileges, 6, value); }
        }

        public bool Allowed_ToEnterOpeningAmounts
        {
            get { return BitEncoder.Get(Privileges, 7); }
            set { Privileges = BitEncoder.Set(Privileges, 7, value); }
        }

        public bool Allowed_ToEnterClosingAmounts
        {
            get { return BitEncoder.Get(Privileges, 8); }
            set { Privileges = BitEncoder.Set(Privileges, 8, value); }
        }

        public bool Allowed_ToAccessPricing
        {
            get { return BitEncoder.Get(Privileges, 9); }
            set { Privileges = BitEncoder.Set(Privileges, 9, value); }
        }

        public bool Allowed_ToChangeTaxStatus
        {
            get { return BitEncoder.Get(Privileges, 10); }
            set { Privileges = BitEncoder.Set(Privileges, 10, value); }
        }

        public bool Allowed_ToPerformNoSales
        {
            get { return BitEncoder.Get(Privileges, 11); }
            set { Privileges = BitEncoder.Set(Privileges, 11, value); }
        }

        public bool Allowed_ToPerformDropsAndPayOuts
        {
            get { return BitEncoder.Get(Privileges, 12); }
            set { Privileges = BitEncoder.Set(Privileges, 12, value); }
        }

        public bool Allowed_ToPutTransactionsOnHold
        {
            get { return BitEncoder.Get(Privileges, 13); }
            set { Privileges = BitEncoder.Set(Privileges, 13, value); }
        }

        public bool Allowed_ToPerformCloseouts
        {
            get { return BitEncoder.Get(Privileges, 14); }
            set { Privileges = BitEncoder.Set(Privileges, 14, value); }
        }

        public bool Allowed_ToGenerateZAndZZReports
        {
            get { return BitEncoder.Get(Privileges, 15); }
            set { Privileges = BitEncoder.Set(Privileges, 15, value); }
        }

        public bool Allowed_ToDeleteEntriesFromTransactions
        {
            get { return BitEncoder.Get(Privileges, 16); }
            set { Privileges = BitEncoder.Set(Privileges, 16, value); }
        }

        public bool AllowedToViewAndEditAllCustomers
        {
            get { return BitEncoder.Get(Privileges, 17); }
            set { Privileges = BitEncoder.Set(Privileges, 17, value); }
        }

        public bool Allowed_ToPostEmptyTransactions
        {
            get { return BitEncoder.Get(Privileges, 18); }
            set { Privileges = BitEncoder.Set(Privileges, 18, value); }
        }

        public bool Allowed_ToSellToEmployeesWithDiscounts
        {
            get { return BitEncoder.Get(Privileges, 19); }
            set { Privileges = BitEncoder.Set(Privileges, 19, value); }
        }

        /// <summary>
        /// Index 20 is the highest in use, so a new flag takes index 21 rather than an index
        /// already in use, and stored values keep their meaning.
        /// </summary>
        public bool Allowed_ToAbortTransaction
        {
            get { return BitEncoder.Get(Privileges, 20); }
            set { Privileges = BitEncoder.Set(Privileges, 20, value); }
        }
    }
}
