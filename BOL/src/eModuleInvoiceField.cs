/*
 * Defines eModuleInvoiceField, an int enum that gives each invoice field an explicit value and a
 * human-readable DescriptionAttribute caption. Values fall in the blocks 0–41, 101–105, 201–202,
 * 211–215, 251, 301–320 and 401–405. Explicit numbering keeps each value fixed when members are
 * reordered or inserted. The enum has no behaviour of its own; the caption is reached through
 * reflection on the member.
 */
using System;

namespace BOL
{
    public enum eModuleInvoiceField
    {
        /// <summary>
        /// CustomField is 0, so default(eModuleInvoiceField) and any unassigned field of this type
        /// read as CustomField.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("Invoice Number")]
        InvoiceNumber = 1,
        [System.ComponentModel.Description("Invoice Date")]
        InvoiceDate = 2,
        [System.ComponentModel.Description("Estimate Number")]
        EstimateNumber = 3,
        [System.ComponentModel.Description("Invoice Status")]
        InvoiceStatus = 4,
        [System.ComponentModel.Description("Due Date")]
        DueDate = 5,
        [System.ComponentModel.Description("Expected Payment Date")]
        ExpectedPaymentDate = 6,
        [System.ComponentModel.Description("Notes")]
        Notes = 7,
        [System.ComponentModel.Description("Terms & Conditions")]
        TermsAndConditions = 8,
        [System.ComponentModel.Description("Branch")]
        Branch = 9,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment = 10,
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN = 11,
        [System.ComponentModel.Description("Currency Code")]
        CurrencyCode = 12,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate = 13,
        /// <summary>
        /// The caption "PurchaseOrder" has no space, unlike most captions here. A caption match
        /// must use that exact spelling.
        /// </summary>
        [System.ComponentModel.Description("PurchaseOrder")]
        PurchaseOrder = 14,
        [System.ComponentModel.Description("Template Name")]
        TemplateName = 15,
        [System.ComponentModel.Description("PayPal")]
        PayPal = 16,
        /// <summary>
        /// Identifiers cannot contain a dot, so Authorize.Net is spelled Authorize_Dot_Net. Only
        /// the caption holds the real text.
        /// </summary>
        [System.ComponentModel.Description("Authorize.Net")]
        Authorize_Dot_Net = 17,
        [System.ComponentModel.Description("Google Checkout")]
        GoogleCheckout = 18,
        [System.ComponentModel.Description("Payflow Pro")]
        PayflowPro = 19,
        [System.ComponentModel.Description("Stripe")]
        Stripe = 20,
        /// <summary>
        /// An identifier cannot start with a digit, so 2Checkout is named Checkout2. A lookup by
        /// name and a lookup by caption need different strings.
        /// </summary>
        [System.ComponentModel.Description("2Checkout")]
        Checkout2 = 21,
        [System.ComponentModel.Description("Braintree")]
        Braintree = 22,
        [System.ComponentModel.Description("Forte")]
        Forte = 23,
        [System.ComponentModel.Description("WorldPay")]
        WorldPay = 24,
        [System.ComponentModel.Description("Payments Pro")]
        PaymentsPro = 25,
        [System.ComponentModel.Description("Square")]
        Square = 26,
        [System.ComponentModel.Description("WePay")]
        WePay = 27,
        [System.ComponentModel.Description("Razorpay")]
        Razorpay = 28,
        [System.ComponentModel.Description("GoCardless")]
        GoCardless = 29,
        [System.ComponentModel.Description("Partial Payments")]
        PartialPayments = 30,
        [System.ComponentModel.Description("Sales person")]
        Salesperson = 31,
        [System.ComponentModel.Description("Adjustment")]
        Adjustment = 32,
        [System.ComponentModel.Description("Adjustment Description")]
        AdjustmentDescription = 33,
        [System.ComponentModel.Description("Discount Type")]
        DiscountType = 34,
        [System.ComponentModel.Description("Is Discount Before Tax")]
        IsDiscountBeforeTax = 35,
        [System.ComponentModel.Description("Entity Discount Percent")]
        EntityDiscountPercent = 36,
        [System.ComponentModel.Description("Entity Discount Amount")]
        EntityDiscountAmount = 37,
        [System.ComponentModel.Description("Payment Terms")]
        PaymentTerms = 38,
        [System.ComponentModel.Description("Payment Terms Label")]
        PaymentTermsLabel = 39,
        [System.ComponentModel.Description("Sales Order Number")]
        SalesOrderNumber = 40,
        [System.ComponentModel.Description("Place of Supply")]
        PlaceofSupply = 41,
        /// <summary>
        /// Numbering jumps from 41 to 101 for a block that runs to 105. Values 42–100 have no
        /// member, so casting one of them yields an undefined value.
        /// </summary>
        [System.ComponentModel.Description("Customer Name")]
        CustomerName = 101,
        [System.ComponentModel.Description("Salutation")]
        Salutation = 102,
        [System.ComponentModel.Description("First Name")]
        FirstName = 103,
        [System.ComponentModel.Description("Last Name")]
        LastName = 104,
        [System.ComponentModel.Description("Email")]
        Email = 105,
        /// <summary>
        /// IsInclusiveTax and ItemType take 201 and 202. Numbering then skips to 211 for
        /// InvoiceLevelTax through InvoiceLevelTaxAuthority, and to 251 for ShippingCharge.
        /// </summary>
        [System.ComponentModel.Description("Is Inclusive Tax")]
        IsInclusiveTax = 201,
        [System.ComponentModel.Description("Item Type")]
        ItemType = 202,
        [System.ComponentModel.Description("Invoice Level Tax")]
        InvoiceLevelTax = 211,
        [System.ComponentModel.Description("Invoice Level Tax Type")]
        InvoiceLevelTaxType = 212,
        [System.ComponentModel.Description("Invoice Level Tax %")]
        InvoiceLevelTaxPerc = 213,
        [System.ComponentModel.Description("Invoice Level Tax Exemption Reason")]
        InvoiceLevelTaxExemptionReason = 214,
        [System.ComponentModel.Description("Invoice Level Tax Authority")]
        InvoiceLevelTaxAuthority = 215,
        [System.ComponentModel.Description("Shipping Charge")]
        ShippingCharge = 251,
        /// <summary>
        /// The block from 301 to 320 has no gaps. ItemPrice is 301 here but 201 in
        /// eModuleCreditNoteField, so integers cannot be carried between the two enums.
        /// </summary>
        [System.ComponentModel.Description("Item Price")]
        ItemPrice = 301,
        [System.ComponentModel.Description("Account")]
        Account = 302,
        [System.ComponentModel.Description("Usage unit")]
        Usageunit = 303,
        [System.ComponentModel.Description("Item Desc")]
        ItemDesc = 304,
        [System.ComponentModel.Description("Item Name")]
        ItemName = 305,
        [System.ComponentModel.Description("SKU")]
        SKU = 306,
        [System.ComponentModel.Description("HSN/SAC")]
        HSN_SAC = 307,
        [System.ComponentModel.Description("Quantity")]
        Quantity = 308,
        [System.ComponentModel.Description("Discount")]
        Discount = 309,
        [System.ComponentModel.Description("Discount Amount")]
        DiscountAmount = 310,
        [System.ComponentModel.Description("Expense Reference ID")]
        ExpenseReferenceID = 311,
        [System.ComponentModel.Description("Project Name")]
        ProjectName = 312,
        [System.ComponentModel.Description("Item Tax")]
        ItemTax = 313,
        [System.ComponentModel.Description("Item Tax Type")]
        ItemTaxType = 314,
        [System.ComponentModel.Description("Item Tax %")]
        ItemTaxPerc = 315,
        [System.ComponentModel.Description("Item Tax Exemption Reason")]
        ItemTaxExemptionReason = 316,
        [System.ComponentModel.Description("Supply Type")]
        SupplyType = 317,
        /// <summary>
        /// LOCATION is 318 here, 24 in eModuleCreditNoteField and 44 in eModuleCustomerField.
        /// Upper-case names need the ignoreCase overload if Enum.Parse receives other casing.
        /// </summary>
        [System.ComponentModel.Description("LOCATION")]
        LOCATION = 318,
        [System.ComponentModel.Description("DEPARTMENT")]
        DEPARTMENT = 319,
        [System.ComponentModel.Description("Item Tax Authority")]
        ItemTaxAuthority = 320,
        /// <summary>
        /// The last block runs 401–405. QuantityOut is 404 here, while eModuleCreditNoteField has
        /// QuantityIn at 307 in its own last block.
        /// </summary>
        [System.ComponentModel.Description("Warehouse Name")]
        WarehouseName = 401,
        [System.ComponentModel.Description("Serial Numbers")]
        SerialNumbers = 402,
        [System.ComponentModel.Description("Batch Reference#")]
        BatchReference = 403,
        [System.ComponentModel.Description("Quantity Out")]
        QuantityOut = 404,
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre = 405,
    }
}
