/*
 * Defines the named integer codes shared across the BOL layer, many of them tagged with
 * Description text or with a DescriptionWithValue attribute that holds display and key strings.
 * The types hold no state and no behaviour; they only fix which number each name stands for. Most
 * enums number explicitly from 1, so 0, the default of an unset enum field, is a named member only
 * in eAlignment and eModuleBillField. eAuthority relies partly on implicit numbering, and
 * eClientOrgId uses long as its underlying type.
 */
using System;
using System.ComponentModel;

namespace BOL
{
    /// <summary>
    /// Has a single member valued 1; an unset field of this type holds 0, which matches no member,
    /// so Enum.IsDefined returns false for it.
    /// </summary>
    public enum AcceptedRejectedEnum
    {
        Accepted = 1
    }
    /// <summary>
    /// Left is 0, so a default-initialised field of this type reads as Left; Right and Center
    /// follow as 1 and 2.
    /// </summary>
    public enum eAlignment
    {
        Left = 0,
        Right = 1,
        Center = 2
    }
    /// <summary>
    /// Pending is 1 and Approved is 2; a field never assigned holds 0, which is neither.
    /// </summary>
    public enum eApprovalStatus
    {
        Pending = 1,
        Approved = 2
    }
    public enum eAttributeType
    {
        TableName = 1
    }
    /// <summary>
    /// Only SMSCompose and BooksWhatsApp carry explicit values; every other member takes the
    /// previous value plus one. Inserting or reordering a member inside either run renumbers every
    /// member after it in that run, which changes the name any stored integer maps back to.
    /// </summary>
    public enum eAuthority
    {
        SMSCompose = 1,
        SMSTemplate,
        SMSMember,
        SMSMedia,
        SMSLog,
        SMSClientEvent,
        SMSSenderId,
        SMSViewSubscription,
        BooksContact,
        BooksItem,
        SolmefenSKUMaster,
        SolmefenSKUGenerator,
        BooksBundle,
        BooksViewItemStock,
        BooksSalesOrder,
        /// <summary>
        /// Implicitly 16: SMSCompose is 1 and this is the fifteenth member after it.
        /// </summary>
        BooksSOPrint,
        InventoryTransferOrder,
        InventoryLoadingSlip,
        InventoryLoadingSlipProcessStatus,
        InventoryLoadingSlipApprovalStatus,
        BooksSOtoPO,
        BooksPackages,
        BooksInvoice,
        BooksInvoicePrint,
        BooksPayment,
        BooksBill,
        BooksBillPrint,
        BooksPurchaseOrder,
        BooksPOPrint,
        InventoryPurchaseReceive,
        InventoryPRPrint,
        BooksDCPrint,
        BooksTOPrint,
        InventoryPurchaseReceivePending,
        BooksChequePrinting,
        BooksQCReport,
        BooksEstimatePrint,
        BooksQuickBankReconciliation,
        BooksCompanyProfile,
        BooksCompanyFacility,
        BooksIssueReturn,
        BooksInwardOutward,
        PrintBarcode,
        BookItemGroup,
        BookRFQSales,
        /// <summary>
        /// Last member of the first run, implicitly 46; a member appended right after it would
        /// become 47 without shifting any earlier value, and 47 to 300 are otherwise unused.
        /// </summary>
        BookRFQPurchase,
        /// <summary>
        /// Restarts numbering at 301, so the members after it are 302 upward regardless of how many
        /// members sit in the first run.
        /// </summary>
        BooksWhatsApp = 301,
        BooksCustomFunction,
        CRMCustomFunction,
        ZBOrganization,
        StandaloneChequePrint,
        SetUserAuthority,
        ZBtoTally,
        TallytoZB,
        ExcelUtility,
        EwayBillViewSubscription,
        EwayBillLog,
        /// <summary>
        /// Implicitly 312 (301 plus eleven members); a member added after it becomes 313 without
        /// moving any earlier value.
        /// </summary>
        EnableAccess
    }
    public enum eAutoWish
    {
        Send = 1
    }
    public enum eBarcodePrintFor
    {
        Item = 1
    }
    public enum eBearer
    {
        EqualToPayee = 1
    }
    public enum eBookNameValue
    {
        ItemAccountId = 1
    }
    public enum eChequeDetailPrint
    {
        InNotes = 1
    }
    public enum eChequeFormat
    {
        Horizontal = 1,
        Vertical = 2
    }
    /// <summary>
    /// Uses long as its underlying type because several values exceed Int32.MaxValue
    /// (2,147,483,647); for example BRARETEC is 60,034,149,450. A runtime cast of such a member to
    /// int in an unchecked context keeps only the low 32 bits, so these values have to be carried
    /// as long. Each Description differs from its member name, so the name and the display text
    /// cannot be used interchangeably.
    /// </summary>
    public enum eClientOrgId : long
    {
        [Description("Northwind Sandbox Firm")]
        TalreviaDemoCompany = 713552665,
        [Description("Northwind Systems Partnership")]
        TalreviaTechnoLLP = 648321377,
        [Description("Bluefield Capital Partners")]
        VeltebexVenturesLLP = 665961181,
        [Description("QRX")]
        BRIRATRA = 720719105,
        /// <summary>
        /// First member here whose value needs the long range; the values mix nine-digit and
        /// eleven-digit numbers, so an ordering by value does not follow declaration order.
        /// </summary>
        [Description("KMT")]
        BRARETEC = 60034149450,
        [Description("KMP")]
        OBVENIA = 60034149452,
        [Description("Consortium")]
        Syndicate = 674999945,
        [Description("Ravel Trading")]
        RalridorEnterPrise = 725556491,
        [Description("CURTAIN CORNER")]
        RALVETRA = 677470192,
        [Description("Wombat Oceania")]
        WelmeTra = 646307357,
        [Description("Lumen Medico Labs")]
        DrareRex = 723249718,
        [Description("Lumen Medico Labs Subcontinent Co")]
        DrareRexIndia = 767844588,
        [Description("QVT Subcontinent")]
        TALDERIOIndia = 671627168,
        [Description("QVT Subcontinent Medicines Co")]
        TALDERIOIndiaPharmaceuticalsLimited = 688904792,
        [Description("QVT Medicines Americas Co")]
        TALDERIOPharmaceuticalsUSALLC = 706297311,
        [Description("ORVANE TUBES & JOINTS CO")]
        MeltezaPipesAndFittingsPvtLtd = 658180830,
        [Description("MERIDANT")]
        Fennerix = 60017994342,
        [Description("sandbox3.northwind.example")]
        Demo3_Talrevia_Com = 774410112,
        [Description("VITRELLO TILES")]
        DALTAFEN_CERAMICS = 60017071081,
        [Description("ZORAN AUTOMATION CO")]
        JALVITRO_CONTROL = 687994732,
        [Description("9 Flavours")]
        Species = 60019644010,
        [Description("NIRVELA DESIGNS")]
        Cyvemex_Creation = 680722566,
        [Description("QLX Trading")]
        EvveNo = 60009002713,
        [Description("Honour Global")]
        IxroNia = 60021784923,
        [Description("Harvestmart")]
        Brimetix = 60022429421,
        [Description("KelvaTrading")]
        PeltenorEnterprise = 60022391078,
        [Description("ZQT")]
        EST = 60022945159,
        [Description("VortaTrading")]
        WelterioEnterprise = 681855350,
        [Description("KLHeirs")]
        DrameVia = 60021640036,
        [Description("MiravStyle")]
        BritevanFashion = 60026783851,

        [Description("TerrenTiles")]
        MelraTec = 60027307705,
        [Description("M-ESTIMATE")]
        M_ESTIMATE = 60025652041,
        [Description("Brenton Global")]
        DalleNix = 750955188,
        
        [Description("Velqor Co")]
        Belralor_Private_Ltd = 753661110,
        [Description("ZANTRO GLOBAL CO")]
        BRIRATOR_INTERNATIONAL_PVT_LTD = 60031249422,
        [Description("Ascend Decor")]
        ZenneTo = 60000918897,
        [Description("Pelwyn Style")]
        Selrilin_Fashion = 60031851972,
        
        [Description("Futureguard Safety Co")]
        CyneFen_Solutions_Private_Limited = 60014458517,
        [Description("ORLAN GRAIN STORE")]
        Evnovik_Chana_Mart = 60016484592,
        
        [Description("TRIKIN AQUA CO")]
        Cysania_Water_Services_Pvt_Ltd = 60031843276,
        [Description("MERLOW CLOTH")]
        GARLATORFABRICS = 649835638,

        [Description("TANVER CLOTH")]
        DORRATEC = 649347895,
        [Description("RIVELLO WEAVES")]
        FENLARO_TEXTILES = 650059896,
        [Description("KORVIN WEAVES")]
        TALRANEX_TEXTILES = 652788555,
        [Description("LUSTRA THREAD WORKS")]
        MELREVIO_SILK_MILL = 664418576,
        [Description("K Q Style")]
        NorvaZo = 60008724481,
        [Description("Vantor Ideas Partnership")]
        Zalrerex_Concepts_LLP = 60010615268,
        
        [Description("ZEVRA TRADERS")]
        TORTATO_ENTERPRISES = 60019347679,
        [Description("QLM EDIBLES CO")]
        LORVITIA_FOOD_PRODUCTS_PVT_LTD = 60034552010,
        [Description("M-2025")]
        M_2025 = 60036298346,
        [Description("TAVRIS SUBCONTINENT CO")]
        ELREBEX_INDIA_PRIVATE_LIMITED = 60028515010,
        [Description("Swift Pathology")]
        TalroFen = 882480768,
        [Description("Marzotti Robotics Parts Co")]
        Sellabex_Automation_Components_Pvt_Ltd = 60033196567,
        [Description("DRAVENHORN BUREAU")]
        JALMEZA_AGENCY = 637857442,
        [Description("Zelto Bolt Works (ZBW)")]
        Qualenia_Fastener_Company_CYVIBEX = 60055842627,

        [Description("Atelier Novara")]
        Studio_Ixtetia = 60057837319,
        [Description("Pulse Rhythm Partnership")]
        BririVo_LLP = 60027285967,
    }
    /// <summary>
    /// Values run 1 to 4. Two Description strings use a typographic apostrophe (’), so comparing
    /// the display text with text typed using an ASCII apostrophe will not match.
    /// </summary>
    public enum eCompanyType
    {
        [Description("Company’s OR LLP")]
        CompanyORLLP = 1,
        [Description("Individual’s")]
        Individual = 2,
        [Description("Soleproperitorship")]
        Soleproperitorship = 3,
        [Description("Foreign Firm")]
        ForeignFirm = 4
    }
    public enum eComponantType
    {
        Client = 1,
        ZohoRFQ = 2,
        ZohoQCReport = 3
    }
    public enum eContactIdSelection
    {
        SendToAll = 1,
        FirstAvailable = 2,
    }
    /// <summary>
    /// Member names are lower case, so ToString() yields exactly "vendor" or "customer", and
    /// Enum.Parse without ignoreCase accepts only those spellings.
    /// </summary>
    public enum eContactType
    {
        vendor = 1,
        customer = 2
    }
    /// <summary>
    /// Each member carries three strings: a symbol or code followed by two unit names, such as INR
    /// with "₹", "Rupees" and "Paisa". Values run 1 to 21 without gaps.
    /// </summary>
    public enum eCurrency
    {
        [DescriptionWithValue("₹", "Rupees", "Paisa")]
        INR = 1,
        [DescriptionWithValue("$", "Dollars", "Cents")]
        USD = 2,
        [DescriptionWithValue("AED", "UAE Dirham", "Fils")]
        AED = 3,
        [DescriptionWithValue("SGD", "Singapore Dollar", "Cents")]
        SGD = 4,
        [DescriptionWithValue("€", "Euro", "Cents")]
        EUR = 5,
        [DescriptionWithValue("OMR", "OMR", "Baisa")]
        OMR = 6,
        [DescriptionWithValue("AUD", "Dollars", "Cents")]
        AUD = 7,
        [DescriptionWithValue("BRL", "Reais ", "Cents")]
        BRL = 8,
        [DescriptionWithValue("CAD", "Dollars", "Cents")]
        CAD = 9,
        [DescriptionWithValue("CHF", "Swiss Franc", "Centimes")]
        CHF = 10,
        [DescriptionWithValue("CNY", "Yuan", "Fen")]
        CNY = 11,
        [DescriptionWithValue("GBP", "Pound", "Pence")]
        GBP = 12,
        [DescriptionWithValue("HKD", "Dollars", "Cents")]
        HKD = 13,
        [DescriptionWithValue("JPY", "Yen", "Sen")]
        JPY = 14,
        [DescriptionWithValue("KES", "Shilling", "Cents")]
        KES = 15,
        [DescriptionWithValue("KRW", "KRW", "Jeon")]
        KRW = 16,
        [DescriptionWithValue("PHP", "Peso", "Centavos")]
        PHP = 17,
        [DescriptionWithValue("QAR", "Riyal", "Dirhams")]
        QAR = 18,
        [DescriptionWithValue("SAR", "Riyal", "Halalas")]
        SAR = 19,
        [DescriptionWithValue("TRY", "Lira", "Kurus")]
        TRY = 20,
        [DescriptionWithValue("ZAR", "Rand", "Cents")]
        ZAR = 21,
    }
    public enum eCustomerCustomView
    {
        ReceivableCustomer = 1
    }
    /// <summary>
    /// Numbers Sunday as 1 through Saturday as 7, whereas System.DayOfWeek numbers Sunday as 0;
    /// Monday is 2 here but 1 there, so converting between the two needs an offset of one, not a
    /// plain cast.
    /// </summary>
    public enum eDaysOfWeek
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 3,
        Wednesday = 4,
        Thursday = 5,
        Friday = 6,
        Saturday = 7
    }
    /// <summary>
    /// Values are explicit from 1 to 10, and names keep their mixed case and underscores, so
    /// ToString() returns for example "PARA_MISS" and parsing text must match that spelling.
    /// </summary>
    public enum eDeliveryResponse
    {
        SUBMITTED = 1,
        OBlackListed = 2,
        OSpamKeyword = 3,
        PENDINGZ = 4,
        NOTSENT = 5,
        PARA_MISS = 6,
        UNDELIV = 7,
        NORESPONSE = 8,
        INVALIDMOBILEZ = 9,
        REPEAT_SMS = 10
    }
    public enum eDesignation
    {
        Admin = 1,
        Client = 2
    }
    public enum eDisplayReport
    {
        ShowIsPopupAndDisplay = 1
    }
    public enum eDisposalInstruction
    {
        General = 1,
        Kotak = 2
    }
    /// <summary>
    /// Description holds the readable label for each document kind; values run 1 to 12 without
    /// gaps.
    /// </summary>
    public enum eDocumentType
    {
        [Description("Certificate of Incorporation")]
        CertificateofIncorporation = 1,
        [Description("PAN Card")]
        PANCard = 2,
        [Description("MOA AND AOA (IF COMPANY)")]
        MOAANDAOA = 3,
        [Description("LLP Agreement (IF LLP)")]
        LLPAgreement = 4,
        [Description("Aadhar Card")]
        AadharCard = 5,
        [Description("PAN Card of an Individual")]
        PANCardofanIndividual = 6,
        [Description("Aadhar of an Individual")]
        AadharofanIndividual = 7,
        [Description("PAN of Proprietorship (If Taken)")]
        PANofProprietorship = 8,
        [Description("SHOPEC in the name of Proprietorship")]
        SHOPECinthenameofProprietorship = 9,
        [Description("Business Registration Certificate of particular Country")]
        BusinessRegistrationCertificateofParticularCountry = 10,
        [Description("Business Tax Number Certificate (If Any)")]
        BusinessTaxNumberCertificate = 11,
        [Description("Individual’s ID (Passport)")]
        IndividualIDPassport = 12,
    }
    public enum eEnumData
    {
        enumname = 1,
        name_ = 2
    }
    public enum eEnumType
    {
        ShortName = 2
    }
    public enum eEventName
    {
        ZOHOBooksParichay_June_2018 = 1,
        ZOHOBooksParichay_Oct_2018_Surat = 2,
        ZOHOBooksParichay_Oct_2018_Baroda = 3
    }
    public enum eFacility
    {
        Barcode = 1
    }
    public enum eFeature
    {
        QCReport = 1,
        RFQ = 2
    }
    /// <summary>
    /// Values are explicit and skip 10, 11, 13 and 14, so casting one of those integers gives a
    /// value with no name. Each member carries two strings, a display label and a key; the keys are
    /// lower case except for "CommaSeparate". The member identifiers dropdown and attachment are
    /// lower case, so their ToString() output differs in case from the other members.
    /// </summary>
    public enum eFieldDataType
    {
        [DescriptionWithValue("Text Box (Single Line)", "string")]
        String = 1,
        [DescriptionWithValue("Email", "email")]
        Email = 2,
        [DescriptionWithValue("URL", "url")]
        URL = 3,
        [DescriptionWithValue("Phone", "phone")]
        Phone = 4,
        [DescriptionWithValue("Number", "number")]
        Number = 5,
        [DescriptionWithValue("Decimal", "decimal")]
        Decimal = 6,
        [DescriptionWithValue("Amount", "amount")]
        Amount = 7,
        [DescriptionWithValue("Percentage", "percent")]
        Percent = 8,
        [DescriptionWithValue("Date", "date")]
        Date = 9,
        [DescriptionWithValue("Dropdown", "dropdown")]
        dropdown = 12,
        [DescriptionWithValue("Text Box (Multi-line)", "multiline")]
        Multiline = 15,
        [DescriptionWithValue("Attachment", "attachment")]
        attachment = 16,
        [DescriptionWithValue("Text Box (Comma Separate)", "CommaSeparate")]
        CommaSeparate = 17

    }
    /// <summary>
    /// Values run 1 to 7 without gaps; 0 is not a member.
    /// </summary>
    public enum eFileType
    {
        Video = 1,
        Image = 2,
        DOC = 3,
        Audio = 4,
        MicsMedia = 5,
        PDF = 6,
        URL = 7
    }
    public enum eFileWrite
    {
        ZohoError = 1
    }
    /// <summary>
    /// Values are sparse and grouped in bands (1, 3 to 5, 30, 51, 101 to 102, 201 to 208 and 301).
    /// Casting an integer outside them, such as 2, gives a value with no name, and ToString() on it
    /// returns just the digits "2".
    /// </summary>
    public enum eFolder
    {
        ClientProfile = 1,
        ClientDocument = 3,
        ZohoContactDocument = 4,
        RFQVendorResponse = 5,
        ComponentAttachment = 30,
        BarcodeLogo = 51,
        SMSPurchaseDocument = 101,
        SMSFiles = 102,
        CPTemplateDetail = 201,
        CPQuotationImage = 202,
        CPQuotationPDF = 203,
        CPAgreementPDF = 204,
        CFacility = 205,
        TALDERIODisposalInstruction = 206,
        WhatsAppMsgFile = 207,
        WhatsAppTemplateDocument = 208,
        eWayBill = 301,
    }
    public enum eFontStyle
    {
        Normal = 1,
        Bold = 2,
    }
    public enum eForgotPassword
    {
        Email = 1,
        Massage = 2,
        Direct = 3
    }
    /// <summary>
    /// Values are explicit from 1 to 37 with no member for 28, so (eGSTState)28 is undefined and
    /// Enum.IsDefined returns false for it. The two-letter member names are what ToString()
    /// returns, while the Description holds the full upper-case name.
    /// </summary>
    public enum eGSTState
    {
        [Description("JAMMU AND KASHMIR")]
        JK = 1,
        [Description("HIMACHAL PRADESH")]
        HP = 2,
        [Description("PUNJAB")]
        PB = 3,
        [Description("CHANDIGARH")]
        CH = 4,
        [Description("UTTARAKHAND")]
        UK = 5,
        [Description("HARYANA")]
        HR = 6,
        [Description("DELHI")]
        DL = 7,
        [Description("RAJASTHAN")]
        RJ = 8,
        [Description("UTTAR PRADESH")]
        UP = 9,
        [Description("BIHAR")]
        BR = 10,
        [Description("SIKKIM")]
        SK = 11,
        [Description("ARUNACHAL PRADESH")]
        AR = 12,
        [Description("NAGALAND")]
        NL = 13,
        [Description("MANIPUR")]
        MN = 14,
        [Description("MIZORAM")]
        MZ = 15,
        [Description("TRIPURA")]
        TR = 16,
        [Description("MEGHLAYA")]
        ML = 17,
        [Description("ASSAM")]
        AS = 18,
        [Description("WEST BENGAL")]
        WB = 19,
        [Description("JHARKHAND")]
        JH = 20,
        [Description("ODISHA")]
        OD = 21,
        [Description("CHATTISGARH")]
        CG = 22,
        [Description("MADHYA PRADESH")]
        MP = 23,
        [Description("GUJARAT")]
        GJ = 24,
        [Description("DAMAN AND DIU")]
        DD = 25,
        [Description("DADRA AND NAGAR HAVELI")]
        DN = 26,
        [Description("MAHARASHTRA")]
        MH = 27,
        [Description("KARNATAKA")]
        KA = 29,
        [Description("GOA")]
        GA = 30,
        [Description("LAKSHWADEEP")]
        LD = 31,
        [Description("KERALA")]
        KL = 32,
        [Description("TAMIL NADU")]
        TN = 33,
        [Description("PUDUCHERRY")]
        PY = 34,
        [Description("ANDAMAN AND NICOBAR ISLANDS")]
        AN = 35,
        [Description("TELANGANA")]
        TS = 36,
        [Description("ANDHRA PRADESH(NEW)")]
        AD = 37
    }
    /// <summary>
    /// Values are not contiguous and business_none is -1. Zero is not a member, so a
    /// default-initialised field matches no name. The lower-case, underscored names mean ToString()
    /// returns text such as "business_registered_composition".
    /// </summary>
    public enum eGSTTreatment
    {
        business_none = -1,
        business_gst = 4,
        overseas = 7,
        consumer = 8,
        business_sez = 10,
        business_registered_composition = 12,
        deemed_export = 13,
    }
    public enum eGroup
    {
        Group = 1
    }
    /// <summary>
    /// Values 1 to 8 follow the listed order. Descriptions repeat the names except Partially_Paid,
    /// whose label is "Partially Paid". The semicolon after the closing brace is permitted by C#
    /// and has no effect.
    /// </summary>
    public enum eInvoiceStatus
    {
        [Description("Draft")]
        Draft = 1,
        [Description("Pending")]
        Pending = 2,
        [Description("Sent")]
        Sent = 3,
        [Description("Overdue")]
        Overdue = 4,
        [Description("Unpaid")]
        Unpaid = 5,
        [Description("Partially Paid")]
        Partially_Paid = 6,
        [Description("Paid")]
        Paid = 7,
        [Description("Void")]
        Void = 8
    };
    /// <summary>
    /// Mill is 1 and JobWork is 2; the Description of JobWork inserts a space, giving "Job Work".
    /// </summary>
    public enum eIssueType
    {
        [Description("Mill")]
        Mill = 1,
        [Description("Job Work")]
        JobWork = 2
    };
    public enum eItemCustomView
    {
        GroupNumberAssigned = 1,
        NoSKUGenerated = 2
    }
    public enum eLanguage
    {
        Gujarati = 1,
        English = 2,
        Hindi = 3
    }
    public enum eLoginType
    {
        Manual = 1,
        Cookies = 2
    }
    public enum eMailBoxFor
    {
        Personal = 1,
        RFQ = 2
    }
    /// <summary>
    /// For the first two members, the Description holds a shorter label than the member name, so
    /// display text and ToString() output differ for them.
    /// </summary>
    public enum eMailHostingName
    {
        [Description("Gmail")]
        GmailMail = 1,
        [Description("Zoho")]
        ZohoMail = 2,
        [Description("outlook")]
        outlook = 3
    }
    /// <summary>
    /// Values are ordinals 1 to 5, not port numbers; the number itself lives only in the
    /// Description. For example, (int)eMailPort._465 is 2 while its Description is "465", so
    /// getting the port means reading and parsing the Description.
    /// </summary>
    public enum eMailPort
    {
        [Description("587")]
        _587 = 1,
        [Description("465")]
        _465 = 2,
        [Description("110")]
        _110 = 3,
        [Description("995")]
        _995 = 4,
        [Description("25")]
        _25 = 5
    }
    /// <summary>
    /// Values run 1 to 5; Descriptions replace underscores with spaces, and RFQ_FollowUp becomes
    /// "RFQ Follow-Up".
    /// </summary>
    public enum eMailTemplateFor
    {
        [Description("RFQ Request")]
        RFQ_Request = 1,
        [Description("RFQ Submitted")]
        RFQ_Submitted = 2,
        [Description("RFQ Approved")]
        RFQ_Approved = 3,
        [Description("RFQ Follow-Up")]
        RFQ_FollowUp = 4,
        [Description("RFQ Rejection")]
        RFQ_Rejection = 5
    }
    public enum eMessageStatus
    {
        Read = 1,
        Unread = 2,
        WithHold = 3
    }
    public enum eMessageSpeed
    {
        OneMessagePerSec = 1
    }
    #region Common
    /// <summary>
    /// Each of the first 21 members carries four strings: a display name, a singular lower-case
    /// key, a short code, and a text of the form name.get("..._id"). Member names are plural, so
    /// ToString() on salesorders gives "salesorders" while its second attribute string is
    /// "salesorder". Members from Ads_Reminder onward carry no attribute, so a reflection lookup
    /// such as GetCustomAttribute returns null for them.
    /// </summary>
    public enum eModule
    {
        [DescriptionWithValue("Invoice", "invoice", "Inv", "invoice.get(\"invoice_id\")")]
        invoices = 1,
        [DescriptionWithValue("Sales Order", "salesorder", "SO", "salesorder.get(\"salesorder_id\")")]
        salesorders = 2,
        [DescriptionWithValue("Customer", "customer", "Cust", "customer.get(\"contact_id\")")]
        customer = 3,
        [DescriptionWithValue("Item", "item", "Item", "item.get(\"item_id\")")]
        items = 4,
        [DescriptionWithValue("Credit Note", "creditnote", "CN", "creditnote.get(\"creditnote_id\")")]
        creditnotes = 5,
        [DescriptionWithValue("Debit Note", "vendor_credit", "VC", "vendor_credit.get(\"vendor_credit_id\")")]
        vendorcredits = 6,
        [DescriptionWithValue("Payment Received", "customer_payment", "CP", "customer_payment.get(\"payment_id\")")]
        paymentsreceived = 7,
        [DescriptionWithValue("Purchase Order", "purchaseorder", "PO", "purchaseorder.get(\"purchaseorder_id\")")]
        purchaseorders = 8,
        [DescriptionWithValue("Payment Made", "vendor_payment", "VP", "vendor_payment.get(\"payment_id\")")]
        paymentsmade = 9,
        [DescriptionWithValue("Bills", "bill", "Bill", "bill.get(\"bill_id\")")]
        bills = 10,
        [DescriptionWithValue("Packages", "package", "PKG", "")]
        packages = 11,
        [DescriptionWithValue("Transfer Orders", "transferorder", "TO", "")]
        transferorders = 12,
        [DescriptionWithValue("Estimate", "estimate", "Est", "estimate.get(\"estimate_id\")")]
        quotes = 13,
        [DescriptionWithValue("Vendors", "vendor", "Cust", "vendor.get(\"contact_id\")")]
        vendors = 14,
        [DescriptionWithValue("Contact", "contact", "Cont", "")]
        contacts = 15,
        [DescriptionWithValue("Expense", "expense", "Exp", "")]
        expenses = 16,
        [DescriptionWithValue("Batches", "batches", "Batch", "")]
        batches = 17,
        [DescriptionWithValue("Picklist", "picklists", "PL", "")]
        picklists = 18,
        [DescriptionWithValue("Delivery Challans", "deliverychallan", "DC", "deliverychallan.get(\"deliverychallan_id\")")]
        deliverychallans = 19,
        [DescriptionWithValue("Shipments", "shipment", "SHIP", "")]
        shipments = 20,
        [DescriptionWithValue("Purchase Receives", "receive", "PR", "purchasereceives.get(\"receive_id\")")]
        purchasereceives = 21,
        /// <summary>
        /// First member without a DescriptionWithValue attribute; values continue explicitly up to
        /// 28.
        /// </summary>
        Ads_Reminder = 22,
        Table_Reservation = 23,
        WhatsApp = 24,
        WhatsAppWeb = 25,
        SMS = 26,
        Quick_Jaankari = 27,
        CallingApps = 28
    }
    /// <summary>
    /// CustomField is 0, so an unset field of this type reads as CustomField. Values are grouped in
    /// bands: 0 to 28, 101 to 104, 151 to 154, 201 to 202, 301 to 307, 401 to 414 and 501 to 508. A
    /// member added to a band can take the next free number there without renumbering the others.
    /// Several labels differ from the name; for example, HSN_SAC has "HSN/SAC".
    /// </summary>
    public enum eModuleBillField
    {
        [Description("Custom Field")]
        CustomField = 0,
        [Description("Bill Number")]
        BillNumber = 1,
        [Description("Branch")]
        Branch = 2,
        [Description("PurchaseOrder")]
        PurchaseOrder = 3,
        [Description("Bill Date")]
        BillDate = 4,
        [Description("Due Date")]
        DueDate = 5,
        [Description("Bill Status")]
        BillStatus = 6,
        [Description("GST Treatment")]
        GSTTreatment = 7,
        [Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN = 8,
        [Description("Currency Code")]
        CurrencyCode = 9,
        [Description("Exchange Rate")]
        ExchangeRate = 10,
        [Description("Adjustment")]
        Adjustment = 11,
        [Description("Adjustment Description")]
        AdjustmentDescription = 12,
        [Description("Is Discount Before Tax")]
        IsDiscountBeforeTax = 13,
        [Description("Entity Discount Percent")]
        EntityDiscountPercent = 14,
        [Description("Entity Discount Amount")]
        EntityDiscountAmount = 15,
        [Description("Discount Account")]
        DiscountAccount = 16,
        [Description("Vendor Notes")]
        VendorNotes = 17,
        [Description("Terms & Conditions")]
        TermsAndConditions = 18,
        [Description("Payment Terms")]
        PaymentTerms = 19,
        [Description("Payment Terms Label")]
        PaymentTermsLabel = 20,
        [Description("Is Billable")]
        IsBillable = 21,
        [Description("Is Landed Cost")]
        IsLandedCost = 22,
        [Description("Project Name")]
        ProjectName = 23,
        [Description("Purchase Receive Number")]
        PurchaseReceiveNumber = 24,
        [Description("Purchase Order Number")]
        PurchaseOrderNumber = 25,
        [Description("LOCATION")]
        LOCATION = 26,
        [Description("DEPARTMENT")]
        DEPARTMENT = 27,
        
        /// <summary>
        /// Continues the first band as 28, directly after DEPARTMENT at 27.
        /// </summary>
        [Description("Destination of Supply")]
        DestinationofSupply=28,
        
        /// <summary>
        /// Opens the band starting at 101, which holds the four TDS fields up to 104.
        /// </summary>
        [Description("TDS Name")]
        TDSName = 101,
        [Description("TDS Percentage")]
        TDSPercentage = 102,
        [Description("TDS Section Code")]
        TDSSectionCode = 103,
        [Description("TDS Amount")]
        TDSAmount = 104,
        /// <summary>
        /// Opens the band starting at 151 for the four TCS fields, up to 154.
        /// </summary>
        [Description("TCS Tax Name")]
        TCSTaxName = 151,
        [Description("TCS Percentage")]
        TCSPercentage = 152,
        [Description("Nature Of Collection")]
        NatureOfCollection = 153,
        [Description("TCS Amount")]
        TCSAmount = 154,
        /// <summary>
        /// The band starting at 201 holds only the vendor and customer name fields.
        /// </summary>
        [Description("Vendor Name")]
        VendorName = 201,
        [Description("Customer Name")]
        CustomerName = 202,
        /// <summary>
        /// The band starting at 301 covers tax and supply flags up to ITCEligibility at 307.
        /// </summary>
        [Description("Is Inclusive Tax")]
        IsInclusiveTax = 301,
        [Description("Item Type")]
        ItemType = 302,
        [Description("Reverse Charge Tax Name")]
        ReverseChargeTaxName = 303,
        [Description("Reverse Charge Tax Rate")]
        ReverseChargeTaxRate = 304,
        [Description("Reverse Charge Tax Type")]
        ReverseChargeTaxType = 305,
        [Description("Supply Type")]
        SupplyType = 306,
        [Description("ITC Eligibility")]
        ITCEligibility = 307,
        /// <summary>
        /// The band starting at 401 runs to DiscountAmount at 414; some of its members are written
        /// without spaces around '=', which changes nothing.
        /// </summary>
        [Description("Account")]
        Account = 401,
        [Description("Description")]
        Description = 402,
        [Description("Quantity")]
        Quantity = 403,
        [Description("Rate")]
        Rate = 404,
        [Description("HSN/SAC")]
        HSN_SAC = 405,
        [Description("Item Name")]
        ItemName = 406,
        [Description("SKU")]
        SKU = 407,
        [Description("Tax Name")]
        TaxName = 408,
        [Description("Tax Type")]
        TaxType = 409,
        [Description("Tax Percentage")]
        TaxPercentage=410,
        [Description("Item Exemption Code")]
        ItemExemptionCode=411,
        [Description("Usage unit")]
        Usageunit=412,
        [Description("Discount")]
        Discount=413,
        [Description("Discount Amount")]
        DiscountAmount=414,
        
        /// <summary>
        /// The last band starts at 501 and ends at CostCentre, 508.
        /// </summary>
        [Description("Warehouse Name")]
        WarehouseName = 501,
        [Description("Batch Reference#")]
        BatchReference = 502,
        [Description("Manufacturer Batch#")]
        ManufacturerBatch = 503,
        [Description("Manufactured Date")]
        ManufacturedDate = 504,
        [Description("Expiry Date")]
        ExpiryDate = 505,
        [Description("Quantity In")]
        QuantityIn = 506,
        [Description("Serial Numbers")]
        SerialNumbers = 507,
        [Description("Cost Centre")]
        CostCentre = 508,
    }
    /// <summary>
    /// Values run 1 to 11 without gaps. Labels use '#' where names end in No; for example,
    /// ReferenceNo has "Reference#", so matching on label text must include that symbol.
    /// </summary>
    public enum eModuleConsumptionField
    {
        [Description("InventoryAdjustment#")]
        InventoryAdjustmentNo = 1,
        [Description("Date")]
        Date = 2,
        [Description("Reference#")]
        ReferenceNo = 3,
        [Description("Adjustment Type")]
        AdjustmentType = 4,
        [Description("Reason")]
        Reason = 5,
        [Description("Item Name")]
        ItemName = 6,
        [Description("Account")]
        Account = 7,
        [Description("Inventory Account")]
        InventoryAccount = 8,
        [Description("Quantity Adjusted")]
        QuantityAdjusted = 9,
        [Description("Base Unit Qty")]
        BaseUnitQty = 10,
        [Description("Child Unit Qty")]
        ChildUnitQty = 11,
    }
    #endregion
}
