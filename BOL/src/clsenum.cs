/*
 * Defines named integer codes that the business layer uses for paging, people search, messaging,
 * report templates, stock documents, voucher types and statuses in connected apps. Every member
 * has an explicit value, so adding or reordering members leaves each existing number unchanged.
 * Many members also carry a System.ComponentModel Description attribute, whose text is separate
 * from the member name: ToString returns the name, and the text can only be read through
 * reflection. Several enums declare alias members that reuse another member's value, so different
 * names compare equal. Most enums start at 1, so a field left at its default of 0 matches no named
 * member.
 */
using System;
using System.ComponentModel;

namespace BOL
{
    /// <summary>
    /// Values 1 to 4 are the four fixed moves and 5 and 6 are the other choices; there is no member
    /// at 0, so a default ePageIndex is not a valid page move.
    /// </summary>
    public enum ePageIndex
    {
        First = 1,
        Prev = 2,
        Next = 3,
        Last = 4,
        Custom = 5,
        AllPage = 6
    }
    /// <summary>
    /// Numbering starts at 2, so a cast from 0 or 1 gives a value with no name.
    /// </summary>
    public enum eParentType
    {
        Client = 2,
        SMSProvider = 3
    }
    public enum ePeopleSearchCriteria
    {
        AND = 1,
        OR = 2
    }
    /// <summary>
    /// Text, comparison and relative-date operators share one numbering, so a single number
    /// identifies an operator and its kind. The relative-date members start at Yesterday, which is
    /// 19.
    /// </summary>
    public enum ePeopleSearchOperator
    {
        True = 1,
        False = 2,
        Is = 3,
        Is_Not = 4,
        Is_Empty = 5,
        Is_Not_Empty = 6,
        Starts_With = 7,
        Ends_With = 8,
        Like = 9,
        Contains = 10,
        Not_Contains = 11,
        Lesser_Than = 12,
        Greater_Than = 13,
        Lesser_than_or_equal_to = 14,
        /// <summary>
        /// Before and After are numbered among the comparison operators, at 15 and 17, and not with
        /// the relative-date members that start at 19.
        /// </summary>
        Before = 15,
        Greater_than_or_equal_to = 16,
        After = 17,
        Between = 18,
        Yesterday = 19,
        Today = 20,
        Tomorrow = 21,
        Last_7_Days = 22,
        Last_30_Days = 23,
        Last_60_Days = 24,
        Last_90_Days = 25,
        Last_120_Days = 26,
        Next_7_Days = 27,
        Next_30_Days = 28,
        Next_60_Days = 30,
        Next_90_Days = 31,
        Next_120_Days = 32,
        Last_Month = 33,
        This_Month = 34,
        Next_Month = 35,
        Current_and_Previous_Month = 36,
        Current_and_Next_Month = 37,
        Last_Year = 38,
        This_Year = 39,
        Next_Year = 40,
        Last_2_Years = 41,
        Next_2_Years = 42,
        Current_and_Previous_Year = 43,
        Current_and_Next_Year = 44
    }
    /// <summary>
    /// This is the only enum here with a member at 0, so a default eSummaryOperation is None.
    /// </summary>
    public enum eSummaryOperation
    {
        None = 0,
        Sum = 1,
        Avg = 2,
        Count = 3
    }
    /// <summary>
    /// Original is 1, the fixed-size members run from 3 to 10, and the P members start at 101. The
    /// two groups can therefore be told apart by value: fixed sizes are below 101, and P members
    /// are 101 or above.
    /// </summary>
    public enum ePhotoSize
    {
        Original = 1,
        W25xH25 = 3,
        W50xH50 = 4,
        W100xH100 = 5,
        W120xH150 = 6,
        W240xH200 = 7,
        W550xH320 = 8,
        W800xH600 = 9,
        W1024xH768 = 10,
        P30 = 101,
        P50 = 102,
        P70 = 103
    }
    public enum ePlan
    {
        Free = 1,
        Demo = 2,
        Professional = 3
    }
    /// <summary>
    /// This enum uses the same names and numbers as eStatus (1 Active, 2 Deactive, 3 Delete), so a
    /// cast between the two types keeps each member's meaning.
    /// </summary>
    public enum ePopupType
    {
        Active = 1,
        Deactive = 2,
        Delete = 3
    }
    /// <summary>
    /// Pending is 1 here but 2 in eZApprovalStatus, and Reject is 3 here but 4 there, so converting
    /// between these approval enums by number lands on a different member.
    /// </summary>
    public enum eQCApproveStatus
    {
        Pending = 1,
        Approve = 2,
        Reject = 3
    }
    public enum eQCHeaderType
    {
        Table = 1,
        Paragraph = 2
    }
    /// <summary>
    /// The Description adds a space the name lacks, so Prepareby displays as Prepare by, while
    /// ToString still returns Prepareby.
    /// </summary>
    public enum eQCType
    {
        [Description("Prepare by")]
        Prepareby = 1,
        [Description("Approve by")]
        Approveby = 2
    }
    /// <summary>
    /// Description splits the compound names into words, so SentForQuote displays as Sent for
    /// Quote; single-word members display their own name.
    /// </summary>
    public enum eRFQStatus
    {
        [Description("Pending")]
        Pending = 1,
        [Description("Sent for Quote")]
        SentForQuote = 2,
        [Description("Partially Quoted")]
        PartiallyQuoted = 3,
        [Description("Quoted")]
        Quoted = 4,
        [Description("Partially Accepted")]
        PartiallyAccepted = 5,
        [Description("Accepted")]
        Accepted = 6,
        [Description("Rejected")]
        Rejected = 7
    }
    public enum eRepeaterOperation
    {
        Select = 1,
        Add = 2,
        Remove = 3,
        Refresh = 4,
        Validation = 5,
        Save = 6,
        Reset = 7
    }
    public enum eRouteType
    {
        Transactional = 1,
        Promotional = 2
    }
    public enum eSMSDisplayType
    {
        Normal = 1,
        Flash = 2
    }
    /// <summary>
    /// Member names and Description text differ, for example BulkSMSIndia and Bulk SMS India, so a
    /// lookup by name and a lookup by display text need different strings.
    /// </summary>
    public enum eSMSProvider
    {
        [Description("SMS Gateway")]
        SMSGateway = 1,
        [Description("MADz SMS")]
        MADzSMS = 2,
        [Description("Bulk SMS India")]
        BulkSMSIndia = 3
    }
    /// <summary>
    /// Null is a named member with value 1, not a null reference. A default eSMSResponse is 0,
    /// which is neither Null nor any other member.
    /// </summary>
    public enum eSMSResponse
    {
        Null = 1,
        Pending = 2,
        Succeeded = 3,
        Fail = 4,
        NotSent = 5,
        FailByProvider = 6,
        Submitted = 7,
        Refundable = 8
    }
    /// <summary>
    /// As in eSMSResponse, Null here is the value 1, not the default 0.
    /// </summary>
    public enum eSMSSource
    {
        Null = 1,
        HttpRequest = 2,
        OnlineExcel = 3,
        SMSApp = 4,
        WebSite = 5,
        SMSApplication = 6,
        EventWish = 7,
        EventWishSummary = 8,
        BirthdayWish = 9,
        Invitation = 10,
        ZOHO = 11
    }
    /// <summary>
    /// Only 2, 3, 5 and 6 have names; casting 1 or 4 gives an unnamed value, which ToString prints
    /// as the number.
    /// </summary>
    public enum eSMSStatus
    {
        Pending = 2,
        Sent = 3,
        Completed = 5,
        Responded = 6
    }
    public enum eSMSTreatment
    {
        Direct = 1,
        Buffered = 2
    }
    /// <summary>
    /// Member values are neither contiguous nor sorted: qry_Logins is 88 but sits between 8 and 9,
    /// and other members use 1033 to 1038, 1098, 1099 or 1111. Read a member's number from its
    /// declaration, not from its position.
    /// </summary>
    public enum eSP
    {
        qry_Country = 3,
        qry_State = 4,
        qry_City = 5,
        qry_Area = 6,
        qry_Contacts = 8,
        qry_Logins = 88,
        qry_Client = 9,
        qry_Notification = 17,
        qry_SMSProvider = 18,
        qry_SMSPurchas = 19,
        qry_SMSSenderName = 21,
        qry_SMSSubscription = 22,
        qry_SMSMemberGroup = 23,
        qry_SMSMember = 24,
        qry_SMSGroupDetailMaster = 25,
        qry_SMSGroupDetail = 26,
        qry_GetMaxSMSGroupDetailMasterSerialNo = 27,
        qry_SMSTemplate = 28,
        qry_Custom_Update_SMSSubscription_Balance = 31,
        qry_SMSLog = 32,
        qry_SMSAutoLog = 33,
        /// <summary>
        /// The submitted and submitted-count members use 1035 to 1038, while the neighbouring log
        /// members use 32 and 33.
        /// </summary>
        qry_SMSLogSubmittedCount = 1035,
        qry_SMSAutoLogSubmittedCount = 1036,
        qry_SMSLogSubmitted = 1037,
        qry_SMSAutoLogSubmitted = 1038,
        qry_SMSSubscriptionLog = 34,
        qry_SMSClientEvent = 36,
        qry_SMSClientEventGroupMember = 37,
        qry_SMSFiles = 38,
        qry_SMSLogCompact = 40,
        qry_SMSAutoLogCompact = 42,
        qry_NotificationCompact = 43,
        qry_Client_Reminder = 45,
        qry_ClientCompact = 46,
        qry_SMSSubscription_Running = 47,
        qry_SMSMember_Birthday = 101,
        qry_SMSLog_Mobile_RowNumber = 102,
        qry_SMSLog_Count = 103,
        qry_SMSLogModulowise = 1033,
        qry_SMSLogCountModulowise = 1034,
        qry_QCReport = 104,
        qry_QCHeader = 105,
        qry_QCColumnHeader = 106,
        qry_QCRow = 107,
        qry_QCColumn = 108,
        qry_ChequeSetting = 109,
        qry_ChequeBook = 1098,
        qry_ChequePrint = 1099,
        qry_ZohoContact = 110,
        qry_ZohoItem = 111,
        qry_ZohoOrganization = 1111,
        qry_Inward = 112,
        qry_InwardItem = 113,
        qry_InwardReturn = 114,
        qry_InwardReturnItem = 115,
        qry_MaxInwardNo = 116,
        qry_MaxInwardReturnNo = 117,
        qry_Issue = 118,
        qry_IssueItem = 119,
        qry_IssueReturn = 120,
        qry_IssueReturnItem = 121,
        qry_MaxIssueNo = 122,
        qry_MaxIssueReturnNo = 123,
        qry_ZohoPurchaseReceiveItem = 124,
        qry_ItemGroup = 125,
        qry_RFQ = 126,
        qry_MaxRFQNumber = 127,
        qry_CPTemplate = 128,
        qry_CPTemplateDetail = 129,
        qry_CFacility = 130,
        qry_CFacilityData = 131,
        qry_ChequeLeaf = 132,
        qry_LoadingSlip = 133,
        qry_LoadingSlipItemBatch = 134,
        qry_LoadingSlipNo = 135,
        qry_ZohoNotificationText = 136,
        qry_SKUPropertyValue = 137,
        qry_Master_SKUPropertyValue = 138,
        qry_SKUProductProperty = 139,
        qry_Client_Organization_Wise = 140,
        qry_ZohoExcelTemplate = 141,
        qry_RFQItemVendor = 142,
        qry_ItemCategoryPara = 143,
        qry_Compare_Item_VendorWise = 144,
        qry_ZohoRFQ_For_ScheduleMail = 145,
        qry_RFQItemCF = 146,
        qry_RFQDetail_For_CreatePO = 147,
        qry_Client_For_Authority = 148,
        qry_QCParagraph = 149,
        qry_MailTemplate = 150,
        qry_QCReport_For_Print = 151,
        qry_Get_Max_QCDocumentNo = 152,
        qry_QCReport_ApprovalLog = 153,
        qry_Get_RFQDetail_For_SyncToAnalytics = 154,
        qry_Get_ZohoWhatsAppMsg_for_SentAPI = 155,
        qry_Get_ZohoWhatsAppMsg_for_Log = 156,
        qry_Count_ZohoWhatsAppMsg_OrgWise = 157,
        qry_Client_For_WA = 158,
        qry_Get_ZohoWhatsAppMsg_for_LogSummary = 159,
        qry_Get_Client_For_WA = 160,
        qry_Get_ClientAuthority_For_WA = 161,
        qry_Get_Client_Country_Currency_Code = 162,
        qry_Pending_WhatsAppMsg_Client = 163,
        qry_QCParagraph_Without_ParagraphValue = 164,
        qry_ZohoOrganization_Grid = 165,
        qry_ChequeSetting_ddl = 166,
        /// <summary>
        /// The EwayBill members form their own block from 501 to 504, apart from the other members.
        /// </summary>
        qry_EwayBillSubscription_Running = 501,
        qry_Custom_Update_EwayBillSubscription_Balance = 502,
        qry_EwayBillSubscription = 503,
        qry_EwayBillLog = 504
    }
    /// <summary>
    /// Members are listed alphabetically, not in any call order, so Select is 3 and SelectCount is
    /// 4.
    /// </summary>
    public enum eSQLOperation
    {
        Delete = 1,
        Insert = 2,
        Select = 3,
        SelectCount = 4,
        Update = 5
    }
    public enum eSalesOrderCustomView
    {
        OpenOrPartiallyInvoiced = 1
    }
    /// <summary>
    /// The separator character exists only in the Description text, for example a tab for Tab. The
    /// member value is 1 or 2 and is not the character code.
    /// </summary>
    public enum eSaperator
    {
        [Description("\t")]
        Tab = 1,
        [Description(",")]
        Colon = 2
    }
    public enum eSortDirection
    {
        Asc = 1,
        Desc = 2
    }
    public enum eStatus
    {
        Active = 1,
        Deactive = 2,
        Delete = 3
    }

    public enum eSystemImage
    {
        ClientImage = 1,
        Document = 2,
        Logofull = 3,
        Blank = 4,
        SuccessIcon = 5
    }
    /// <summary>
    /// None is 1, so it is a named choice rather than the default 0. Description replaces
    /// underscores with spaces, so Fix_Value displays as Fix Value.
    /// </summary>
    public enum eTemplateMapFieldType
    {
        [Description("None")]
        None = 1,
        [Description("Fix Value")]
        Fix_Value = 2,
        [Description("IfNull")]
        IfNull = 3,
        [Description("Replace Contant")]
        Replace_Contant = 4,
        [Description("Split")]
        Split = 5,
        [Description("Excel Formula")]
        Excel_Formula = 6,
        [Description("Replace Cell Value")]
        Replace_Cell_Value = 7
    }
    public enum eTemplateRestriction
    {
        IsOpenTemplate = 1
    }
    public enum eTemplateType
    {
        QCReport = 1,
        OtherReport = 2,
        ChequePrint = 3,
        EnvelopePrint = 4,
        StickerPrint = 5
    }
    public enum eJalvitroReserveProcess
    {
        Reserve = 1,
        Dereserve = 2,
        Issue = 3,
        Return = 4
    }
    public enum eUnicode
    {
        None = 1,
        IsUnicode = 2
    }
    public enum eUsePurpuse
    {
        OnlyEnum = 1,
        Select = 2,
        Search = 3
    }
    public enum eValueType
    {
        Range = 1,
        Manual = 2
    }
    /// <summary>
    /// Description shows AttemptLater and SampleRequired as two words each; the other two members
    /// display their own names.
    /// </summary>
    public enum eVendorResponse
    {
        [Description("Refused")]
        Refused = 1,
        [Description("Accepted")]
        Accepted = 2,
        [Description("Attempt Later")]
        AttemptLater = 3,
        [Description("Sample Required")]
        SampleRequired = 4
    }
    public enum eViewStatus
    {
        Seen = 1,
        UnSeen = 2
    }
    /// <summary>
    /// Description holds the voucher label, which can differ from the member name: Invoice displays
    /// as Sales, Bill as Purchase, CustomerPayment as Receipt, VendorPayment as Payment and
    /// Estimate as Quotes.
    /// </summary>
    public enum eVoucherType
    {
        [Description("Sales")]
        Invoice = 1,
        [Description("Purchase")]
        Bill = 2,
        [Description("Receipt")]
        CustomerPayment = 3,
        [Description("Payment")]
        VendorPayment = 4,
        [Description("Credit Note")]
        CreditNote = 5,
        [Description("Debit Note")]
        VendorCredit = 6,
        [Description("Debit Note")]
        DebitNote = 7,
        [Description("Journal")]
        Journal = 8,
        [Description("Expense")]
        Expense = 9,
        [Description("Consumption")]
        Consumption = 10,
        [Description("Bank Transaction")]
        BankTransaction = 11,
        [Description("Stock Journal")]
        StockJournal = 12,
        [Description("Item")]
        Item = 13,
        [Description("Customer")]
        Customer = 14,
        [Description("Vendor")]
        Vendor = 15,
        [Description("Quotes")]
        Estimate = 16,
        [Description("Credit Note Refund")]
        CreditNoteRefund = 17,
        // The same voucher types under the names the ZB to Tally program uses.
        [Description("Sales")]
        Sales = Invoice,
        /// <summary>
        /// Each alias takes its value from a primary member, so Purchase, Purchases and
        /// PurchaseVoucher all equal Bill (2) and compare equal to it. Enum.Parse accepts any of
        /// these names, while ToString on the value 2 may return any one of them.
        /// </summary>
        [Description("Purchase")]
        Purchase = Bill,
        [Description("Purchase")]
        Purchases = Bill,
        [Description("Purchase")]
        PurchaseVoucher = Bill,
        [Description("Receipt")]
        Receipt = CustomerPayment,
        [Description("Receipt")]
        ReceiptVoucher = CustomerPayment,
        /// <summary>
        /// Payment, PaymentVoucher and PaymentMade all equal VendorPayment (4), just as Receipt and
        /// ReceiptVoucher equal CustomerPayment (3).
        /// </summary>
        [Description("Payment")]
        Payment = VendorPayment,
        [Description("Payment")]
        PaymentVoucher = VendorPayment,
        [Description("Payment")]
        PaymentMade = VendorPayment,
        [Description("Credit Note")]
        CreditNoteVoucher = CreditNote,
        [Description("Debit Note")]
        VendorCreditVoucher = VendorCredit,
        [Description("Journal")]
        JournalVoucher = Journal,
        [Description("Expense")]
        ExpenseVoucher = Expense,
        [Description("Bank Transaction")]
        BankTranferVoucher = BankTransaction,
        [Description("Quotes")]
        EstimateVoucher = Estimate,
        /// <summary>
        /// Names that are not vouchers are aliased here too: ItemCode equals Item (13),
        /// ContactPerson and Contact equal Customer (14), and Supplier and Group equal Vendor (15).
        /// </summary>
        [Description("Item")]
        ItemCode = Item,
        [Description("Customer")]
        ContactPerson = Customer,
        [Description("Customer")]
        Contact = Customer,
        [Description("Vendor")]
        Supplier = Vendor,
        [Description("Vendor")]
        Group = Vendor
    }
    /// <summary>
    /// The sending rates appear only in the Description text; the values 1 to 3 do not encode them.
    /// </summary>
    public enum eWASendingSpeed
    {
        [Description("Slow (8 WhatsApp/Minute)")]
        Slow = 1,
        [Description("Medium (10 WhatsApp/Minute)")]
        Medium = 2,
        [Description("Fast (13 WhatsApp/Minute)")]
        Fast = 3
    }
    /// <summary>
    /// The primary-contact members are 1 and 2 and the all-contact members are 4 and 5, with
    /// FixMobiles at 3 between them, so the Customer and Vender options are not adjacent by value.
    /// </summary>
    public enum eWhatsAppSendTo
    {
        [Description("Customer (Primary Contact)")]
        Customer_PrimaryContact = 1,
        [Description("Vender (Primary Contact)")]
        Vender_PrimaryContact = 2,
        [Description("Fix Mobile(s)")]
        FixMobiles = 3,
        [Description("Customer (All Contact)")]
        Customer_AllContact = 4,
        [Description("Vender (All Contact)")]
        Vender_AllContact = 5,
        [Description("Customer (Group)")]
        Customer_WAGroup = 6,
        [Description("Vender (Group)")]
        Vender_WAGroup = 7,
        [Description("Fix Group(s)")]
        FixGroups = 8,
        [Description("Custom Field")]
        Custom_Field = 9
    }
    /// <summary>
    /// Pending is 1 and Sent is 2 here, while eSMSStatus uses 2 and 3 for the same names, so the
    /// two status types cannot be converted by number.
    /// </summary>
    public enum eWhatsAppStatus
    {
        [Description("Pending")]
        Pending = 1,
        [Description("Sent")]
        Sent = 2,
        [Description("Fail")]
        Fail = 3,
        [Description("Skip")]
        Skip = 4,
        [Description("Inactive")]
        Inactive = 5
    }
    public enum eWishStatus
    {
        Pending = 1,
        Sent = 2,
        Summarize = 3
    }
    /// <summary>
    /// Yes is 1 and No is 2, so this enum does not line up with bool or a 0/1 flag, and a default
    /// eYesNo is 0, which is neither.
    /// </summary>
    public enum eYesNo
    {
        Yes = 1,
        No = 2
    }
    /// <summary>
    /// Member names are lowercase, so ToString returns reportdata, datasources, rows or bulkdata
    /// exactly as written.
    /// </summary>
    public enum eZAModuleName
    {
        reportdata = 1,
        datasources = 2,
        rows = 3,
        bulkdata = 4
    }
    /// <summary>
    /// Reject displays as Rejected through Description. Because Draft takes 1, Pending becomes 2.
    /// </summary>
    public enum eZApprovalStatus
    {
        [Description("Draft")]
        Draft = 1,
        [Description("Pending")]
        Pending = 2,
        [Description("Approved")]
        Approved = 3,
        [Description("Rejected")]
        Reject = 4
    }
    /// <summary>
    /// Group and Ledger are aliases of Combine (1) and Seperate (2), so each pair compares equal.
    /// </summary>
    public enum eZBtoTallyAccountAs
    {
        Combine = 1,
        Seperate = 2,
        Group = Combine,
        Ledger = Seperate
    }
    /// <summary>
    /// MainGroup equals Journal (1) and PaymentVoucher equals PaymentMade (2). These differ from
    /// the eVoucherType members with similar names, where Journal is 8 and PaymentVoucher is 4.
    /// </summary>
    public enum eZBtoTallyExpenseAs
    {
        Journal = 1,
        PaymentMade = 2,
        MainGroup = Journal,
        PaymentVoucher = PaymentMade
    }
    public enum eItemTaxType
    {
        GST = 1
    }
    /// <summary>
    /// A C# name cannot begin with a digit, so each version has a leading underscore and its plain
    /// form, such as 1x, is kept in Description. Value n matches version nx.
    /// </summary>
    public enum eZBtoTallyVersion
    {
        [Description("1x")]
        _1x = 1,
        [Description("2x")]
        _2x = 2,
        [Description("3x")]
        _3x = 3,
        [Description("4x")]
        _4x = 4,
        [Description("5x")]
        _5x = 5,
        [Description("6x")]
        _6x = 6
    }
    public enum eZProcessStatus
    {
        Draft = 1,
        Confirm = 2,
        Inprocess = 3,
        Hold = 4,
        Complete = 5
    }
    /// <summary>
    /// Values run from 1 to 13, except ZohoAnalyticsV2, which is 101; each alias below equals the
    /// primary member it names.
    /// </summary>
    public enum eZohoApp
    {
        [Description("ZohoBooks/booksapi")]
        ZohoBooks = 1,
        [Description("ZohoInventory/inventoryapi")]
        ZohoInventory = 2,
        [Description("ZohoCRM/crmapi")]
        ZohoCRM = 3,
        [Description("ZohoReports/reportsapi")]
        ZohoAnalytics = 4,
        [Description("ZohoCliq/InternalAPI")]
        ZohoCliq = 5,
        [Description("zohopeople/peopleapi")]
        ZohoPeople = 6,
        [Description("zohoworkdrive/workdriveapi")]
        ZohoWorkDrive = 7,
        [Description("zohoexpense/expenseapi")]
        ZohoExpenses = 8,
        [Description("zohoinvoice/invoiceapi")]
        ZohoInvoices = 9,
        [Description("zohobilling/zohobillingapi")]
        ZohoBilling = 10,
        [Description("zohoPOS/zohoposapi")]
        ZohoPOS = 11,
        /// <summary>
        /// ZohoAnalyticsV2 has the same Description as ZohoAnalytics but the value 101 instead of
        /// 4, so a lookup from Description text back to a member can match either one.
        /// </summary>
        [Description("ZohoReports/reportsapi")]
        ZohoAnalyticsV2 = 101,
        /// <summary>
        /// ExpenseV2 shares ZohoExpenses' Description but has its own value, 12, while the alias
        /// Expense below equals ZohoExpenses (8), not ExpenseV2.
        /// </summary>
        [Description("zohoexpense/expenseapi")]
        ExpenseV2 = 12,
        /// <summary>
        /// ZKE has no Description attribute, so a DescriptionAttribute lookup for it finds nothing.
        /// </summary>
        ZKE = 13,
        // The same apps under the names the ZB to Tally program uses.
        [Description("ZohoBooks/booksapi")]
        BOOKS = ZohoBooks,
        [Description("ZohoBooks/booksapi")]
        Books = ZohoBooks,
        [Description("ZohoInventory/inventoryapi")]
        ZOHO_INVENTORY = ZohoInventory,
        [Description("ZohoInventory/inventoryapi")]
        Inventory = ZohoInventory,
        /// <summary>
        /// ZOHO_INVENTORY, Inventory and ZI all equal ZohoInventory (2).
        /// </summary>
        [Description("ZohoInventory/inventoryapi")]
        ZI = ZohoInventory,
        [Description("zohoinvoice/invoiceapi")]
        ZOHO_INVOICE = ZohoInvoices,
        /// <summary>
        /// BILLS and Billing both equal ZohoBilling (10).
        /// </summary>
        [Description("zohobilling/zohobillingapi")]
        BILLS = ZohoBilling,
        [Description("zohobilling/zohobillingapi")]
        Billing = ZohoBilling,
        [Description("zohoexpense/expenseapi")]
        Expense = ZohoExpenses
    }
    /// <summary>
    /// Descriptions here are lowercase words, and value 2 is Submit, where eZApprovalStatus has
    /// Pending at 2.
    /// </summary>
    public enum eZohoApprovalStatus
    {
        [Description("draft")]
        Draft = 1,
        [Description("submit")]
        Submit = 2,
        [Description("approve")]
        Approve = 3,
        [Description("reject")]
        Reject = 4
    }
    /// <summary>
    /// Values run from 1 to 16 in declaration order, and every member has a Description.
    /// </summary>
    public enum eZohoDataSource
    {
        [Description("Item Batch Detail")]
        BatchDetail = 1,
        [Description("Transfer Order Detail")]
        TransferOrderDetail = 2,
        [Description("Inventory Adjustment")]
        InventoryAdjustment = 3,
        [Description("Landed Cost Summary")]
        LandedCostSummary = 4,
        [Description("Inventory Stock Detail")]
        InventoryStockDetail = 5,
        [Description("Inventory Summary")]
        InventorySummary = 6,
        [Description("Warehouse Stock Info")]
        WarehouseStockInfo = 7,
        [Description("Invoice Shipping Bill")]
        InvoiceShippingBill = 8,
        [Description("Zoho Books Users")]
        ZohoBooksUsers = 9,
        [Description("Zoho CRM Users")]
        ZohoCRMUsers = 10,
        [Description("Zoho Books Sales Person")]
        ZohoBooksSalesPerson = 11,
        [Description("Zoho CRM Territory")]
        ZohoCRMTerritory = 12,
        [Description("Invoice Shipping Bill")]
        InvoiceShippingBillDetail = 13,
        [Description("Bill Bill of Entry")]
        BillBillofEntryDetail = 14,
        [Description("Sales Debit Note")]
        SalesDebitNote = 15,
        [Description("RFQ Detail")]
        RFQDetail = 16
    }
    /// <summary>
    /// Active is 1 here but 2 in eZohoStatus, so the two types differ by number even though their
    /// Description text, active and inactive, is the same.
    /// </summary>
    public enum eZohoItemStatus
    {
        [Description("active")]
        Active = 1,
        [Description("inactive")]
        Inactive = 2
    }
    /// <summary>
    /// Standard statuses use 1 to 13. The sub-statuses are written in hexadecimal from 0x3E9 to
    /// 0x3FA, which is 1001 to 1018, so the two ranges never overlap.
    /// </summary>
    public enum eZohoStatus
    {
        [Description("draft")]
        Draft = 1,
        [Description("active")]
        Active = 2,
        [Description("inactive")]
        Inactive = 3,
        [Description("accepted")]
        Accepted = 4,
        [Description("declined")]
        Declined = 5,
        [Description("sent")]
        Sent = 6,
        [Description("open")]
        Open = 7,
        [Description("Pending Approval")]
        Pending_Approval = 8,
        [Description("Approved")]
        Approved = 9,
        [Description("Paid")]
        Paid = 10,
        [Description("Overdue")]
        Overdue = 11,
        [Description("Void")]
        Void = 12,
        [Description("Partially Paid")]
        Partially_Paid = 13,
        /// <summary>
        /// In this block the Description holds a short code string, so a lookup must match it
        /// exactly, character for character.
        /// </summary>
        [Description("cs_reserve")]
        SubReserved = 0x3E9,
        [Description("cs_partres")]
        SubPartReserved = 0x3EA,
        [Description("cs_partdis")]
        SubPartDispatched = 0x3EB,
        [Description("cs_dispatc")]
        SubDispatched = 0x3EC,
        [Description("cs_advance")]
        SolmefenSOAdvanceReceived = 0x3ED,
        [Description("cs_7d5qhqt")]
        SolmefenSOPartAdvanceReceived = 0x3EE,
        [Description("cs_7d5r9to")]
        SolmefenSOAdvancePending = 0x3EF,
        [Description("cs_8v6c7ej")]
        FenvilioSOAdvanceReceived = 0x3F0,
        [Description("cs_partadv")]
        FenvilioSOPartAdvanceReceived = 0x3F1,
        [Description("cs_advance")]
        FenvilioSOAdvancePending = 0x3F2,
        [Description("cs_process")]
        SolmefenSOProcessing = 0x3F3,
        [Description("cs_sendfor")]
        SolmefenSOSendforDeliveryAddress = 0x3F4,
        [Description("cs_receive")]
        SolmefenSOReceivedDeliveryAddress = 0x3F5,
        [Description("cs_blocked")]
        SolmefenSOBlocked = 0x3F6,
        /// <summary>
        /// Confirm is in the sub-status block at 0x3F7 (1015), not among the standard statuses, and
        /// its Description is open_cs.
        /// </summary>
        [Description("open_cs")]
        Confirm = 0x3F7,
        [Description("cs_picked")]
        ObvaTro_CS_Picked = 0x3F8,
        [Description("cs_tobepic")]
        ObvaTro_CS_ToBePic = 0x3F9,
        [Description("cs_process")]
        SolmefenPOProcessing = 0x3FA
    }

}
