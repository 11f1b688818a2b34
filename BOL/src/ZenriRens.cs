/*
 * Plain data carriers for cheque payments, barcode labels, tax and HSN totals, requests for
 * quotation and quality-check reports, with no behavior beyond default values. Parent objects
 * create their child lists in their constructors, so a new RFQ, RFQ item, vendor mail, vendor
 * quote, QC header or QC row can take children at once without a null check. Members marked
 * JsonIgnore stay usable in code but are dropped by Newtonsoft.Json. Most values are nullable so
 * an unset value stays distinct from zero or false.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Web;

namespace BOL
{
    /// <summary>
    /// A cheque or payment record made of public fields, not properties. The date conversion in JU
    /// walks properties only, so Date here keeps whatever DateTimeKind it was given. All identifier
    /// fields are strings.
    /// </summary>
    public class ChequeDetail
    {
        public DateTime? Date;
        public int? Status;
        public decimal? Amount;
        public string AccountName;
        public string PaymentMode;
        public string OtherDetail;
        public string OrganizationId;
        public string ZohoContactId;
        public string ZohoBankAccountId;
        public string ZohoBankAccountName;
        public string ZohoPaymentId;
        public string ZohoBillId;
        public string ReferenceNumber;
    }

    /// <summary>
    /// Holds one barcode label's data: size, print target, item, purchase and custom-field values.
    /// It uses public fields, which both XmlSerializer and JavaScriptSerializer read.
    /// </summary>
    public class ItemBarcode
    {
        /// <summary>
        /// The chained assignment stores 0.0 in BarcodeHeight and then the same value in
        /// BarcodeWidth, so both start with HasValue true rather than null. A new label also prints
        /// for an item, is not blank and has an empty ReferenceNo. Every other field stays null.
        /// </summary>
        public ItemBarcode()
        {
            this.BarcodeWidth = this.BarcodeHeight = 0.00;
            this.IsBlank = false;
            this.BarcodePrintFor  = eBarcodePrintFor.Item;
            this.ReferenceNo = string.Empty;
        }
        public double? BarcodeWidth;
        public double? BarcodeHeight;
        public bool IsBlank;
        public eBarcodePrintFor BarcodePrintFor;
        public string OrgId;
        public string OrgName;
        public string Barcode;
        public string OldBarcode;
        public string SKU;
        public string ISBN;
        public string ItemId;
        public string ImgURL;
        public string ItemName;
        public string AliasName;
        public string SalesDescription;
        public double? Quantity;
        public DateTime? PurchaseDate;
        public string VendorCode;
        public double? PurchaseRate;
        public string HSN;
        public string BillNo;
        public string VendorName;
        public double? Rate;
        public decimal? MRP;
        public string Desc;
        /// <summary>
        /// From here on, quantities, weights, rates and dates such as GrossWT, CFqty and mfg_date
        /// are strings carried as given. Any parsing or formatting belongs to the code that reads
        /// them.
        /// </summary>
        public string PCSRate;
        public string SalesOrderNo;
        public string CustomerName;
        public string Box;
        public string Cone;
        public string GrossWT;
        public string LessWT;
        public string InABox;
        public string mfg_date;
        public string SqFootRate;
        public string cf_total_number_of_sheets;
        public string cf_sheet_code;
        public string WarehouseBinDetail_1;
        public string WarehouseBinDetail_2;
        public string CFsize;
        public string CFstatus;
        public string PhysicalAFS;
        public string Unit;
        public string Finish;
        public string CFColour;
        public string Brand;
        public string CFdesign_no;
        public string Barcode_Item_Name;
        public string CFitem_code;
        public string CFqty;
        public string CFMTR;
        public string CFCode;
        public string cf_fnsku;
        public string CFQTYInPcs;
        public string exp_date;
        public string cf_color;
        public string cf_attributes;
        public string cf_item_no;
        public string InvoiceNo;
        public string cf_batch_no;
        public string cf_net_weight;
        public string cf_pkd;
        public string cf_ex_d;
        public string cf_company_name;
        public string Serial_Numbers;
        public string Batch_Number;
        public bool IsPrintLabel;
        public string ReferenceNo;
    }
    public class NameId
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Tax totals for one TaxPercentage. Every amount is a non-nullable double, so a tax that does
    /// not apply reads 0 rather than null.
    /// </summary>
    public class TaxSummary
    {
        public double TaxPercentage { get; set; }
        public double TaxableAmount { get; set; }
        public double IGSTAmount { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTAmount { get; set; }
        public double CESSAmount { get; set; }
    }

    /// <summary>
    /// Totals for one HSN_SAC code, with a rate and an amount for each tax kind. Only ItemCount is
    /// nullable, so only it can show that no value was set.
    /// </summary>
    public class HSNSummary
    {
        public string HSN_SAC { get; set; }
        public double TaxableAmount { get; set; }
        public int? ItemCount { get; set; }
        public double TaxPercentage { get; set; }
        public double TotalTaxAmount { get; set; }
        public double IGSTPerc { get; set; }
        public double IGSTAmount { get; set; }
        public double CGSTPerc { get; set; }
        public double CGSTAmount { get; set; }
        public double SGSTPerc { get; set; }
        public double SGSTAmount { get; set; }
        public double CESSPerc { get; set; }
        public double CESSAmount { get; set; }
    }


    #region RFQ
    public class RFQ
    {
        /// <summary>
        /// Both lists start empty, so a new RFQ serializes lstRFQItem as an empty array rather than
        /// null, and items or vendor mails can be appended at once.
        /// </summary>
        public RFQ()
        {
            lstRFQItem = new List<RFQItem>();
            lstRFQVendorMail = new List<RFQVendorMail>();
        }
        public int? RFQId { get; set; }
        public string OrganizationId { get; set; }
        public string FullRFQNumber { get; set; }
        public DateTime? RFQDate { get; set; }
        public string SalesNote { get; set; }
        public string PurchaseNote { get; set; }
        public string Module { get; set; }
        public string ModuleId { get; set; }
        public string TermsAndCondition { get; set; }

        public List<RFQItem> lstRFQItem { get; set; }

        //------Hide------
        [Newtonsoft.Json.JsonIgnore]
        public int? eModule { get; set; }
        /// <summary>
        /// Only Newtonsoft.Json honors JsonIgnore; it then neither writes nor reads eModule,
        /// MailTemplateId or lstRFQVendorMail. JU.zSerializeJSON and zDeserializeJSON use
        /// JavaScriptSerializer, which does not look at this attribute, so through them these
        /// members still round-trip.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int? MailTemplateId { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public List<RFQVendorMail> lstRFQVendorMail { get; set; }
    }

    /// <summary>
    /// Mail data for one vendor on an RFQ, held in public fields. TestMailId starts as an empty
    /// string and lstRFQItemCF as an empty list, so neither is null on a new object.
    /// </summary>
    public class RFQVendorMail
    {
        public RFQVendorMail()
        {
            TestMailId = string.Empty;
            lstRFQItemCF = new List<RFQItemCF>();
        }
        public decimal? Quantity;
        public DateTime? DeliveryDate;
        public string ZohoContactId;
        public string Note;
        public string TestMailId;
        public List<RFQItemCF> lstRFQItemCF;

    }
    public class RFQItem
    {
        /// <summary>
        /// All three child lists start empty, so loops over a freshly built item never meet a null
        /// list.
        /// </summary>
        public RFQItem()
        {
            lstRFQItemCF = new List<RFQItemCF>();
            lstRFQItemVendor = new List<RFQItemVendor>();
            lstRFQItemCategoryPara = new List<RFQItemCategoryPara>();
        }
        public int? RFQItemId { get; set; }
        public string ItemName { get; set; }
        public decimal? Quantity { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public string ZohoItemId { get; set; }
        public string POStatus { get; set; }
        public int? ItemGroupId { get; set; }
        public string GroupName { get; set; }
        public decimal? ProfitPerc { get; set; }
        public string ZohoCategoryId { get; set; }

        /// <summary>
        /// eOldPOStatus and ePOStatus exist only in code, while Newtonsoft.Json carries just the
        /// string POStatus. Nothing in this class keeps the string and the codes in step.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int? eOldPOStatus { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int? ePOStatus { get; set; }

        public List<RFQItemVendor> lstRFQItemVendor { get; set; }
        public List<RFQItemCF> lstRFQItemCF { get; set; }


        /// <summary>
        /// Unlike the vendor and custom-field lists above, category parameters are left out of
        /// Newtonsoft.Json output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public List<RFQItemCategoryPara> lstRFQItemCategoryPara { get; set; }


    }

    /// <summary>
    /// One custom field value on an RFQ item. The data type travels as the text FieldDataType,
    /// while eFieldDataType exists only in code.
    /// </summary>
    public class RFQItemCF
    {
        public int? ZohoRFQItemCFId { get; set; }
        public int? ZohoCustomFieldId { get; set; }
        public string ZBCFId { get; set; }
        public string Name { get; set; }
        public int? SerialNo { get; set; }
        public string FieldDataType { get; set; }
        public string DropDownCFField { get; set; }
        public string Value { get; set; }
     
        [Newtonsoft.Json.JsonIgnore]
        public int? eFieldDataType { get; set; }
    }

    public class RFQItemVendor
    {
        public RFQItemVendor()
        {
            lstRFQItemParaValue = new List<RFQItemParaValue>();
        }
        public int? RFQItemVendorId { get; set; }
        public string ZohoContactId { get; set; }
        public decimal? VendorRate { get; set; }
        public string VendorResponse { get; set; }
        public int? DeliveryDay { get; set; }
        public string Note { get; set; }
        public string Accepted { get; set; }

        public List<RFQItemParaValue> lstRFQItemParaValue { get; set; }

        /// <summary>
        /// Unlike the nullable members above, eVendorResponse and eAccepted are plain ints and read
        /// 0 when unset. They are hidden from Newtonsoft.Json, while VendorResponse and Accepted
        /// carry the text forms.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int eVendorResponse { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public int eAccepted { get; set; }
    }


    /// <summary>
    /// A category parameter value held in public fields. RFQItem keeps a list of these but leaves
    /// it out of its Newtonsoft.Json output.
    /// </summary>
    public class RFQItemCategoryPara
    {
        public int? ItemParaValueId;
        public int? eFieldDataType;
        public string ParaName;
        public string ParaValue;
        public string UnitName;
    }

    public class RFQItemParaValue
    {
        public int? ItemParaValueId { get; set; }
        public int? ItemCategoryParaId { get; set; }
        public string ParaName { get; set; }
        public int? SerialNo { get; set; }
        public string FieldDataType { get; set; }
        public string Placeholder{ get; set; }
        public string UnitName { get; set; }
        public string DropDownCFField { get; set; }
        public string ParaValue { get; set; }
}
    #endregion

    #region QC Module

    public class  ManQCHeader
    {
         /// <summary>
         /// Creates both lists and the paragraph, so a new section never has a null column-header
         /// list, row list or paragraph.
         /// </summary>
         public ManQCHeader()
        {
            this.lstManQCColumnHeader = new List<ManQCColumnHeader>();
            this.lstManQCRow = new List<ManQCRow>();
            this.objManQCParagraph = new ManQCParagraph();
        }
        public int? QCHeaderId { get; set; }
        public int? QCReportId { get; set; }
        public int? HeaderSrNo { get; set; }
        public string HeaderName { get; set; }
        public string RowHeaderName { get; set; }        
        public int? eQCHeaderType { get; set; }

        public List<ManQCColumnHeader> lstManQCColumnHeader { get; set; }
        public List<ManQCRow> lstManQCRow { get; set; }
        public ManQCParagraph objManQCParagraph { get; set; }
    }
    public class ManQCColumnHeader
    {
        public int? QCColumnHeaderId { get; set; }
        public int? QCHeaderId { get; set; }
        public string HeaderName { get; set; }
    }
    /// <summary>
    /// A table row whose cells are in lstManQCColumn, with QCHeaderId tying it to its section.
    /// </summary>
    public class ManQCRow
    {
        public ManQCRow()
        {
            this.lstManQCColumn = new List<ManQCColumn>();
        }
        public int? QCRowId { get; set; }
        public int? QCHeaderId { get; set; }
        public string RowName { get; set; }
        public List<ManQCColumn> lstManQCColumn { get; set; }
    }
    public class ManQCColumn
    {
        public int? QCColumnId { get; set; }
        public int? QCRowId { get; set; }
        public string ColumnName { get; set; }
    }
    public class ManQCParagraph
    {
        public int? QCParagraphId { get; set; }
        public string ParagraphValue { get; set; }
    }
    /// <summary>
    /// A print request for the QC reports of one main module and organization. lstModuleDetail has
    /// no initializer, so it is null until assigned.
    /// </summary>
    public class QCReportPrintDetail
    {
        public int QCMainModule { get; set; }
        public string OrganizationId { get; set; }
        public int? ClientId { get; set; }
        public List<QCReportModuleDetail> lstModuleDetail { get; set; }
    }
    /// <summary>
    /// Source document, item and batch for one report. ModuleDate, ManufacturerDate and ExpiryDate
    /// are strings, so no date parsing or time-zone handling touches them in this class.
    /// </summary>
    public class QCReportModuleDetail
    {
        public int QCReportId { get; set; }
        public int eModule { get; set; }
        public string ModuleId { get; set; }
        public string ModuleNo { get; set; }
        public string ModuleDate { get; set; }
        public string ContactName { get; set; }

        public string ItemId { get; set; }
        public string ItemName { get; set; }

        public string BatchInId { get; set; }
        public string BatchNumber { get; set; }
        public string ExternalBatchNumber { get; set; }
        public string ManufacturerDate { get; set; }
        public string ExpiryDate { get; set; }
    }

    #endregion

    #region EconomicApp

    /// <summary>
    /// A reply with status text, a message and an OTP confirmation flag. The constructor sets both
    /// strings empty and the flag false, so a new reply holds no nulls.
    /// </summary>
    public class EconomicAppComm
    {
        public EconomicAppComm()
        {
            this.status = string.Empty;
            this.message = string.Empty;
            this.IsConfirmOTP = false;
        }
        public string status { get; set; }
        public string message { get; set; }
        public bool IsConfirmOTP { get; set; }
    }

    #endregion

}
