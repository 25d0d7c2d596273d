/*
 * Builds the full catalogue of manager access rules as one flat rrAccessRule array, organized as a
 * tree of nested static classes. Each class holds a KEY token, child tokens derived from that KEY
 * through AccessTokenHelper.Create plus a short suffix, and a NAME. Its Build method starts a
 * fresh list, adds its own group rule first, then its leaf rules and the output of nested Build
 * calls. ManagerRights.Build is the root: it adds the configuration rule and appends the subtrees
 * of the top-level groups in a fixed order, which yields a depth-first listing. Tokens are
 * computed once, when each class's static fields initialize, while display names are read again on
 * every Build.
 */
using MELDADEX.APP.Resources;
using System.Collections.Generic;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// Every member shown is static, so there is no instance state. Callers reach a token as
    /// ManagerRights.Group.FIELD, or a nested path such as Reports.Standard.Sales.RPT_COMMISSION,
    /// and get the complete rule list from Build.
    /// </summary>
    public class ManagerRights
    {
        /// <summary>
        /// A public const, so its value is copied into each calling assembly at compile time. If it
        /// changes, every assembly that reads it must be rebuilt before it sees the new value.
        /// </summary>
        public const int FULL_ACCESS_ROLE = -91933321;
        /// <summary>
        /// Follows the same const rule as FULL_ACCESS_ROLE: a fixed integer, distinct from it, that
        /// is baked into callers when they compile.
        /// </summary>
        public const int VIEW_ONLY_ROLE = -19828853;

        /// <summary>
        /// A literal, not a Create result. Keeping it a string preserves the leading zero. Its rule
        /// is the first entry of the root Build output, ahead of every group.
        /// </summary>
        public static readonly string MANAGE_CONFIGURATION = "011";

        /// <summary>
        /// Returns a new array on every call. Nothing is cached, so each call creates fresh
        /// rrAccessRule objects and re-reads every NAME and AppResource label. With the groups as
        /// written it yields 213 rules: 1 + 11 + 5 + 21 + 4 + 4 + 55 + 108 + 2 + 2, in the order of
        /// the calls below. Tests that count or index the result depend on that order.
        /// </summary>
        public static rrAccessRule[] Build()
        {
            List<rrAccessRule> ret = new List<rrAccessRule>();

            ret.Add(new rrAccessRule(MANAGE_CONFIGURATION, "Manage configuration"));

            // Unqualified names here bind to the classes nested directly in ManagerRights.
            // Setup.Merchandising and Reports' inner groups are not in scope at this level, so
            // Merchandising means the top-level merchandising group.
            ret.AddRange(Merchandising.Build());
            // AddRange copies each group's finished array in one piece, so every group's rules
            // stay contiguous and follow the block of the group added before it.
            ret.AddRange(Customer.Build());
            ret.AddRange(InventoryAndPurchase.Build());
            ret.AddRange(Tools.Build());
            ret.AddRange(Journal.Build());
            // Setup contributes 55 rules through its eight sub-groups. Its group rule's key comes
            // from Setup's private constant, not from AccessTokenHelper.Create.
            ret.AddRange(Setup.Build());
            // Reports is the largest block, 108 rules. It is added after Setup and before the two
            // small privilege groups.
            ret.AddRange(Reports.Build());
            ret.AddRange(ItemsPrivileges.Build());
            ret.AddRange(LoyaltyPrivileges.Build());

            return ret.ToArray();
        }

        #region MERCHANDISING MNGR

        /// <summary>
        /// Top-level merchandising group. Its KEY comes from the single-argument Create overload
        /// fed gaMerchandise.Number, and every field below is derived from that KEY.
        /// </summary>
        public static class Merchandising
        {
            /// <summary>
            /// Declared before the fields that read it. Static field initializers run in textual
            /// order, so a child field moved above this line would be built from a null KEY.
            /// </summary>
            public static readonly string KEY = AccessTokenHelper.Create(gaMerchandise.Number); // MERCH MNGR

            // ============================================================
            // LEVEL 2: MERCH ITEM, INVOICE TABS
            // ============================================================

            // Level 2: Item menu
            public static readonly string ITEM = AccessTokenHelper.Create(KEY, "10"); // ITEM_TAB_CAPTION
            /// <summary>
            /// Suffixes "10" to "21" are all different within this class. New members need an
            /// unused suffix so that sibling tokens stay distinct.
            /// </summary>
            public static readonly string ITEM_MESSAGES = AccessTokenHelper.Create(KEY, "11");  // MERCH_ITEM_NOTES + INVOICES_COL_MSG
            public static readonly string ITEM_CREATION_WIZARD = AccessTokenHelper.Create(KEY, "12"); // MERCH_ITEM
            public static readonly string ITEM_MATRICES = AccessTokenHelper.Create(KEY, "13");  // MERCH_ITEM_MATRIX + INVOICE_LBL_MATRIX

            public static readonly string MERCH_DEPT = AccessTokenHelper.Create(KEY, "14");  // MERCH_DEPT + MENU_DISCOUNTS_DEPTDETAILS + INVOICE_LBL_DEPARTMENT + INVOICES_COL_DEPT_DISC
            public static readonly string MERCH_CATEGORY = AccessTokenHelper.Create(KEY, "15");  // MERCH_CATEGORY + MENU_DISCOUNTS_CATGDETAILS + INVOICE_LBL_CATEGORY + INVOICES_COL_CATEG_DISC
            public static readonly string MERCH_DISCOUNTS = AccessTokenHelper.Create(KEY, "16");  // MENU_DISCOUNTS

            public static readonly string MERCH_LIMITPURCH = AccessTokenHelper.Create(KEY, "17");    // MERCH_LIMITPURCH
            public static readonly string MERCH_SCHEDULES = AccessTokenHelper.Create(KEY, "18");     // MERCH_SCHEDULES
            public static readonly string MERCH_ADV_ITEM_UPDATE_WIZARD = AccessTokenHelper.Create(KEY, "19");
            public static readonly string MERCH_LBL_WIZARD = AccessTokenHelper.Create(KEY, "20");
            public static readonly string MERCH_INV_WIZ = AccessTokenHelper.Create(KEY, "21");

            /// <summary>
            /// A getter, not a stored field. The AppResource text is fetched each time Build runs
            /// rather than frozen when the class first initializes.
            /// </summary>
            public static string NAME { get => AppResource.MENU_MERCHANDISING; }

            /// <summary>
            /// Produces 11 rules: the group rule, then ten members in the order written. The last
            /// three use the three-argument constructor with true. ITEM's token is also passed as
            /// the third argument by two InventoryAndPurchase rules and one Setup.PaymentProcessing
            /// rule, so changing ITEM changes those rules too.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                // LEVEL 1 : MERCH MNGR
                ret.Add(new rrAccessRule(KEY, NAME));

                // Level 2: Item menu
                ret.Add(new rrAccessRule(ITEM, AppResource.MERCH_ITEM));
                ret.Add(new rrAccessRule(ITEM_MESSAGES, AppResource.MERCH_ITEM_MSGS));
                ret.Add(new rrAccessRule(ITEM_MATRICES, AppResource.MERCH_ITEM_MATRICES));


                ret.Add(new rrAccessRule(MERCH_DEPT, AppResource.MERCH_DEPT));
                ret.Add(new rrAccessRule(MERCH_CATEGORY, AppResource.MERCH_CATEGORY));
                ret.Add(new rrAccessRule(MERCH_DISCOUNTS, AppResource.MERCH_DISCOUNTS));
                ret.Add(new rrAccessRule(MERCH_SCHEDULES, AppResource.MERCH_SCHEDULES));
                // The three wizard rules switch to the overload that takes a bool. The
                // two-argument calls above leave that choice to rrAccessRule's other constructor.
                ret.Add(new rrAccessRule(MERCH_ADV_ITEM_UPDATE_WIZARD, AppResource.MERCH_ADV_ITEM_UPDATE_WIZARD, true));
                ret.Add(new rrAccessRule(MERCH_LBL_WIZARD, AppResource.MERCH_LBL_WIZARD, true));
                ret.Add(new rrAccessRule(MERCH_INV_WIZ, AppResource.MERCH_INV_WIZ, true));

                return ret.ToArray();
            }
        }

        #endregion

        #region CUSTOMER ACCOUNT MNGR

        // Level 1: Customer Account = 110
        // Level 2: Account, Customers, Close Billing
        // Level 2: Print Statement tab

        public static class Customer
        {
            /// <summary>
            /// Keyed from the literal 110 through Create's integer overload, not from a ga-prefixed
            /// constant like most other groups. Every Customer token depends on this literal.
            /// </summary>
            public static readonly string KEY = AccessTokenHelper.Create(110); // CUSTOMER ACCOUNT MNGR

            #region LEVEL 2

            // Account Tab, Customer Tab, Close Billing
            public static readonly string ACCOUNT = AccessTokenHelper.Create(KEY, "10");   // CUST_ACC + CUST_CUSTBAL
            public static readonly string CUSTOMERS = AccessTokenHelper.Create(KEY, "11"); // 16 permissions from Customer Tab
            public static readonly string CLOSE_BILLING = AccessTokenHelper.Create(KEY, "12"); // FIN_CLOSE_BILLING

            public static readonly string PRINT_STATEMENTS = AccessTokenHelper.Create(KEY, "13");

            #endregion

            /// <summary>
            /// A plain literal. Unlike the AppResource-backed names, this text does not change with
            /// AppResource.
            /// </summary>
            public static string NAME { get => "Customer"; }

            /// <summary>
            /// Builds five rules: the group, the account and customer tabs with literal English
            /// names, then close billing and print statements, which both pass true.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                ret.Add(new rrAccessRule(KEY, NAME));

                // Level 2 : Customer Tab
                ret.Add(new rrAccessRule(ACCOUNT, "Account"));
                ret.Add(new rrAccessRule(CUSTOMERS, "Customer"));

                ret.Add(new rrAccessRule(CLOSE_BILLING, AppResource.FIN_CLOSE_BILLING, true));

                ret.Add(new rrAccessRule(PRINT_STATEMENTS, AppResource.FRM_PRINT_STATEMENTS, true));

                return ret.ToArray();
            }
        }

    

        #endregion

        #region INVENTORY AND PURCHASING MNGR

        public static class InventoryAndPurchase
        {
            /// <summary>
            /// Derived from gaInventPurchase.Number. This is the top-level group, not
            /// Reports.InventoryAndPurchase, which hangs off Reports.KEY.
            /// </summary>
            public static readonly string KEY = AccessTokenHelper.Create(gaInventPurchase.Number);     // INVENTORY AND PURCHASE

            /// <summary>
            /// Leaf suffixes run "10" to "22" without gaps. History's key takes suffix 31, outside
            /// this range.
            /// </summary>
            public static readonly string MERCH_SUPPLIERS = AccessTokenHelper.Create(KEY, "10");   // MERCH_SUPPLIERS
            public static readonly string MERCH_SUPP_WKSH = AccessTokenHelper.Create(KEY, "11");   // MERCH_SUPP_WKSH

            public static readonly string INV_PURCHASE_ORDERS = AccessTokenHelper.Create(KEY, "12");   // INV_PURCHASE_ORDERS
            public static readonly string INV_WKSH_PURCHASE = AccessTokenHelper.Create(KEY, "13");      // INV_WKSH_PURCHASE

            public static readonly string INV_TRANSFER_INS = AccessTokenHelper.Create(KEY, "14");       // INV_TRANSFER_INS
            public static readonly string INV_TRANSFER_OUTS = AccessTokenHelper.Create(KEY, "15");      // INV_TRANSFER_OUTS

            public static readonly string INV_WKSH_INVENTORY = AccessTokenHelper.Create(KEY, "16");     // INV_WKSH_INVENTORY
            public static readonly string INV_WKSH_TRIN = AccessTokenHelper.Create(KEY, "17");          // INV_WKSH_TRIN

            public static readonly string INV_INVOICE = AccessTokenHelper.Create(KEY, "18");                  // INV_INVOICE
            public static readonly string INV_CR_NOTE = AccessTokenHelper.Create(KEY, "19");                   // INV_CR_NOTE
            public static readonly string INV_COST_ADJ = AccessTokenHelper.Create(KEY, "20");                  // INV_COST_ADJ
            public static readonly string INV_OFFLINEINVENTORY = AccessTokenHelper.Create(KEY, "21");          // INV_OFFLINEINVENTORY
            public static readonly string INV_PHYSICALINVENTORY = AccessTokenHelper.Create(KEY, "22");         // INV_PHYSICALINVENTORY

            /// <summary>
            /// The same AppResource member also names Setup.InventoryAndPurchasing, so both groups
            /// show the same label.
            /// </summary>
            public static string NAME { get => AppResource.MENU_INVENTORY_PRUCHASING; }

            /// <summary>
            /// Produces 21 rules: the group, 13 leaves, then the seven-rule History subtree
            /// appended last. Output order follows these calls, not the suffixes. For example,
            /// physical inventory (22) is added before offline inventory (21).
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                ret.Add(new rrAccessRule(KEY, NAME));

                // Reading ManagerRights.Merchandising.ITEM makes that class's static fields
                // initialize before this line uses the token. The full qualification names the
                // target explicitly.
                ret.Add(new rrAccessRule(MERCH_SUPPLIERS, AppResource.MERCH_SUPPLIERS, ManagerRights.Merchandising.ITEM));
                ret.Add(new rrAccessRule(MERCH_SUPP_WKSH, AppResource.MERCH_SUPP_WKSH, true));

                ret.Add(new rrAccessRule(INV_PURCHASE_ORDERS, AppResource.INV_PURCHASE_ORDERS, ManagerRights.Merchandising.ITEM));
                ret.Add(new rrAccessRule(INV_WKSH_PURCHASE, AppResource.INV_WKSH_PURCHASE, true));

                ret.Add(new rrAccessRule(INV_TRANSFER_INS, AppResource.INV_TRANSFER_INS));
                ret.Add(new rrAccessRule(INV_TRANSFER_OUTS, AppResource.INV_TRANSFER_OUTS));

                // The INV_WKSH_INVENTORY token is labelled with AppResource.INV_PURCHASING_TASKS.
                // Token field and label resource have different names here.
                ret.Add(new rrAccessRule(INV_WKSH_INVENTORY, AppResource.INV_PURCHASING_TASKS, true));
                ret.Add(new rrAccessRule(INV_WKSH_TRIN, AppResource.INV_WKSH_TRIN, true));

                ret.Add(new rrAccessRule(INV_INVOICE, AppResource.INV_INVOICE));
                ret.Add(new rrAccessRule(INV_CR_NOTE, AppResource.INV_CR_NOTE));
                ret.Add(new rrAccessRule(INV_COST_ADJ, AppResource.INV_COST_ADJ, true));
                ret.Add(new rrAccessRule(INV_PHYSICALINVENTORY, AppResource.INV_PHYSICALINVENTORY));
                ret.Add(new rrAccessRule(INV_OFFLINEINVENTORY, AppResource.INV_OFFLINEINVENTORY));

                // Appended after every leaf, so History's group rule and its six members form the
                // tail of this group's block.
                ret.AddRange(History.Build());

                return ret.ToArray();
            }


            /// <summary>
            /// A third level under InventoryAndPurchase. Its members reuse suffixes "10" to "15",
            /// but under History's own KEY rather than the parent's.
            /// </summary>
            public static class History
            {
                /// <summary>
                /// InventoryAndPurchase resolves to the enclosing
                /// ManagerRights.InventoryAndPurchase. The suffix is passed as the integer 31,
                /// while sibling members pass string suffixes.
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(InventoryAndPurchase.KEY, 31);

                /// <summary>
                /// These three names repeat fields of the parent class. Inside History the simple
                /// names bind to History's own tokens, so reaching the parent's tokens from here
                /// needs the InventoryAndPurchase. prefix.
                /// </summary>
                public static readonly string INV_PURCHASE_ORDERS = AccessTokenHelper.Create(KEY, "10");             // INV_PURCHASE_ORDERS 
                public static readonly string INV_TRANSFER_OUTS = AccessTokenHelper.Create(KEY, "11");               // INV_TRANSFER_OUTS
                public static readonly string INV_TRANSFER_INS = AccessTokenHelper.Create(KEY, "12");                // INV_TRANSFER_INS
                public static readonly string HIST_POSTED_RCPTS = AccessTokenHelper.Create(KEY, "13");               // HIST_POSTED_RCPTS
                public static readonly string HIST_POSTED_INVS = AccessTokenHelper.Create(KEY, "14");                // HIST_POSTED_INVS
                public static readonly string HIST_POSTED_CRNOTES = AccessTokenHelper.Create(KEY, "15");             // HIST_POSTED_CRNOTES

                public static string NAME { get => AppResource.ITEMCARD_GRB_HISTORY; }

                /// <summary>
                /// Every rule built here, the group rule included, passes true: the group and six
                /// history leaves, in field order.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME, true));

                    ret.Add(new rrAccessRule(INV_PURCHASE_ORDERS, AppResource.INV_PURCHASE_ORDERS, true));
                    ret.Add(new rrAccessRule(INV_TRANSFER_OUTS, AppResource.INV_TRANSFER_OUTS, true));
                    ret.Add(new rrAccessRule(INV_TRANSFER_INS, AppResource.INV_TRANSFER_INS, true));

                    ret.Add(new rrAccessRule(HIST_POSTED_RCPTS, AppResource.HIST_POSTED_RCPTS, true));
                    ret.Add(new rrAccessRule(HIST_POSTED_INVS, AppResource.HIST_POSTED_INVS, true));
                    ret.Add(new rrAccessRule(HIST_POSTED_CRNOTES, AppResource.HIST_POSTED_CRNOTES, true));

                    return ret.ToArray();
                }
            }
        }

        #endregion

        #region TOOLS  

        /// <summary>
        /// Tools is keyed from the literal 99 through Create's integer overload. Its three members
        /// use suffixes "10" to "12".
        /// </summary>
        public static class Tools
        {
            // ============================================================
            // LEVEL 2: BACKUP DATABASE, LABEL DESIGNER, IMPORT UTILITY - SETUP UTILITIES (3 permissions)
            // ============================================================
            public static readonly string KEY = AccessTokenHelper.Create(99);     // TOOLS

            public static readonly string BACKUP_DB = AccessTokenHelper.Create(KEY, "10");              // MENU_BACKUP_DB
            /// <summary>
            /// The field name LABLE_DESIGNER is what callers reference. Its rule takes its label
            /// from AppResource.MERCH_LBL_DESIGNER.
            /// </summary>
            public static readonly string LABLE_DESIGNER = AccessTokenHelper.Create(KEY, "11");        // MENU_LBLDESIGN_DESIGNER
            public static readonly string IMPORT_UTILITY = AccessTokenHelper.Create(KEY, "12");        // MENU_IMPORT_UTILITY

            /// <summary>
            /// A literal name, so it is the same whatever AppResource holds.
            /// </summary>
            public static string NAME { get => "Tools"; }

            /// <summary>
            /// Four rules, all passing true: the group rule, then backup, label designer and import
            /// utility.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                ret.Add(new rrAccessRule(KEY, NAME, true));

                ret.Add(new rrAccessRule(BACKUP_DB, AppResource.MENU_BACKUP_DB, true));
                ret.Add(new rrAccessRule(LABLE_DESIGNER, AppResource.MERCH_LBL_DESIGNER, true));
                ret.Add(new rrAccessRule(IMPORT_UTILITY, AppResource.MENU_IMPORT_UTILITY, true));

                return ret.ToArray();
            }
        }

        // ============================================================
        // LEVEL 1: JOURNAL MENU
        // ============================================================

        public static class Journal
        {
            /// <summary>
            /// Derived from gaJournal.Number through the single-argument Create overload, like
            /// Merchandising and LoyaltyPrivileges.
            /// </summary>
            public static readonly string KEY = AccessTokenHelper.Create(gaJournal.Number);  // Journal

            public static readonly string VIEW = AccessTokenHelper.Create(KEY, "10");                    // FRM_VIEW
            public static readonly string POST_CLOSED_BATCHES = AccessTokenHelper.Create(KEY, "11");  // MENU_POST_CLOSED_BATCHES
            public static readonly string UPDATE_BATCH_INFO = AccessTokenHelper.Create(KEY, "12");    // LBL_UPDATE_BATCH_INFO
            public static string NAME { get => "Journal"; }

            /// <summary>
            /// Four rules, each passing true: the group rule, then view, post closed batches and
            /// update batch info, in field order.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                ret.Add(new rrAccessRule(KEY, NAME, true));

                ret.Add(new rrAccessRule(VIEW, AppResource.FRM_VIEW, true));
                ret.Add(new rrAccessRule(POST_CLOSED_BATCHES, AppResource.MENU_POST_CLOSED_BATCHES, true));
                ret.Add(new rrAccessRule(UPDATE_BATCH_INFO, AppResource.LBL_UPDATE_BATCH_INFO, true));

                return ret.ToArray();
            }
        }

        #endregion

        #region ITEM LEVEL PRIVILEGES 

        /// <summary>
        /// NAME is declared before KEY here without effect. A property has no initializer, so only
        /// KEY preceding the token that reads it matters.
        /// </summary>
        public static class ItemsPrivileges
        {
            public static string NAME { get => "Items Privileges"; }

            /// <summary>
            /// The group key comes from gaItemsPrivileges.Number, and its single member takes
            /// suffix "10".
            /// </summary>
            public static readonly string KEY = AccessTokenHelper.Create(gaItemsPrivileges.Number);
            public static readonly string ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY = AccessTokenHelper.Create(KEY, "10");
            /// <summary>
            /// Two rules, both passing true: the group, then the on-hand quantity permission.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                ret.Add(new rrAccessRule(KEY, NAME, true));

                ret.Add(new rrAccessRule(ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY, AppResource.LBL_ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY, true));

                return ret.ToArray();
            }

        }


        #endregion

        #region  SETUP MANAGER

        /// <summary>
        /// Setup's group rule uses a private integer constant as its key. Its eight sub-groups
        /// derive their KEYs from gaAdmin.Key through Create instead of from that constant.
        /// </summary>
        public static class Setup
        {
            public static string NAME { get => "Setup"; }

            /// <summary>
            /// A const, so gaAdmin.Number must be a compile-time constant. Because it is private,
            /// outside code cannot read Setup.KEY the way it reads other groups' KEY strings.
            /// </summary>
            private const int KEY = gaAdmin.Number;  // Setup

            /// <summary>
            /// Produces 55 rules. Unqualified Merchandising and Customer here resolve to
            /// Setup.Merchandising and Setup.Customer, because lookup finds Setup's nested classes
            /// before ManagerRights' ones. The same calls moved outside Setup would bind to the
            /// top-level groups of the same names.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                // Converted to a string because every rrAccessRule in this file takes a string
                // key. The key is the decimal text of the constant, not a Create result.
                ret.Add(new rrAccessRule(KEY.ToString(), NAME));

                ret.AddRange(Merchandising.Build());
                ret.AddRange(PeopleAndSecurity.Build());
                ret.AddRange(InventoryAndPurchasing.Build());
                ret.AddRange(Financial.Build());
                ret.AddRange(Customer.Build());
                ret.AddRange(Hardware.Build());
                ret.AddRange(Miscellaneous.Build());
                ret.AddRange(PaymentProcessing.Build());

                return ret.ToArray();
            }

            #region MERCHANDISING

            public static class Merchandising
            {
                /// <summary>
                /// gaAdmin.Key with the integer suffix 10. Later Setup groups pass "14" to "17" as
                /// strings, so both Create overloads are used on the same parent.
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(gaAdmin.Key, 10); // Merchandising Group

                public static readonly string MERCH_REASONCODES = AccessTokenHelper.Create(KEY, "10");  // MERCH_REASONCODES
                public static readonly string ITEM_CREATION_SETTING = AccessTokenHelper.Create(KEY, "11");   // MERCH_ITEM
                public static readonly string MERCH_TARES = AccessTokenHelper.Create(KEY, "12");   // MERCH_TARES
                public static readonly string ITEM_SETTINGs = AccessTokenHelper.Create(KEY, "13");   // LBL_ITEM_SETTINGS

                public static string NAME { get => AppResource.GRP_MERCH; }

                /// <summary>
                /// Declared internal, so the catalogue reaches it through Setup.Build. Adds the
                /// group rule, then reason codes, tares and item settings.
                /// </summary>
                internal static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));

                    ret.Add(new rrAccessRule(MERCH_REASONCODES, AppResource.MERCH_REASONCODES));
                    ret.Add(new rrAccessRule(MERCH_TARES, AppResource.FRM_TARES));
                    ret.Add(new rrAccessRule(ITEM_SETTINGs, AppResource.LBL_ITEM_SETTINGS));


                    return ret.ToArray();
                }
            }

            #endregion

            #region PEOPLE AND SECURITY (7 permissions)

            public static class PeopleAndSecurity
            {
                public static string NAME { get => AppResource.MENU_GRP_PEOPLESECURITY; }

                /// <summary>
                /// Suffix 11 under gaAdmin.Key. Its members use "11" and "13" to "17", so no member
                /// takes "12".
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(gaAdmin.Key, 11); // PEOPLE AND SECURITY

                public static readonly string SALES_REPS = AccessTokenHelper.Create(KEY, "11"); // MERCH_SALESREPS
                public static readonly string TIME_CLOCK = AccessTokenHelper.Create(KEY, "13"); // MERCH_TIMECLOCK
                public static readonly string PASSWORD_POLICY = AccessTokenHelper.Create(KEY, "14"); // SUB_MNU_PASS_POLICY
                public static readonly string POS_User_Roles = AccessTokenHelper.Create(KEY, "15"); // FRM_POS_USER_ROLES
                public static readonly string Manager_User_Roles = AccessTokenHelper.Create(KEY, "16"); // FRM_MANAGER_USER_ROLES
                public static readonly string USERS = AccessTokenHelper.Create(KEY, "17"); // MNU_SEC_USER1

                /// <summary>
                /// Seven rules. USERS (suffix 17) is added right after the group rule, ahead of the
                /// lower-numbered members, because output order follows these calls.
                /// </summary>
                internal static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));

                    ret.Add(new rrAccessRule(USERS, AppResource.MNU_SEC_USER1));
                    ret.Add(new rrAccessRule(SALES_REPS, AppResource.MERCH_SALESREPS));
                    ret.Add(new rrAccessRule(TIME_CLOCK, AppResource.MERCH_TIMECLOCK));
                    ret.Add(new rrAccessRule(PASSWORD_POLICY, AppResource.SUB_MNU_PASS_POLICY));
                    ret.Add(new rrAccessRule(POS_User_Roles, AppResource.FRM_POS_USER_ROLES));
                    ret.Add(new rrAccessRule(Manager_User_Roles, AppResource.FRM_MANAGER_USER_ROLES));

                    return ret.ToArray();
                }
            }
            #endregion


            #region INVENTORY AND PURCHASING

            /// <summary>
            /// Spelled InventoryAndPurchasing, so inside Setup it does not shadow the top-level
            /// InventoryAndPurchase, and both names stay reachable without qualification.
            /// </summary>
            public static class InventoryAndPurchasing
            {
                public static string NAME { get => AppResource.MENU_INVENTORY_PRUCHASING; }

                /// <summary>
                /// Suffix 12 under gaAdmin.Key. The seven members use "10" to "16" under this KEY.
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(gaAdmin.Key, 12); // INVENTORY AND PURCHASING

                public static readonly string MERCH_SHIPMETHODS = AccessTokenHelper.Create(KEY, "10");     // MERCH_SHIPMETHODS
                public static readonly string MERCH_SHIP_CARRIERS = AccessTokenHelper.Create(KEY, "11");    // MERCH_SHIP_CARRIERS
                public static readonly string MERCH_PAY_TERM = AccessTokenHelper.Create(KEY, "12");         // MERCH_PAY_TERM
                public static readonly string MERCH_PURCHASERS = AccessTokenHelper.Create(KEY, "13");       // MERCH_PURCHASERS
                public static readonly string MERCH_CHARGES = AccessTokenHelper.Create(KEY, "14");          // MERCH_CHARGES
                public static readonly string ORDER_SETTING = AccessTokenHelper.Create(KEY, "15");          // LBL_ORDER_SETTING

                public static readonly string IMPORT_ORDERS = AccessTokenHelper.Create(KEY, "16");          // FRM_IMPORT_ORDERS

                /// <summary>
                /// Eight rules: the group, then seven members in field order. Only import orders
                /// passes true.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));

                    ret.Add(new rrAccessRule(MERCH_SHIPMETHODS, AppResource.MERCH_SHIPMETHODS));
                    ret.Add(new rrAccessRule(MERCH_SHIP_CARRIERS, AppResource.MERCH_SHIP_CARRIERS));
                    ret.Add(new rrAccessRule(MERCH_PAY_TERM, AppResource.MERCH_PAY_TERM));
                    ret.Add(new rrAccessRule(MERCH_PURCHASERS, AppResource.MERCH_PURCHASERS));
                    ret.Add(new rrAccessRule(MERCH_CHARGES, AppResource.MERCH_CHARGES));
                    ret.Add(new rrAccessRule(ORDER_SETTING, AppResource.LBL_ORDER_SETTING));
                    ret.Add(new rrAccessRule(IMPORT_ORDERS, AppResource.FRM_IMPORT_ORDERS, true));

                    return ret.ToArray();
                }
            }

            #endregion

            #region FINANCIAL

            public static class Financial
            {
                public static string NAME { get => AppResource.MENU_GRP_FINANCIAL; }

                /// <summary>
                /// Suffix 13 under gaAdmin.Key, the last Setup group passed an integer suffix.
                /// Customer through PaymentProcessing pass strings.
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(gaAdmin.Key, 13); // FINANCIAL

                public static readonly string MERCH_ITEM_TAXES = AccessTokenHelper.Create(KEY, "10");     // MERCH_ITEM_TAXES
                public static readonly string MERCH_SALES_TAXES = AccessTokenHelper.Create(KEY, "11");    // MERCH_SALES_TAXES
                public static readonly string MERCH_CURRENCIES = AccessTokenHelper.Create(KEY, "12");     // MERCH_CURRENCIES
                public static readonly string MERCH_TENDER_TYPES = AccessTokenHelper.Create(KEY, "13");   // MERCH_TENDER_TYPES

                public static readonly string CHECKS = AccessTokenHelper.Create(KEY, "14");              // MENU_CHECK
                public static readonly string ASSIGN_GL_ACCOUNT = AccessTokenHelper.Create(KEY, "15");   // MENU_SET_GL_ACCOUNT


                /// <summary>
                /// Five rules: the group rule, then item taxes, sales taxes, currencies and tender
                /// types.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));
                    ret.Add(new rrAccessRule(MERCH_ITEM_TAXES, AppResource.MERCH_ITEM_TAXES));
                    ret.Add(new rrAccessRule(MERCH_SALES_TAXES, AppResource.MERCH_SALES_TAXES));
                    ret.Add(new rrAccessRule(MERCH_CURRENCIES, AppResource.MERCH_CURRENCIES));
                    ret.Add(new rrAccessRule(MERCH_TENDER_TYPES, AppResource.MERCH_TENDER_TYPES));

                    return ret.ToArray();
                }
            }
            #endregion

            #region Customer

            /// <summary>
            /// The Setup customer group. The two classes nested inside it read its KEY when they
            /// initialize, so their tokens sit under this KEY and not under
            /// ManagerRights.Customer.KEY.
            /// </summary>
            public static class Customer
            {
                public static string NAME { get => AppResource.MENU_GRP_CUSTOMER; }

                /// <summary>
                /// A plain static field, not readonly. Child tokens capture the value it has when
                /// their own class initializes and do not follow later assignments.
                /// </summary>
                public static string KEY = AccessTokenHelper.Create(gaAdmin.Key, "14"); // CUSTOMER

                /// <summary>
                /// Suffix "11" under this group's KEY. AccountReceivable takes "10" and
                /// CustomerPolicy takes "19".
                /// </summary>
                public static readonly string CUSTOMER_POLICY = AccessTokenHelper.Create(KEY, "11");    // SUB_MNU_CUSTOMER_POLICY

                /// <summary>
                /// Thirteen rules. The AccountReceivable subtree sits between the group rule and
                /// CUSTOMER_POLICY, so the policy leaf follows the whole receivables block in the
                /// output.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));

                    ret.AddRange(AccountReceivable.Build());
                    ret.Add(new rrAccessRule(CUSTOMER_POLICY, AppResource.MENU_CUSTOMER_POLICY));

                    return ret.ToArray();
                }


                #region Level 4

                // Level 4: Setup Module > Customer > ==> ACCOUNTS RECEIVABLE

                public static class AccountReceivable
                {
                    /// <summary>
                    /// Customer here binds to the enclosing Setup.Customer, so this key is
                    /// Setup.Customer.KEY with suffix "10". That value is read when this class
                    /// initializes.
                    /// </summary>
                    public static string KEY = AccessTokenHelper.Create(Customer.KEY, "10");    // ACCOUNTS RECEIVABLE

                    /// <summary>
                    /// Suffixes "10" to "19" restart under this class's own KEY. They repeat digits
                    /// used by other groups, and only the differing parent KEY sets them apart.
                    /// </summary>
                    public static readonly string ACCOUNT_GROUPS = AccessTokenHelper.Create(KEY, "10");     // SUB_MNU_ACC_GROUPS
                    public static readonly string ACCOUNT_MANAGERS = AccessTokenHelper.Create(KEY, "11");    // SUB_MNU_ACC_MANAGERS
                    public static readonly string FINANCE_CHARGES = AccessTokenHelper.Create(KEY, "12");     // SUB_MNU_FIN_CHARGES
                    public static readonly string PAYMENT_TERMS = AccessTokenHelper.Create(KEY, "13");     // MERCH_PAY_TERM
                    public static readonly string REASON_CODES = AccessTokenHelper.Create(KEY, "14");     // MERCH_REASONCODES
                    public static readonly string STATEMENT_TYPES = AccessTokenHelper.Create(KEY, "15");     // SUB_MNU_STAT_TYPES
                    public static readonly string NUMBER_SERIES = AccessTokenHelper.Create(KEY, "16");     // COL_NUMBER_SERIES
                    public static readonly string IMPORT_RMS_CUSTOMER_WIZARD = AccessTokenHelper.Create(KEY, "17");     // SUB_MNU_IMPORT_RMS_CUST
                    public static readonly string ACCOUNTING_DEFAULTS = AccessTokenHelper.Create(KEY, "18");     // MENU_ACC_DEFAULTS
                    public static readonly string EMAIL_MESSAGE = AccessTokenHelper.Create(KEY, "19");     // MNU_EMAIL_MESSAGE

                    public static string NAME { get => AppResource.MENU_ACC_RECEIVABLES; }

                    /// <summary>
                    /// Eleven rules: the group, then ten members in field order. Only the import
                    /// wizard passes true.
                    /// </summary>
                    internal static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(ACCOUNT_GROUPS, AppResource.SUB_MNU_ACC_GROUPS));
                        ret.Add(new rrAccessRule(ACCOUNT_MANAGERS, AppResource.SUB_MNU_ACC_MANAGERS));
                        ret.Add(new rrAccessRule(FINANCE_CHARGES, AppResource.SUB_MNU_FIN_CHARGES));
                        ret.Add(new rrAccessRule(PAYMENT_TERMS, AppResource.MERCH_PAY_TERM));
                        ret.Add(new rrAccessRule(REASON_CODES, AppResource.MERCH_REASONCODES));
                        ret.Add(new rrAccessRule(STATEMENT_TYPES, AppResource.SUB_MNU_STAT_TYPES));
                        ret.Add(new rrAccessRule(NUMBER_SERIES, AppResource.COL_NUMBER_SERIES));
                        ret.Add(new rrAccessRule(IMPORT_RMS_CUSTOMER_WIZARD, AppResource.SUB_MNU_IMPORT_RMS_CUST, true));
                        ret.Add(new rrAccessRule(ACCOUNTING_DEFAULTS, AppResource.MENU_ACC_DEFAULTS));
                        ret.Add(new rrAccessRule(EMAIL_MESSAGE, AppResource.MNU_EMAIL_MESSAGE));
                       
                        return ret.ToArray();
                    }
                }
                #endregion

                #region Level 4  Customer Policy (1 permissions)

                // Level 4: Customer > Customer Policy
                public static class CustomerPolicy
                {
                    /// <summary>
                    /// Suffix "19" under Setup.Customer.KEY. This is a different token from
                    /// CUSTOMER_POLICY, which uses "11" under the same parent.
                    /// </summary>
                    public static string KEY = AccessTokenHelper.Create(Customer.KEY, "19");    // Customer Policies

                    public static string NAME { get => AppResource.MENU_CUSTOMER_POLICY; }

                    /// <summary>
                    /// Returns a one-element array holding only this group's rule.
                    /// </summary>
                    internal static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        return ret.ToArray();
                    }
                }
                #endregion
            }

            #endregion

            #region HARDWARE

            public static class Hardware
            {
                public static string NAME { get => AppResource.MENU_GRP_HARDWARE; }

                /// <summary>
                /// A plain static field with suffix "15". Its members read it as they initialize,
                /// using suffixes "10" to "18".
                /// </summary>
                public static string KEY = AccessTokenHelper.Create(gaAdmin.Key, "15"); // HARDWARE

                public static readonly string REGISTERS = AccessTokenHelper.Create(KEY, "10"); // SUB_MNU_REGISTER_LIST
                public static readonly string POLE_DISP_MESSAGES = AccessTokenHelper.Create(KEY, "11"); // SUB_MNU_POLE_DISPLAY_MSG
                public static readonly string NET_DISP_CHANNELS = AccessTokenHelper.Create(KEY, "12"); // SUB_MNU_NET_DISPLAY_CHANNELS
                public static readonly string RECEIPT_FORMATS = AccessTokenHelper.Create(KEY, "13"); // SUB_MNU_RECEIPT_FORMAT
                public static readonly string POS_PROFILE = AccessTokenHelper.Create(KEY, "14"); // LBL_PORFILES_SETTING
                public static readonly string CUSTOM_POS_BUTTON = AccessTokenHelper.Create(KEY, "15"); // LBL_TITLE_CUSTOM_POS_BUTTON
                public static readonly string PANELS = AccessTokenHelper.Create(KEY, "16");
                public static readonly string LAYOUT = AccessTokenHelper.Create(KEY, "17"); // POS_APP_TITLE

                public static readonly string POSTASKPAD = AccessTokenHelper.Create(KEY, "18"); // COL_POST_TASKPAD

                /// <summary>
                /// Eight rules: the group rule followed by seven members, in field order.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));
                    ret.Add(new rrAccessRule(REGISTERS, AppResource.SUB_MNU_REGISTER_LIST));
                    ret.Add(new rrAccessRule(POLE_DISP_MESSAGES, AppResource.SUB_MNU_POLE_DISPLAY_MSG));
                    ret.Add(new rrAccessRule(NET_DISP_CHANNELS, AppResource.SUB_MNU_NET_DISPLAY_CHANNELS));
                    ret.Add(new rrAccessRule(RECEIPT_FORMATS, AppResource.SUB_MNU_RECEIPT_FORMAT));
                    ret.Add(new rrAccessRule(POS_PROFILE, AppResource.LBL_PORFILES_SETTING));
                    ret.Add(new rrAccessRule(CUSTOM_POS_BUTTON, AppResource.LBL_TITLE_CUSTOM_POS_BUTTON));
                    ret.Add(new rrAccessRule(POSTASKPAD, AppResource.COL_POST_TASKPAD));

                    return ret.ToArray();
                }
            }
            #endregion


            #region MISCALLEANIOS (4 permissions)

            public static class Miscellaneous
            {
                public static string NAME { get => AppResource.MENU_GRP_MISCELLANEOUS; }

                /// <summary>
                /// Suffix "16" under gaAdmin.Key. The four members start at "11" rather than "10".
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(gaAdmin.Key, "16"); // Miscallenoiuis
                public static readonly string CUSTOM_FIELDS = AccessTokenHelper.Create(KEY, "11");   // FRM_CUSTOMFIELD
                public static readonly string PRINTER_SETTINGS = AccessTokenHelper.Create(KEY, "12");   // FRM_PRINTERSETTINGS
                public static readonly string ITEM_PROPERTIES = AccessTokenHelper.Create(KEY, "13");   // FRM_ITEMPROPERTIES
                public static readonly string RANDOM_WEIGHT_EAN13 = AccessTokenHelper.Create(KEY, "14");   // MENU_RANDOM_WEIGHT_EAN13

                /// <summary>
                /// Five rules: the group, then custom fields, printer settings, item properties and
                /// random-weight EAN-13, in field order.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));
                    ret.Add(new rrAccessRule(CUSTOM_FIELDS, AppResource.FRM_CUSTOMFIELD));
                    ret.Add(new rrAccessRule(PRINTER_SETTINGS, AppResource.FRM_PRINTERSETTINGS));
                    ret.Add(new rrAccessRule(ITEM_PROPERTIES, AppResource.FRM_ITEMPROPERTIES));
                    ret.Add(new rrAccessRule(RANDOM_WEIGHT_EAN13, AppResource.MENU_RANDOM_WEIGHT_EAN13));

                    return ret.ToArray();
                }
            }

            #endregion

            #region PAYMENT PROCESSING(3 permissions)

            public static class PaymentProcessing
            {
                public static string NAME { get => AppResource.MENU_GRP_PAYMENTPROCESSING; }

                /// <summary>
                /// Suffix "17" under gaAdmin.Key, the highest sub-group suffix in Setup. The three
                /// members use "10" to "12".
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(gaAdmin.Key, "17"); // PAYMENT PROCESSING

                public static readonly string PAYMENT_PROFILE = AccessTokenHelper.Create(KEY, "10"); // PAYMENTPROFILE
                public static readonly string DEVICE_PROFILE = AccessTokenHelper.Create(KEY, "11"); // FRM_DEVICE_PROFILE
                public static readonly string FUNCTIONALITY_PROFILE = AccessTokenHelper.Create(KEY, "12");  // FRM_FUNCTIONALITY_PROFILE



                /// <summary>
                /// Four rules, the last passing ManagerRights.Merchandising.ITEM's token as third
                /// argument. Full qualification is required there, because plain Merchandising
                /// inside Setup binds to Setup.Merchandising, which has no ITEM field.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));

                    ret.Add(new rrAccessRule(PAYMENT_PROFILE, AppResource.PAYMENTPROFILE));
                    ret.Add(new rrAccessRule(DEVICE_PROFILE, AppResource.FRM_DEVICE_PROFILE));
                    ret.Add(new rrAccessRule(FUNCTIONALITY_PROFILE, AppResource.FRM_FUNCTIONALITY_PROFILE, ManagerRights.Merchandising.ITEM));

                    return ret.ToArray();
                }
            }
            #endregion

        }




        #endregion

        #region REPORTS MANAGER

        // ============================================================
        // LEVEL 2: REPORTS MENU
        // ============================================================
        public static class Reports
        {
            /// <summary>
            /// A literal string, not a Create result. Every report token below is derived from it,
            /// directly or through the nested group KEYs.
            /// </summary>
            public static readonly string KEY = "971";
            /// <summary>
            /// These three are plain static fields with integer suffixes 30 to 32, above the 10 to
            /// 12 used by the Standard, InventoryAndPurchase and AccountsReceivable group keys.
            /// </summary>
            public static string ACTIVE_REPORTS = AccessTokenHelper.Create(KEY, 30); // ACTIVE_REPORTS
            public static string QUERIES_REPORTS = AccessTokenHelper.Create(KEY, 31); // QUERIES_REPORTS
            public static string SHARP_SHOOTER_REPORTS = AccessTokenHelper.Create(KEY, 32); // SHARP_SHOOTER_REPORTS
            public static string NAME { get => "Reports"; }

            /// <summary>
            /// Adds the Reports rule and three report-engine entries, and every one passes true, then
            /// the Standard, InventoryAndPurchase and AccountsReceivable groups.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                ret.Add(new rrAccessRule(KEY, NAME, true));

                // Output order is Sharp Shooter, Active, Queries, which is not the order the
                // fields are declared in.
                ret.Add(new rrAccessRule(SHARP_SHOOTER_REPORTS, "Sharp Shooter Reports", true));
                ret.Add(new rrAccessRule(ACTIVE_REPORTS, "Active Reports", true));
                ret.Add(new rrAccessRule(QUERIES_REPORTS, "Queries Reports", true));

                // Standard, InventoryAndPurchase and AccountsReceivable resolve to Reports' own
                // nested classes. InventoryAndPurchase here is not the top-level
                // ManagerRights.InventoryAndPurchase.
                ret.AddRange(Standard.Build());
                ret.AddRange(InventoryAndPurchase.Build());
                ret.AddRange(AccountsReceivable.Build());

                return ret.ToArray();
            }

            public static class Standard
            {
                /// <summary>
                /// Reports is the enclosing class, so this is Reports.KEY with suffix 10. The six
                /// sub-groups then take 10 to 15 under this KEY.
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(Reports.KEY, 10); // STANDARD
                /// <summary>
                /// Suffixes 201 and 202 sit well clear of the 10 to 15 used by the six sub-group
                /// keys under the same parent.
                /// </summary>
                public static readonly string MEMORIZED = AccessTokenHelper.Create(KEY, 201); // GRP_MEMORISED           
                public static readonly string CUSTOM_REPORTS = AccessTokenHelper.Create(KEY, 202); // GRP_CUSTOM 
                public static string NAME { get => AppResource.MNU_STANDARD; }

                /// <summary>
                /// Seventy rules. The six sub-group subtrees come first, then memorized and custom
                /// reports, both passing true. Customer and Miscellaneous here bind to Standard's
                /// nested classes, not to ManagerRights.Customer or Setup.Miscellaneous.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));

                    ret.AddRange(Customer.Build());
                    ret.AddRange(Sales.Build());
                    ret.AddRange(Items.Build());
                    ret.AddRange(Quotes_Orders.Build());
                    ret.AddRange(Layaway.Build());
                    ret.AddRange(Miscellaneous.Build());

                    ret.Add(new rrAccessRule(MEMORIZED, AppResource.REPORT_GRP_MEMORISED, true));
                    ret.Add(new rrAccessRule(CUSTOM_REPORTS, AppResource.REPORT_GRP_CUSTOM, true));

                    return ret.ToArray();
                }

                #region CUSTOMER REPORTS

                public static class Customer
                {
                    /// <summary>
                    /// Standard is the enclosing Reports.Standard, so this is its KEY with suffix
                    /// 10.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(Standard.KEY, 10); // CUSTOMER

                    public static readonly string CUSTOMER_LIST = AccessTokenHelper.Create(KEY, 10); //RPT_CUST_LIST 4 a report

                    public static string NAME { get => AppResource.MENU_CUSTOMER; } // CUSTOMER

                    /// <summary>
                    /// Two rules: the group, then the customer list with a literal English label.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(CUSTOMER_LIST, "Customer List"));

                        return ret.ToArray();
                    }
                }

                #endregion

                #region SALES  --- 17 Total

                public static class Sales
                {
                    /// <summary>
                    /// Suffix 11 under Standard.KEY. Under this KEY, 10 and 11 go to the two
                    /// sub-groups and 12 to 19 to the eight leaves.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(Standard.KEY, 11); // SALES

                    // 18 and 19 stay clear of 10 and 11, which SummarySales and TOPPerformers take.
                    public static readonly string RPT_SUMMARY_TAX = AccessTokenHelper.Create(KEY, 18);
                    public static readonly string RPT_DETAILED_SALES = AccessTokenHelper.Create(KEY, 19);
                    /// <summary>
                    /// With 18 and 19 above, suffixes 12 to 17 complete a gap-free 12 to 19 for the
                    /// eight leaf reports.
                    /// </summary>
                    public static readonly string RPT_DETAILED_TAX = AccessTokenHelper.Create(KEY, 12);
                    public static readonly string RPT_SALES_TAX_ANAY = AccessTokenHelper.Create(KEY, 13);
                    public static readonly string RPT_REGIONAL_SALES = AccessTokenHelper.Create(KEY, 14);
                    public static readonly string RPT_DEPT_COST_SALES = AccessTokenHelper.Create(KEY, 15);
                    public static readonly string RPT_DEPT_COST_SALES_TAXINC = AccessTokenHelper.Create(KEY, 16);
                    public static readonly string RPT_COMMISSION = AccessTokenHelper.Create(KEY, 17);


                    public static string NAME { get => AppResource.RECEIPTFORMAT_LBL_SALES; } // SALES

                    /// <summary>
                    /// Twenty-four rules. Both sub-group subtrees come before the eight leaves. The
                    /// leaves are added as 18, 19, then 12 to 17, because output order follows
                    /// these calls, not the suffixes.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.AddRange(SummarySales.Build());
                        ret.AddRange(TOPPerformers.Build());

                        ret.Add(new rrAccessRule(RPT_SUMMARY_TAX, AppResource.RPT_SUMMARY_TAX));
                        ret.Add(new rrAccessRule(RPT_DETAILED_SALES, AppResource.RPT_DETAILED_SALES));
                        ret.Add(new rrAccessRule(RPT_DETAILED_TAX, AppResource.RPT_DETAILED_TAX));
                        ret.Add(new rrAccessRule(RPT_SALES_TAX_ANAY, AppResource.RPT_SALES_TAX_ANAY));
                        ret.Add(new rrAccessRule(RPT_REGIONAL_SALES, AppResource.RPT_REGIONAL_SALES));
                        ret.Add(new rrAccessRule(RPT_DEPT_COST_SALES, AppResource.RPT_DEPT_COST_SALES));
                        ret.Add(new rrAccessRule(RPT_DEPT_COST_SALES_TAXINC, AppResource.RPT_DEPT_COST_SALES_TAXINC));
                        ret.Add(new rrAccessRule(RPT_COMMISSION, AppResource.RPT_COMMISSION));

                        return ret.ToArray();
                    }

                    public static class SummarySales
                    {
                        /// <summary>
                        /// Sales is the enclosing Standard.Sales, so this is Sales.KEY with suffix
                        /// 10, the value the leaves avoid.
                        /// </summary>
                        public static readonly string KEY = AccessTokenHelper.Create(Sales.KEY, 10); // SUMMARY SALES

                        public static readonly string RPT_DAILY_SALES_BY_SALES_REP_Daily = AccessTokenHelper.Create(KEY, "10");
                        public static readonly string RPT_DAILY_SALES_BY_CASHIER = AccessTokenHelper.Create(KEY, "11");
                        public static readonly string RPT_DAILY_SALES_BY_SUPP = AccessTokenHelper.Create(KEY, "12");
                        public static readonly string RPT_DAILY_SALES_BY_REG = AccessTokenHelper.Create(KEY, "13");
                        public static readonly string RPT_DAILY_SALES_BY_CATS = AccessTokenHelper.Create(KEY, "14");
                        public static readonly string RPT_DAILY_SALES_BY_DEPT = AccessTokenHelper.Create(KEY, "15");


                        public static string NAME { get => AppResource.RPT_SUMMARY_SALES; }

                        /// <summary>
                        /// Seven rules. The first leaf's token field ends in _Daily, but its label
                        /// comes from AppResource.RPT_DAILY_SALES_BY_SALES_REP.
                        /// </summary>
                        public static rrAccessRule[] Build()
                        {
                            List<rrAccessRule> ret = new List<rrAccessRule>();

                            ret.Add(new rrAccessRule(KEY, NAME));

                            ret.Add(new rrAccessRule(RPT_DAILY_SALES_BY_SALES_REP_Daily, AppResource.RPT_DAILY_SALES_BY_SALES_REP));
                            ret.Add(new rrAccessRule(RPT_DAILY_SALES_BY_CASHIER, AppResource.RPT_DAILY_SALES_BY_CASHIER));
                            ret.Add(new rrAccessRule(RPT_DAILY_SALES_BY_SUPP, AppResource.RPT_DAILY_SALES_BY_SUPP));
                            ret.Add(new rrAccessRule(RPT_DAILY_SALES_BY_REG, AppResource.RPT_DAILY_SALES_BY_REG));
                            ret.Add(new rrAccessRule(RPT_DAILY_SALES_BY_CATS, AppResource.RPT_DAILY_SALES_BY_CATS));
                            ret.Add(new rrAccessRule(RPT_DAILY_SALES_BY_DEPT, AppResource.RPT_DAILY_SALES_BY_DEPT));

                            return ret.ToArray();
                        }
                    }

                    public static class TOPPerformers
                    {
                        /// <summary>
                        /// Suffix 11 under Sales.KEY. Its seven leaves use integer suffixes 10 to
                        /// 16.
                        /// </summary>
                        public static readonly string KEY = AccessTokenHelper.Create(Sales.KEY, 11); // TOP PERFORMERS

                        public static readonly string TOP_Sales_Reps = AccessTokenHelper.Create(KEY, 10);
                        public static readonly string TOP_Customers = AccessTokenHelper.Create(KEY, 11);
                        public static readonly string TOP_Cashiers = AccessTokenHelper.Create(KEY, 12);
                        public static readonly string TOP_Suppliers = AccessTokenHelper.Create(KEY, 13);
                        public static readonly string TOP_Items = AccessTokenHelper.Create(KEY, 14);
                        public static readonly string TOP_Departments = AccessTokenHelper.Create(KEY, 15);
                        public static readonly string TOP_Categories = AccessTokenHelper.Create(KEY, 16);

                        public static string NAME { get => AppResource.RPT_TOP_PERFORMERS; }

                        /// <summary>
                        /// Eight rules. The seven leaf labels are English literals, so unlike most
                        /// report names they do not come from AppResource.
                        /// </summary>
                        public static rrAccessRule[] Build()
                        {
                            List<rrAccessRule> ret = new List<rrAccessRule>();

                            ret.Add(new rrAccessRule(KEY, NAME));

                            ret.Add(new rrAccessRule(TOP_Sales_Reps, "Top Sales Reps"));
                            ret.Add(new rrAccessRule(TOP_Customers, "Top Customers"));
                            ret.Add(new rrAccessRule(TOP_Cashiers, "Top Cashiers"));
                            ret.Add(new rrAccessRule(TOP_Suppliers, "Top Suppliers"));
                            ret.Add(new rrAccessRule(TOP_Items, "Top Items"));
                            ret.Add(new rrAccessRule(TOP_Departments, "Top Departments"));
                            ret.Add(new rrAccessRule(TOP_Categories, "Top Categories"));

                            return ret.ToArray();
                        }
                    }
                }

                #endregion

                #region ITEMS --- 11 Total

                public static class Items
                {
                    /// <summary>
                    /// Suffix 12 under Standard.KEY. The eleven reports use 10 to 20 in declaration
                    /// order.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(Standard.KEY, 12); // ITEM

                    public static readonly string RPT_ITEM_LIST = AccessTokenHelper.Create(KEY, 10); // Item List
                    public static readonly string RPT_PRICE_LIST = AccessTokenHelper.Create(KEY, 11);
                    public static readonly string RPT_QTY_LIST = AccessTokenHelper.Create(KEY, 12);
                    public static readonly string RPT_VALUE_LIST = AccessTokenHelper.Create(KEY, 13);
                    public static readonly string RPT_ALIAS_LIST = AccessTokenHelper.Create(KEY, 14);
                    public static readonly string RPT_SUPP_LIST = AccessTokenHelper.Create(KEY, 15);
                    public static readonly string RPT_SUBS_LIST = AccessTokenHelper.Create(KEY, 16);
                    public static readonly string RPT_ITEM_MOVEMENT = AccessTokenHelper.Create(KEY, 17);
                    public static readonly string RPT_ITEM_MOVEMENT_HIS = AccessTokenHelper.Create(KEY, 18);
                    public static readonly string RPT_SERIAL_ITEM_LIST = AccessTokenHelper.Create(KEY, 19);
                    public static readonly string RPT_OFF_INV_LIST = AccessTokenHelper.Create(KEY, 20);


                    public static string NAME { get => AppResource.INVOICES_TAB_CAPTION2; } // ITEM

                    /// <summary>
                    /// Twelve rules: the group, labelled with AppResource.INVOICES_TAB_CAPTION2,
                    /// then eleven reports in field order.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(RPT_ITEM_LIST, AppResource.RPT_ITEM_LIST));
                        ret.Add(new rrAccessRule(RPT_PRICE_LIST, AppResource.RPT_PRICE_LIST));
                        ret.Add(new rrAccessRule(RPT_QTY_LIST, AppResource.RPT_QTY_LIST));
                        ret.Add(new rrAccessRule(RPT_VALUE_LIST, AppResource.RPT_VALUE_LIST));
                        ret.Add(new rrAccessRule(RPT_ALIAS_LIST, AppResource.RPT_ALIAS_LIST));
                        ret.Add(new rrAccessRule(RPT_SUPP_LIST, AppResource.RPT_SUPP_LIST));
                        ret.Add(new rrAccessRule(RPT_SUBS_LIST, AppResource.RPT_SUBS_LIST));
                        ret.Add(new rrAccessRule(RPT_ITEM_MOVEMENT, AppResource.RPT_ITEM_MOVEMENT));
                        ret.Add(new rrAccessRule(RPT_ITEM_MOVEMENT_HIS, AppResource.RPT_ITEM_MOVEMENT_HIS));
                        ret.Add(new rrAccessRule(RPT_SERIAL_ITEM_LIST, AppResource.RPT_SERIAL_ITEM_LIST));
                        ret.Add(new rrAccessRule(RPT_OFF_INV_LIST, AppResource.RPT_OFF_INV_LIST));
 
                        return ret.ToArray();
                    }
                }

                #endregion

                #region QUOTES ANDORDERS ---- 9 Total

                public static class Quotes_Orders
                {
                    /// <summary>
                    /// Suffix 13 under Standard.KEY. The nine reports use 10 to 18.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(Standard.KEY, 13); // QUOTES_ORDERS

                    public static readonly string RPT_BACKORDER_SUMMARY = AccessTokenHelper.Create(KEY, 10);  // RPT_BACKORDER_SUMMARY 
                    public static readonly string RPT_BACKORD_DETAILED = AccessTokenHelper.Create(KEY, 11);    // RPT_BACKORD_DETAILED 
                    public static readonly string RPT_QUOTES_SUMMARY = AccessTokenHelper.Create(KEY, 12);      // RPT_QUOTES_SUMMARY 
                    public static readonly string RPT_QUOTES_DETAILED = AccessTokenHelper.Create(KEY, 13);     // RPT_QUOTES_DETAILED 
                    public static readonly string RPT_PURCHASE_ORDERS = AccessTokenHelper.Create(KEY, 14);     // RPT_PURCHASE_ORDERS 
                    public static readonly string RPT_INV_TRANS_IN = AccessTokenHelper.Create(KEY, 15);         // RPT_INV_TRANS_IN 
                    public static readonly string RPT_INV_TRANS_OUT = AccessTokenHelper.Create(KEY, 16);        // RPT_INV_TRANS_OUT 
                    public static readonly string RPT_WORK_ORD_SUMMARY = AccessTokenHelper.Create(KEY, 17);    // RPT_WORK_ORD_SUMMARY 
                    public static readonly string RPT_WORK_ORD_DETAILED = AccessTokenHelper.Create(KEY, 18);   // RPT_WORK_ORD_DETAILED 

                    public static string NAME { get => AppResource.REPORT_GRP_QUOTES_ORDERS; } // QUOTES_ORDERS

                    /// <summary>
                    /// Ten rules: the group, then nine reports, in suffix order.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(RPT_BACKORDER_SUMMARY, AppResource.RPT_BACKORDER_SUMMARY));
                        ret.Add(new rrAccessRule(RPT_BACKORD_DETAILED, AppResource.RPT_BACKORD_DETAILED));
                        ret.Add(new rrAccessRule(RPT_QUOTES_SUMMARY, AppResource.RPT_QUOTES_SUMMARY));
                        ret.Add(new rrAccessRule(RPT_QUOTES_DETAILED, AppResource.RPT_QUOTES_DETAILED));
                        ret.Add(new rrAccessRule(RPT_PURCHASE_ORDERS, AppResource.RPT_PURCHASE_ORDERS));
                        ret.Add(new rrAccessRule(RPT_INV_TRANS_IN, AppResource.RPT_INV_TRANS_IN));
                        ret.Add(new rrAccessRule(RPT_INV_TRANS_OUT, AppResource.RPT_INV_TRANS_OUT));
                        ret.Add(new rrAccessRule(RPT_WORK_ORD_SUMMARY, AppResource.RPT_WORK_ORD_SUMMARY));
                        ret.Add(new rrAccessRule(RPT_WORK_ORD_DETAILED, AppResource.RPT_WORK_ORD_DETAILED));

                        return ret.ToArray();
                    }
                }

                #endregion

                #region LAYAWAY --- 4 Total

                public static class Layaway
                {
                    /// <summary>
                    /// Suffix 14 under Standard.KEY, with two reports at 10 and 11.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(Standard.KEY, 14); // LAYAWAY

                    public static readonly string RPT_LAYAWAY_SUMMARY = AccessTokenHelper.Create(KEY, 10);  //RPT_LAYAWAY_SUMMARY Layaway Summary
                    public static readonly string RPT_LAYAWAY_DETAILED = AccessTokenHelper.Create(KEY, 11); //RPT_LAYAWAY_DETAILED Layaway Detailed

                    public static string NAME { get => AppResource.RECEIPTFORMAT_LBL_LAYAWAY; } // LAYAWAY

                    /// <summary>
                    /// Three rules: the group, then the summary and detailed layaway reports.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(RPT_LAYAWAY_SUMMARY, AppResource.RPT_LAYAWAY_SUMMARY));
                        ret.Add(new rrAccessRule(RPT_LAYAWAY_DETAILED, AppResource.RPT_LAYAWAY_DETAILED));

                        return ret.ToArray();
                    }
                }

                #endregion

                #region MISCELLANEOUS

                public static class Miscellaneous
                {
                    /// <summary>
                    /// Suffix 15 under Standard.KEY, the last of Standard's sub-groups. The fifteen
                    /// reports run 10 to 24 in declaration order.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(Standard.KEY, 15); // MISCELLANEOUS

                    public static readonly string RPT_BATCH_LIST = AccessTokenHelper.Create(KEY, 10);  //RPT_BATCH_LIST
                    public static readonly string RPT_TENDER_SUMMARY = AccessTokenHelper.Create(KEY, 11); //RPT_TENDER_SUMMARY
                    public static readonly string RPT_CASHIER_LOG = AccessTokenHelper.Create(KEY, 12); //RPT_CASHIER_LOG
                    public static readonly string RPT_VOUCHERS_SUMMARY = AccessTokenHelper.Create(KEY, 13); //RPT_VOUCHERS_SUMMARY
                    public static readonly string RPT_VOUCHER_DETAILED = AccessTokenHelper.Create(KEY, 14);    //RPT_VOUCHER_DETAILED
                    public static readonly string RPT_PENDING_SHIPMENT = AccessTokenHelper.Create(KEY, 15);  // RPT_PENDING_SHIPMENT
                    public static readonly string RPT_SHIPMENT_LOG = AccessTokenHelper.Create(KEY, 16);  //RPT_SHIPMENT_LOG
                    public static readonly string RPT_INTERNET_ORDER_LOG = AccessTokenHelper.Create(KEY, 17); //RPT_INTERNET_ORDER_LOG
                    public static readonly string RPT_BASKET_ANALYSIS = AccessTokenHelper.Create(KEY, 18); //RPT_BASKET_ANALYSIS
                    public static readonly string RPT_DEAD_ITEM_LIST = AccessTokenHelper.Create(KEY, 19); //RPT_DEAD_ITEM_LIST
                    public static readonly string RPT_DETAILED_SLES_BY_TENDER = AccessTokenHelper.Create(KEY, 20); //RPT_DETAILED_SLES_BY_TENDER
                    public static readonly string RPT_ITEM_PROFIT_MARGIN = AccessTokenHelper.Create(KEY, 21); //RPT_ITEM_PROFIT_MARGIN
                    public static readonly string RPT_MATRIX_SALES_REPORT = AccessTokenHelper.Create(KEY, 22); //RPT_MATRIX_SALES_REPORT
                    public static readonly string RPT_MATRIX_SALES_SUMMARY = AccessTokenHelper.Create(KEY, 23); //RPT_MATRIX_SALES_SUMMARY
                    public static readonly string RPT_MATRIX_AVAILA_REPORT = AccessTokenHelper.Create(KEY, 24); //RPT_MATRIX_AVAILA_REPORT

                    public static string NAME { get => AppResource.MENU_GRP_MISCELLANEOUS; }

                    /// <summary>
                    /// Sixteen rules: the group, then fifteen reports in suffix order.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));
                        ret.Add(new rrAccessRule(RPT_BATCH_LIST, AppResource.RPT_BATCH_LIST));
                        ret.Add(new rrAccessRule(RPT_TENDER_SUMMARY, AppResource.RPT_TENDER_SUMMARY));
                        ret.Add(new rrAccessRule(RPT_CASHIER_LOG, AppResource.RPT_CASHIER_LOG));
                        ret.Add(new rrAccessRule(RPT_VOUCHERS_SUMMARY, AppResource.RPT_VOUCHERS_SUMMARY));
                        ret.Add(new rrAccessRule(RPT_VOUCHER_DETAILED, AppResource.RPT_VOUCHER_DETAILED));
                        ret.Add(new rrAccessRule(RPT_PENDING_SHIPMENT, AppResource.RPT_PENDING_SHIPMENT));
                        ret.Add(new rrAccessRule(RPT_SHIPMENT_LOG, AppResource.RPT_SHIPMENT_LOG));
                        ret.Add(new rrAccessRule(RPT_INTERNET_ORDER_LOG, AppResource.RPT_INTERNET_ORDER_LOG));
                        ret.Add(new rrAccessRule(RPT_BASKET_ANALYSIS, AppResource.RPT_BASKET_ANALYSIS));
                        ret.Add(new rrAccessRule(RPT_DEAD_ITEM_LIST, AppResource.RPT_DEAD_ITEM_LIST));
                        ret.Add(new rrAccessRule(RPT_DETAILED_SLES_BY_TENDER, AppResource.RPT_DETAILED_SLES_BY_TENDER));
                        ret.Add(new rrAccessRule(RPT_ITEM_PROFIT_MARGIN, AppResource.RPT_ITEM_PROFIT_MARGIN));
                        ret.Add(new rrAccessRule(RPT_MATRIX_SALES_REPORT, AppResource.RPT_MATRIX_SALES_REPORT));
                        ret.Add(new rrAccessRule(RPT_MATRIX_SALES_SUMMARY, AppResource.RPT_MATRIX_SALES_SUMMARY));
                        ret.Add(new rrAccessRule(RPT_MATRIX_AVAILA_REPORT, AppResource.RPT_MATRIX_AVAILA_REPORT));

                        return ret.ToArray();
                    }

                    #endregion
                }
            }

            #region INVENTORY/PURCHASE

            public static class InventoryAndPurchase
            {
                /// <summary>
                /// Reports.KEY with suffix 11. This is unrelated to the top-level
                /// InventoryAndPurchase group, whose KEY comes from gaInventPurchase.Number.
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(Reports.KEY, 11); // Inventory And Purchase

                public static string NAME { get => "Inventory/Purchase"; }

                /// <summary>
                /// Twenty-six rules. Orders, TransferIn, TransferOut, Item and Configuration
                /// resolve to the classes nested here, appended in that order after the group rule.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));
                    ret.AddRange(Orders.Build());
                    ret.AddRange(TransferIn.Build());
                    ret.AddRange(TransferOut.Build());
                    ret.AddRange(Item.Build());
                    ret.AddRange(Configuration.Build());
                    return ret.ToArray();
                }


                #region ORDERS ---- 9 Total

                public static class Orders
                {
                    /// <summary>
                    /// InventoryAndPurchase.KEY here is Reports.InventoryAndPurchase.KEY, because
                    /// lookup finds the enclosing class before the top-level group of the same
                    /// name.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(InventoryAndPurchase.KEY, 10); // ORDERS

                    public static readonly string RPT_INVPURCH_ORD_ITEMCARD_TAB_PURCHASE = AccessTokenHelper.Create(KEY, 10);  // RPT_INVPURCH_ORD_ITEMCARD_TAB_PURCHASE 
                    public static readonly string RPT_INVPURCH_ORD_PURCHASE_DETAIL = AccessTokenHelper.Create(KEY, 11);         // RPT_INVPURCH_ORD_PURCHASE_DETAIL 
                    public static readonly string RPT_INVPURCH_ORD_OVERDUE = AccessTokenHelper.Create(KEY, 12);                  // RPT_INVPURCH_ORD_OVERDUE 
                    public static readonly string RPT_INVPURCH_ORD_RECEIPT_ENQ = AccessTokenHelper.Create(KEY, 13);              // RPT_INVPURCH_ORD_RECEIPT_ENQ 
                    public static readonly string RPT_INVPURCH_ORD_RECEIPT = AccessTokenHelper.Create(KEY, 14);                  // RPT_INVPURCH_ORD_RECEIPT 
                    /// <summary>
                    /// Suffix 18 although declared between 14 and 15. Where a field sits in the
                    /// source does not affect its token, only the suffix does.
                    /// </summary>
                    public static readonly string RPT_INVPURCH_ORD_RECEIPT_DETAIL = AccessTokenHelper.Create(KEY, 18);           // RPT_INVPURCH_ORD_RECEIPT_DETAIL 
                    public static readonly string RPT_INVPURCH_ORD_TIME_ANALYSIS = AccessTokenHelper.Create(KEY, 15);            // RPT_INVPURCH_ORD_TIME_ANALYSIS 
                    public static readonly string RPT_INVPURCH_ORD_COST_ANALYSIS = AccessTokenHelper.Create(KEY, 16);            // RPT_INVPURCH_ORD_COST_ANALYSIS 
                    public static readonly string RPT_INVPURCH_ORD_QTY_ANALYSIS = AccessTokenHelper.Create(KEY, 17);             // RPT_INVPURCH_ORD_QTY_ANALYSIS 

                    public static string NAME { get => AppResource.LBL_ORDERS; } // ORDERS

                    /// <summary>
                    /// Ten rules added in field order, so the receipt-detail rule (18) lands
                    /// between suffixes 14 and 15 in the output. Labels come from ITEMCARD_ and
                    /// LBL_ resources rather than resources matching the RPT_ field names.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_ITEMCARD_TAB_PURCHASE, AppResource.ITEMCARD_TAB_PURCHASE));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_PURCHASE_DETAIL, AppResource.LBL_PURCHASE_DETAIL));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_OVERDUE, AppResource.LBL_OVERDUE));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_RECEIPT_ENQ, AppResource.LBL_RECEIPT_ENQ));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_RECEIPT, AppResource.LBL_RECEIPT));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_RECEIPT_DETAIL, AppResource.LBL_RECEIPT_DETAIL));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_TIME_ANALYSIS, AppResource.LBL_TIME_ANALYSIS));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_COST_ANALYSIS, AppResource.LBL_COST_ANALYSIS));
                        ret.Add(new rrAccessRule(RPT_INVPURCH_ORD_QTY_ANALYSIS, AppResource.LBL_QTY_ANALYSIS));

                        return ret.ToArray();
                    }
                }

                #endregion

                #region TRANSFER IN ---- 2 Total

                public static class TransferIn
                {
                    /// <summary>
                    /// Suffix 11 under the Reports inventory key, with two leaves at 10 and 11.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(InventoryAndPurchase.KEY, 11); // INVOICES_COL_TRANSFERIN

                    public static readonly string TRANSFER_IN = AccessTokenHelper.Create(KEY, 10);  // LBL_TRANSFER_IN 
                    public static readonly string TRANSFER_DETAILS = AccessTokenHelper.Create(KEY, 11); // LBL_TRANSFER_DETAIL 

                    public static string NAME { get => AppResource.LBL_TRANSFER_IN; } // LBL_TRANSFER_IN

                    /// <summary>
                    /// Three rules: the group rule and both leaves take their labels from
                    /// LBL_TRANSFER_ resources.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(TRANSFER_IN, AppResource.LBL_TRANSFER_IN));
                        ret.Add(new rrAccessRule(TRANSFER_DETAILS, AppResource.LBL_TRANSFER_DETAILS));

                        return ret.ToArray();
                    }
                }

                #endregion

                #region TRANSFER OUT ---- 2 Total

                public static class TransferOut
                {
                    /// <summary>
                    /// Suffix 12 under the Reports inventory key. The leaf fields share names with
                    /// AppResource members.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(InventoryAndPurchase.KEY, 12); // LBL_TRANSFER_OUT

                    public static readonly string LBL_TRANSFER_OUT = AccessTokenHelper.Create(KEY, 10);   // LBL_TRANSFER_OUT 
                    public static readonly string LBL_TRANSFER_OUT_DETAILS = AccessTokenHelper.Create(KEY, 11); // LBL_TRANSFER_OUT_DETAILS 

                    public static string NAME { get => AppResource.LBL_TRANSFER_OUT; } // LBL_TRANSFER_OUT

                    /// <summary>
                    /// Three rules. Unqualified LBL_TRANSFER_OUT here means this class's token
                    /// field, so each label is reached through the AppResource. prefix.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(LBL_TRANSFER_OUT, AppResource.LBL_TRANSFER_OUT));
                        ret.Add(new rrAccessRule(LBL_TRANSFER_OUT_DETAILS, AppResource.LBL_TRANSFER_OUT_DETAILS));

                        return ret.ToArray();
                    }
                }

                #endregion

                #region ITEM

                public static class Item
                {
                    /// <summary>
                    /// Suffix 13 under the Reports inventory key. Its single leaf takes suffix 10.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(InventoryAndPurchase.KEY, 13); // MERCH_ITEM

                    public static readonly string LBL_INV_PURCHASE_ORDERS = AccessTokenHelper.Create(KEY, 10); // LBL_INV_PURCHASE_ORDERS 

                    public static string NAME { get => AppResource.MERCH_ITEM; } // MERCH_ITEM

                    /// <summary>
                    /// Two rules, and both labels come from AppResource members: MERCH_ITEM for the
                    /// group and LBL_INV_PURCHASE_ORDERS for the leaf.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(LBL_INV_PURCHASE_ORDERS, AppResource.LBL_INV_PURCHASE_ORDERS));

                        return ret.ToArray();
                    }
                }

                #endregion

                #region CONFIGURATION ---- 6 Total

                public static class Configuration
                {
                    /// <summary>
                    /// Suffix 14 under the Reports inventory key, the last of its five sub-groups.
                    /// </summary>
                    public static readonly string KEY = AccessTokenHelper.Create(InventoryAndPurchase.KEY, 14); // LBL_CONFIGURATION

                    public static readonly string MERCH_ITEM = AccessTokenHelper.Create(KEY, 10);            // MERCH_ITEM  
                    public static readonly string INVOICES_TAB_CAPTION3 = AccessTokenHelper.Create(KEY, 11);  // INVOICES_TAB_CAPTION3  
                    /// <summary>
                    /// These are different tokens from the top-level
                    /// InventoryAndPurchase.MERCH_SUPPLIERS and
                    /// Setup.InventoryAndPurchasing.MERCH_PURCHASERS, since each is derived from a
                    /// different parent KEY.
                    /// </summary>
                    public static readonly string MERCH_SUPPLIERS = AccessTokenHelper.Create(KEY, 12); 
                    public static readonly string COL_PAYTERMSID = AccessTokenHelper.Create(KEY, 13);
                    public static readonly string LBL_SHIP_METHOD = AccessTokenHelper.Create(KEY, 14);   
                    public static readonly string MERCH_PURCHASERS = AccessTokenHelper.Create(KEY, 15);  

                    public static string NAME { get => AppResource.TOOL_CONFIGURATION; } // LBL_CONFIGURATION

                    /// <summary>
                    /// Seven rules: the group, labelled with TOOL_CONFIGURATION, then six leaves in
                    /// field order, each labelled from the AppResource member whose name matches
                    /// the field.
                    /// </summary>
                    public static rrAccessRule[] Build()
                    {
                        List<rrAccessRule> ret = new List<rrAccessRule>();

                        ret.Add(new rrAccessRule(KEY, NAME));

                        ret.Add(new rrAccessRule(MERCH_ITEM, AppResource.MERCH_ITEM));
                        ret.Add(new rrAccessRule(INVOICES_TAB_CAPTION3, AppResource.INVOICES_TAB_CAPTION3));
                        ret.Add(new rrAccessRule(MERCH_SUPPLIERS, AppResource.MERCH_SUPPLIERS));
                        ret.Add(new rrAccessRule(COL_PAYTERMSID, AppResource.COL_PAYTERMSID));
                        ret.Add(new rrAccessRule(LBL_SHIP_METHOD, AppResource.LBL_SHIP_METHOD));
                        ret.Add(new rrAccessRule(MERCH_PURCHASERS, AppResource.MERCH_PURCHASERS));

                        return ret.ToArray();
                    }
                }

                #endregion
            }

            #endregion

            #region ACCOUNTS RECEIVABLE

            public static class AccountsReceivable
            {
                public static string NAME { get => "Accounts Receivable"; }

                /// <summary>
                /// Reports.KEY with suffix 12, the third report group. The seven reports use 10 to
                /// 16.
                /// </summary>
                public static readonly string KEY = AccessTokenHelper.Create(Reports.KEY, 12); // ACCOUNTS RECEIVABLE

                public static readonly string AR_REPORT_ACC_LIST = AccessTokenHelper.Create(KEY, 10);  // AR_REPORT_ACC_LIST
                public static readonly string AR_REPORT_ACC_RECEV_DETAILED = AccessTokenHelper.Create(KEY, 11);  // AR_REPORT_ACC_RECEV_DETAILED
                public static readonly string AR_REPORT_ACC_RECEV_SUMMARY = AccessTokenHelper.Create(KEY, 12);  // AR_REPORT_ACC_RECEV_SUMMARY
                public static readonly string AR_REPORT_ACC_BAL = AccessTokenHelper.Create(KEY, 13); // AR_REPORT_ACC_BAL
                public static readonly string AR_ACC_AGING = AccessTokenHelper.Create(KEY, 14);            // AR_ACC_AGING
                public static readonly string AR_ACC_STATEMENT = AccessTokenHelper.Create(KEY, 15);        // AR_ACC_STATEMENT
                public static readonly string AR_PAYMENT_ON_ACC = AccessTokenHelper.Create(KEY, 16);       // AR_PAYMENT_ON_ACC

                /// <summary>
                /// Eight rules: the group with a literal English name, then seven reports in suffix
                /// order.
                /// </summary>
                public static rrAccessRule[] Build()
                {
                    List<rrAccessRule> ret = new List<rrAccessRule>();

                    ret.Add(new rrAccessRule(KEY, NAME));

                    ret.Add(new rrAccessRule(AR_REPORT_ACC_LIST, AppResource.AR_REPORT_ACC_LIST));
                    ret.Add(new rrAccessRule(AR_REPORT_ACC_RECEV_DETAILED, AppResource.AR_REPORT_ACC_RECEV_DETAILED));
                    ret.Add(new rrAccessRule(AR_REPORT_ACC_RECEV_SUMMARY, AppResource.AR_REPORT_ACC_RECEV_SUMMARY));
                    ret.Add(new rrAccessRule(AR_REPORT_ACC_BAL, AppResource.AR_REPORT_ACC_BAL));
                    ret.Add(new rrAccessRule(AR_ACC_AGING, AppResource.AR_ACC_AGING));
                    ret.Add(new rrAccessRule(AR_ACC_STATEMENT, AppResource.AR_ACC_STATEMENT));
                    ret.Add(new rrAccessRule(AR_PAYMENT_ON_ACC, AppResource.AR_PAYMENT_ON_ACC));

                    return ret.ToArray();
                }
            }

            #endregion
        }

        #endregion

        #region LOYALTY PRIVILEGES

        public static class LoyaltyPrivileges
        {
            /// <summary>
            /// Derived from gaLoyaltyPrivileges.Number through the single-argument Create overload.
            /// </summary>
            public static readonly string KEY = AccessTokenHelper.Create(gaLoyaltyPrivileges.Number);   // LOYALTY PRIVILEGES

            public static readonly string ALLOWED_TO_ACCESS_THE_LOYALTY_PROGRAM = AccessTokenHelper.Create(KEY, "10"); 

            public static string NAME { get => "Loyalty Privileges"; }

            /// <summary>
            /// Two rules, both passing true. These are the last rules in the root Build output.
            /// </summary>
            public static rrAccessRule[] Build()
            {
                List<rrAccessRule> ret = new List<rrAccessRule>();

                ret.Add(new rrAccessRule(KEY, NAME, true));
                ret.Add(new rrAccessRule(ALLOWED_TO_ACCESS_THE_LOYALTY_PROGRAM, AppResource.LBL_ALLOWED_TO_ACCESS_THE_LOYALTY_PROGRAM, true));

                return ret.ToArray();
            }

        }
        #endregion
    }
}
