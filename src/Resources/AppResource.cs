/*
 * Gives fixed English captions and messages as read-only static properties, whose getters each
 * return a string literal with no resource lookup, culture or fallback. The text is therefore the
 * same whatever culture is set, unlike ResAppData, which passes ResAppText.Culture to its lookup.
 * Keys are listed in ordinal order of their names and so grouped by prefix; a new key goes where
 * its name sorts. Some texts appear under more than one key, and each key is a separate literal,
 * so changing one caption leaves the others as they are.
 */
namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// The application's English captions and messages.
    /// </summary>
    public static class AppResource
    {
        /// <summary>
        /// Every text here has no trailing full stop, unlike the two MSG_ texts further down.
        /// </summary>
        public static string AR_ACC_AGING { get { return "Account Aging"; } }
        public static string AR_ACC_STATEMENT { get { return "Account Statement"; } }
        public static string AR_PAYMENT_ON_ACC { get { return "Payment on Account"; } }
        public static string AR_REPORT_ACC_BAL { get { return "Account Balances"; } }
        public static string AR_REPORT_ACC_LIST { get { return "Account List"; } }
        public static string AR_REPORT_ACC_RECEV_DETAILED { get { return "Accounts Receivable Detailed"; } }
        public static string AR_REPORT_ACC_RECEV_SUMMARY { get { return "Accounts Receivable Summary"; } }
        /// <summary>
        /// COL_PAYTERMSID returns the same text as MERCH_PAY_TERM, and the two are edited
        /// separately.
        /// </summary>
        public static string COL_NUMBER_SERIES { get { return "Number Series"; } }
        public static string COL_PAYTERMSID { get { return "Payment Terms"; } }
        public static string COL_POST_TASKPAD { get { return "Post Taskpad"; } }
        public static string FIN_CLOSE_BILLING { get { return "Close Billing"; } }
        public static string FRM_CUSTOMFIELD { get { return "Custom Fields"; } }
        public static string FRM_DEVICE_PROFILE { get { return "Device Profiles"; } }
        public static string FRM_FUNCTIONALITY_PROFILE { get { return "Functionality Profiles"; } }
        public static string FRM_IMPORT_ORDERS { get { return "Import Orders"; } }
        public static string FRM_ITEMPROPERTIES { get { return "Item Properties"; } }
        public static string FRM_MANAGER_USER_ROLES { get { return "Manager User Roles"; } }
        public static string FRM_POS_USER_ROLES { get { return "POS User Roles"; } }
        /// <summary>
        /// FRM_PRINTERSETTINGS sorts before FRM_PRINT_STATEMENTS because in ordinal order the
        /// letter E comes before the underscore. The same rule puts LBL_ORDERS before
        /// LBL_ORDER_SETTING and MERCH_SALESREPS before MERCH_SALES_TAXES.
        /// </summary>
        public static string FRM_PRINTERSETTINGS { get { return "Printer Settings"; } }
        public static string FRM_PRINT_STATEMENTS { get { return "Print Statements"; } }
        public static string FRM_TARES { get { return "Tares"; } }
        public static string FRM_VIEW { get { return "View"; } }
        /// <summary>
        /// GRP_MERCH and MENU_MERCHANDISING return the same text.
        /// </summary>
        public static string GRP_MERCH { get { return "Merchandising"; } }
        public static string HIST_POSTED_CRNOTES { get { return "Posted Credit Notes"; } }
        public static string HIST_POSTED_INVS { get { return "Posted Invoices"; } }
        public static string HIST_POSTED_RCPTS { get { return "Posted Receipts"; } }
        /// <summary>
        /// INVOICES_TAB_CAPTION2 and INV_CR_NOTE both return "Credit Notes". The INVOICES_TAB_ keys
        /// sort ahead of the INV_ keys because O comes before the underscore.
        /// </summary>
        public static string INVOICES_TAB_CAPTION2 { get { return "Credit Notes"; } }
        public static string INVOICES_TAB_CAPTION3 { get { return "Receipts"; } }
        public static string INV_COST_ADJ { get { return "Cost Adjustments"; } }
        public static string INV_CR_NOTE { get { return "Credit Notes"; } }
        public static string INV_INVOICE { get { return "Invoices"; } }
        public static string INV_OFFLINEINVENTORY { get { return "Offline Inventory"; } }
        public static string INV_PHYSICALINVENTORY { get { return "Physical Inventory"; } }
        /// <summary>
        /// Three keys return "Purchase Orders": this one, LBL_INV_PURCHASE_ORDERS and
        /// RPT_PURCHASE_ORDERS.
        /// </summary>
        public static string INV_PURCHASE_ORDERS { get { return "Purchase Orders"; } }
        public static string INV_PURCHASING_TASKS { get { return "Purchasing Tasks"; } }
        public static string INV_TRANSFER_INS { get { return "Transfer Ins"; } }
        public static string INV_TRANSFER_OUTS { get { return "Transfer Outs"; } }
        public static string INV_WKSH_PURCHASE { get { return "Purchase Worksheet"; } }
        public static string INV_WKSH_TRIN { get { return "Transfer In Worksheet"; } }
        public static string ITEMCARD_GRB_HISTORY { get { return "History"; } }
        public static string ITEMCARD_TAB_PURCHASE { get { return "Purchase"; } }
        /// <summary>
        /// The first two LBL_ texts are in sentence case, unlike the title-case captions around
        /// them. LBL_ALLOWED_TO_ACCESS_THE_LOYALTY_PROGRAM sorts before
        /// LBL_ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY because E comes before the underscore.
        /// </summary>
        public static string LBL_ALLOWED_TO_ACCESS_THE_LOYALTY_PROGRAM { get { return "Allowed to access the loyalty program"; } }
        public static string LBL_ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY { get { return "Allow to change item on-hand quantity"; } }
        public static string LBL_COST_ANALYSIS { get { return "Cost Analysis"; } }
        public static string LBL_INV_PURCHASE_ORDERS { get { return "Purchase Orders"; } }
        public static string LBL_ITEM_SETTINGS { get { return "Item Settings"; } }
        public static string LBL_ORDERS { get { return "Orders"; } }
        public static string LBL_ORDER_SETTING { get { return "Order Settings"; } }
        public static string LBL_OVERDUE { get { return "Overdue"; } }
        public static string LBL_PORFILES_SETTING { get { return "Profile Settings"; } }
        public static string LBL_PURCHASE_DETAIL { get { return "Purchase Details"; } }
        public static string LBL_QTY_ANALYSIS { get { return "Quantity Analysis"; } }
        /// <summary>
        /// LBL_RECEIPT returns the singular "Receipt", while INVOICES_TAB_CAPTION3 returns the
        /// plural "Receipts".
        /// </summary>
        public static string LBL_RECEIPT { get { return "Receipt"; } }
        public static string LBL_RECEIPT_DETAIL { get { return "Receipt Details"; } }
        public static string LBL_RECEIPT_ENQ { get { return "Receipt Enquiry"; } }
        public static string LBL_SHIP_METHOD { get { return "Shipping Method"; } }
        public static string LBL_TIME_ANALYSIS { get { return "Time Analysis"; } }
        public static string LBL_TITLE_CUSTOM_POS_BUTTON { get { return "Custom POS Buttons"; } }
        public static string LBL_TRANSFER_DETAILS { get { return "Transfer Details"; } }
        public static string LBL_TRANSFER_IN { get { return "Transfer In"; } }
        public static string LBL_TRANSFER_OUT { get { return "Transfer Out"; } }
        public static string LBL_TRANSFER_OUT_DETAILS { get { return "Transfer Out Details"; } }
        public static string LBL_UPDATE_BATCH_INFO { get { return "Update Batch Information"; } }
        public static string MENU_ACC_DEFAULTS { get { return "Account Defaults"; } }
        public static string MENU_ACC_RECEIVABLES { get { return "Accounts Receivable"; } }
        public static string MENU_BACKUP_DB { get { return "Backup Database"; } }
        /// <summary>
        /// MENU_CUSTOMER and MENU_GRP_CUSTOMER return the same text. The MENU_GRP_ keys sort
        /// between MENU_CUSTOMER_POLICY and MENU_IMPORT_UTILITY.
        /// </summary>
        public static string MENU_CUSTOMER { get { return "Customer"; } }
        public static string MENU_CUSTOMER_POLICY { get { return "Customer Policy"; } }
        public static string MENU_GRP_CUSTOMER { get { return "Customer"; } }
        public static string MENU_GRP_FINANCIAL { get { return "Financial"; } }
        public static string MENU_GRP_HARDWARE { get { return "Hardware"; } }
        public static string MENU_GRP_MISCELLANEOUS { get { return "Miscellaneous"; } }
        public static string MENU_GRP_PAYMENTPROCESSING { get { return "Payment Processing"; } }
        public static string MENU_GRP_PEOPLESECURITY { get { return "People and Security"; } }
        public static string MENU_IMPORT_UTILITY { get { return "Import Utility"; } }
        public static string MENU_INVENTORY_PRUCHASING { get { return "Inventory and Purchasing"; } }
        public static string MENU_MERCHANDISING { get { return "Merchandising"; } }
        public static string MENU_POST_CLOSED_BATCHES { get { return "Post Closed Batches"; } }
        /// <summary>
        /// The text keeps the hyphen in EAN-13, which the key name leaves out.
        /// </summary>
        public static string MENU_RANDOM_WEIGHT_EAN13 { get { return "Random Weight EAN-13"; } }
        public static string MERCH_ADV_ITEM_UPDATE_WIZARD { get { return "Advanced Item Update Wizard"; } }
        public static string MERCH_CATEGORY { get { return "Categories"; } }
        public static string MERCH_CHARGES { get { return "Charges"; } }
        public static string MERCH_CURRENCIES { get { return "Currencies"; } }
        public static string MERCH_DEPT { get { return "Departments"; } }
        public static string MERCH_DISCOUNTS { get { return "Discounts"; } }
        public static string MERCH_INV_WIZ { get { return "Inventory Wizard"; } }
        /// <summary>
        /// MERCH_ITEM precedes MERCH_ITEM_MATRICES, MERCH_ITEM_MSGS and MERCH_ITEM_TAXES, since a
        /// name that is a prefix of another name sorts first.
        /// </summary>
        public static string MERCH_ITEM { get { return "Items"; } }
        public static string MERCH_ITEM_MATRICES { get { return "Item Matrices"; } }
        public static string MERCH_ITEM_MSGS { get { return "Item Messages"; } }
        public static string MERCH_ITEM_TAXES { get { return "Item Taxes"; } }
        public static string MERCH_LBL_DESIGNER { get { return "Label Designer"; } }
        public static string MERCH_LBL_WIZARD { get { return "Label Wizard"; } }
        /// <summary>
        /// The text matches COL_PAYTERMSID.
        /// </summary>
        public static string MERCH_PAY_TERM { get { return "Payment Terms"; } }
        public static string MERCH_PURCHASERS { get { return "Purchasers"; } }
        public static string MERCH_REASONCODES { get { return "Reason Codes"; } }
        public static string MERCH_SALESREPS { get { return "Sales Representatives"; } }
        public static string MERCH_SALES_TAXES { get { return "Sales Taxes"; } }
        public static string MERCH_SCHEDULES { get { return "Schedules"; } }
        public static string MERCH_SHIPMETHODS { get { return "Shipping Methods"; } }
        public static string MERCH_SHIP_CARRIERS { get { return "Shipping Carriers"; } }
        public static string MERCH_SUPPLIERS { get { return "Suppliers"; } }
        public static string MERCH_SUPP_WKSH { get { return "Supplier Worksheet"; } }
        public static string MERCH_TENDER_TYPES { get { return "Tender Types"; } }
        public static string MERCH_TIMECLOCK { get { return "Time Clock"; } }
        /// <summary>
        /// The MNU_ prefix is separate from MENU_ and sorts after the MERCH_ keys in ordinal order.
        /// </summary>
        public static string MNU_EMAIL_MESSAGE { get { return "E-Mail Messages"; } }
        public static string MNU_SEC_USER1 { get { return "Users"; } }
        public static string MNU_STANDARD { get { return "Standard"; } }
        /// <summary>
        /// The two MSG_ texts are complete sentences ending in a full stop, so they can be shown as
        /// a message as they stand. They take no placeholders, unlike the ResSysText messages.
        /// </summary>
        public static string MSG_TRIAL_PERIOD_EXPIRED { get { return "The trial period has expired."; } }
        public static string MSG_VALIDEMAIL { get { return "Please enter a valid e-mail address."; } }
        public static string PAYMENTPROFILE { get { return "Payment Profiles"; } }
        public static string RECEIPTFORMAT_LBL_LAYAWAY { get { return "Layaway"; } }
        public static string RECEIPTFORMAT_LBL_SALES { get { return "Sales"; } }
        public static string REPORT_GRP_CUSTOM { get { return "Custom"; } }
        public static string REPORT_GRP_MEMORISED { get { return "Memorised"; } }
        public static string REPORT_GRP_QUOTES_ORDERS { get { return "Quotes and Orders"; } }
        public static string RPT_ALIAS_LIST { get { return "Alias List"; } }
        public static string RPT_BACKORDER_SUMMARY { get { return "Back Order Summary"; } }
        /// <summary>
        /// Within RPT_ the full key decides the order, so RPT_BACKORDER_SUMMARY comes before
        /// RPT_BACKORD_DETAILED and RPT_VOUCHERS_SUMMARY comes before RPT_VOUCHER_DETAILED.
        /// </summary>
        public static string RPT_BACKORD_DETAILED { get { return "Back Order Detailed"; } }
        public static string RPT_BASKET_ANALYSIS { get { return "Basket Analysis"; } }
        public static string RPT_BATCH_LIST { get { return "Batch List"; } }
        public static string RPT_CASHIER_LOG { get { return "Cashier Log"; } }
        public static string RPT_COMMISSION { get { return "Commission"; } }
        /// <summary>
        /// Each RPT_DAILY_SALES_BY_ text is "Daily Sales by" followed by the grouping named in the
        /// key.
        /// </summary>
        public static string RPT_DAILY_SALES_BY_CASHIER { get { return "Daily Sales by Cashier"; } }
        public static string RPT_DAILY_SALES_BY_CATS { get { return "Daily Sales by Category"; } }
        public static string RPT_DAILY_SALES_BY_DEPT { get { return "Daily Sales by Department"; } }
        public static string RPT_DAILY_SALES_BY_REG { get { return "Daily Sales by Register"; } }
        public static string RPT_DAILY_SALES_BY_SALES_REP { get { return "Daily Sales by Sales Rep"; } }
        public static string RPT_DAILY_SALES_BY_SUPP { get { return "Daily Sales by Supplier"; } }
        public static string RPT_DEAD_ITEM_LIST { get { return "Dead Item List"; } }
        public static string RPT_DEPT_COST_SALES { get { return "Department Cost of Sales"; } }
        /// <summary>
        /// This text is that of RPT_DEPT_COST_SALES with "(Tax Included)" added. The two are
        /// separate literals, so an edit to one is not carried to the other.
        /// </summary>
        public static string RPT_DEPT_COST_SALES_TAXINC { get { return "Department Cost of Sales (Tax Included)"; } }
        public static string RPT_DETAILED_SALES { get { return "Detailed Sales"; } }
        public static string RPT_DETAILED_SLES_BY_TENDER { get { return "Detailed Sales by Tender"; } }
        public static string RPT_DETAILED_TAX { get { return "Detailed Tax"; } }
        public static string RPT_INTERNET_ORDER_LOG { get { return "Internet Order Log"; } }
        public static string RPT_INV_TRANS_IN { get { return "Inventory Transfer In"; } }
        public static string RPT_INV_TRANS_OUT { get { return "Inventory Transfer Out"; } }
        public static string RPT_ITEM_LIST { get { return "Item List"; } }
        public static string RPT_ITEM_MOVEMENT { get { return "Item Movement"; } }
        public static string RPT_ITEM_MOVEMENT_HIS { get { return "Item Movement History"; } }
        public static string RPT_ITEM_PROFIT_MARGIN { get { return "Item Profit Margin"; } }
        public static string RPT_LAYAWAY_DETAILED { get { return "Layaway Detailed"; } }
        public static string RPT_LAYAWAY_SUMMARY { get { return "Layaway Summary"; } }
        public static string RPT_MATRIX_AVAILA_REPORT { get { return "Matrix Availability"; } }
        public static string RPT_MATRIX_SALES_REPORT { get { return "Matrix Sales"; } }
        public static string RPT_MATRIX_SALES_SUMMARY { get { return "Matrix Sales Summary"; } }
        public static string RPT_OFF_INV_LIST { get { return "Offline Inventory List"; } }
        public static string RPT_PENDING_SHIPMENT { get { return "Pending Shipments"; } }
        public static string RPT_PRICE_LIST { get { return "Price List"; } }
        public static string RPT_PURCHASE_ORDERS { get { return "Purchase Orders"; } }
        public static string RPT_QTY_LIST { get { return "Quantity List"; } }
        public static string RPT_QUOTES_DETAILED { get { return "Quotes Detailed"; } }
        public static string RPT_QUOTES_SUMMARY { get { return "Quotes Summary"; } }
        public static string RPT_REGIONAL_SALES { get { return "Regional Sales"; } }
        public static string RPT_SALES_TAX_ANAY { get { return "Sales Tax Analysis"; } }
        public static string RPT_SERIAL_ITEM_LIST { get { return "Serial Item List"; } }
        public static string RPT_SHIPMENT_LOG { get { return "Shipment Log"; } }
        public static string RPT_SUBS_LIST { get { return "Substitute List"; } }
        public static string RPT_SUMMARY_SALES { get { return "Summary Sales"; } }
        public static string RPT_SUMMARY_TAX { get { return "Summary Tax"; } }
        public static string RPT_SUPP_LIST { get { return "Supplier List"; } }
        public static string RPT_TENDER_SUMMARY { get { return "Tender Summary"; } }
        public static string RPT_TOP_PERFORMERS { get { return "Top Performers"; } }
        public static string RPT_VALUE_LIST { get { return "Value List"; } }
        public static string RPT_VOUCHERS_SUMMARY { get { return "Vouchers Summary"; } }
        public static string RPT_VOUCHER_DETAILED { get { return "Voucher Detailed"; } }
        public static string RPT_WORK_ORD_DETAILED { get { return "Work Orders Detailed"; } }
        public static string RPT_WORK_ORD_SUMMARY { get { return "Work Orders Summary"; } }
        /// <summary>
        /// STORE_OPR_MANAGER sorts ahead of the SUB_MNU_ keys because T comes before U.
        /// </summary>
        public static string STORE_OPR_MANAGER { get { return "Store Operations Manager"; } }
        public static string SUB_MNU_ACC_GROUPS { get { return "Account Groups"; } }
        public static string SUB_MNU_ACC_MANAGERS { get { return "Account Managers"; } }
        public static string SUB_MNU_FIN_CHARGES { get { return "Finance Charges"; } }
        public static string SUB_MNU_IMPORT_RMS_CUST { get { return "Import Customers"; } }
        public static string SUB_MNU_NET_DISPLAY_CHANNELS { get { return "Net Display Channels"; } }
        public static string SUB_MNU_PASS_POLICY { get { return "Password Policy"; } }
        public static string SUB_MNU_POLE_DISPLAY_MSG { get { return "Pole Display Messages"; } }
        public static string SUB_MNU_RECEIPT_FORMAT { get { return "Receipt Formats"; } }
        public static string SUB_MNU_REGISTER_LIST { get { return "Register List"; } }
        public static string SUB_MNU_STAT_TYPES { get { return "Status Types"; } }
        /// <summary>
        /// TOOL_CONFIGURATION is the last key in sort order, so a key whose name sorts after it is
        /// added below it.
        /// </summary>
        public static string TOOL_CONFIGURATION { get { return "Configuration"; } }
    }
}
