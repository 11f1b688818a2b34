/*
 * Defines eModuleCreditNoteField, an int-backed enum whose members each carry a
 * System.ComponentModel.Description caption, so code can go from a member to a readable label and
 * back by reading DescriptionAttribute through reflection. Every member has an explicit value, and
 * the values fall in separate numeric blocks: 0–26, 101, 111, 121, 151–155, 201–217 and 301–308.
 * Because the numbers are written out, the order of declaration does not affect them. The type
 * holds no state and has no methods; it only names values and their captions.
 */
using System;

namespace BOL
{
    /// <summary>
    /// Integers between the blocks have no member. For example, (eModuleCreditNoteField)27 or
    /// (eModuleCreditNoteField)150 still compiles, but Enum.IsDefined returns false for it and
    /// ToString prints the bare number. Code that casts integers into this type should therefore
    /// check them first.
    /// </summary>
    public enum eModuleCreditNoteField
    {
        /// <summary>
        /// CustomField is 0, which is also default(eModuleCreditNoteField). A field or array slot
        /// of this type that was never assigned therefore reads as CustomField rather than failing.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("Credit Note Number")]
        CreditNoteNumber = 1,
        [System.ComponentModel.Description("Credit Note Date")]
        CreditNoteDate = 2,
        [System.ComponentModel.Description("Credit Note Status")]
        CreditNoteStatus = 3,
        [System.ComponentModel.Description("Associated Invoice Number")]
        AssociatedInvoiceNumber = 4,
        [System.ComponentModel.Description("Notes")]
        Notes = 5,
        [System.ComponentModel.Description("Terms & Conditions")]
        TermsAndConditions = 6,
        [System.ComponentModel.Description("Applied Invoice Number")]
        AppliedInvoiceNumber = 7,
        /// <summary>
        /// The member name and the caption differ in spacing and case. Enum.Parse needs
        /// "AmounttobeAppliedtoInvoice", while a match on the caption needs "Amount to be Applied
        /// to Invoice".
        /// </summary>
        [System.ComponentModel.Description("Amount to be Applied to Invoice")]
        AmounttobeAppliedtoInvoice = 8,
        [System.ComponentModel.Description("Branch")]
        Branch = 9,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment = 10,
        /// <summary>
        /// An underscore replaces the parentheses, which an identifier cannot hold. The caption
        /// keeps the full text "GST Identification Number (GSTIN)".
        /// </summary>
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN = 11,
        [System.ComponentModel.Description("Reason")]
        Reason = 12,
        [System.ComponentModel.Description("Currency Code")]
        CurrencyCode = 13,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate = 14,
        /// <summary>
        /// The caption ends with a # that the member name Reference lacks, so the name and the
        /// caption cannot stand in for each other as lookup keys.
        /// </summary>
        [System.ComponentModel.Description("Reference#")]
        Reference = 15,
        [System.ComponentModel.Description("Template Name")]
        TemplateName = 16,
        [System.ComponentModel.Description("Adjustment")]
        Adjustment = 17,
        [System.ComponentModel.Description("Adjustment Description")]
        AdjustmentDescription = 18,
        [System.ComponentModel.Description("Discount Type")]
        DiscountType = 19,
        [System.ComponentModel.Description("Is Discount Before Tax")]
        IsDiscountBeforeTax = 20,
        [System.ComponentModel.Description("Entity Discount Percent")]
        EntityDiscountPercent = 21,
        [System.ComponentModel.Description("Sales person")]
        Salesperson = 22,
        [System.ComponentModel.Description("Entity Discount Amount")]
        EntityDiscountAmount = 23,
        [System.ComponentModel.Description("LOCATION")]
        LOCATION = 24,
        [System.ComponentModel.Description("DEPARTMENT")]
        DEPARTMENT = 25,
        [System.ComponentModel.Description("Place of Supply")]
        PlaceofSupply = 26,
        /// <summary>
        /// Numbering jumps here from 26 to 101, and later to 111, 121, 151, 201 and 301. A new
        /// member can take the next free number in its block (27, 156, 218 or 309) and leave every
        /// existing value unchanged. Renumbering would make any stored integer resolve to a
        /// different member.
        /// </summary>
        [System.ComponentModel.Description("Customer Name")]
        CustomerName = 101,
        [System.ComponentModel.Description("Is Inclusive Tax")]
        IsInclusiveTax = 111,
        [System.ComponentModel.Description("Shipping Charge")]
        ShippingCharge = 121,
        [System.ComponentModel.Description("Credit Note Level Tax")]
        CreditNoteLevelTax = 151,
        [System.ComponentModel.Description("Credit Note Level Tax Type")]
        CreditNoteLevelTaxType = 152,
        [System.ComponentModel.Description("Credit Note Level Tax %")]
        CreditNoteLevelTaxPerc = 153,
        [System.ComponentModel.Description("Credit Note Level Tax Exemption Reason")]
        CreditNoteLevelTaxExemptionReason = 154,
        [System.ComponentModel.Description("Credit Note Level Tax Authority")]
        CreditNoteLevelTaxAuthority = 155,
        /// <summary>
        /// ItemPrice is 201 in this enum but 301 in eModuleInvoiceField. A value taken from one
        /// field enum therefore cannot be cast into another and keep its meaning.
        /// </summary>
        [System.ComponentModel.Description("Item Price")]
        ItemPrice = 201,
        [System.ComponentModel.Description("Account")]
        Account = 202,
        [System.ComponentModel.Description("Usage unit")]
        Usageunit = 203,
        [System.ComponentModel.Description("Item Desc")]
        ItemDesc = 204,
        [System.ComponentModel.Description("Item Name")]
        ItemName = 205,
        [System.ComponentModel.Description("SKU")]
        SKU = 206,
        [System.ComponentModel.Description("HSN/SAC")]
        HSN_SAC = 207,
        [System.ComponentModel.Description("Quantity")]
        Quantity = 208,
        [System.ComponentModel.Description("Discount")]
        Discount = 209,
        [System.ComponentModel.Description("Discount Amount")]
        DiscountAmount = 210,
        [System.ComponentModel.Description("Item Tax")]
        ItemTax = 211,
        [System.ComponentModel.Description("Item Tax Type")]
        ItemTaxType = 212,
        [System.ComponentModel.Description("Item Tax %")]
        ItemTaxPerc = 213,
        [System.ComponentModel.Description("Item Tax Exemption Reason")]
        ItemTaxExemptionReason = 214,
        [System.ComponentModel.Description("Item Type")]
        ItemType = 215,
        [System.ComponentModel.Description("Project Name")]
        ProjectName = 216,
        [System.ComponentModel.Description("Item Tax Authority")]
        ItemTaxAuthority = 217,
        [System.ComponentModel.Description("Warehouse Name")]
        WarehouseName = 301,
        [System.ComponentModel.Description("Serial Numbers")]
        SerialNumbers = 302,
        [System.ComponentModel.Description("Batch Reference#")]
        BatchReference = 303,
        [System.ComponentModel.Description("Manufacturer Batch#")]
        ManufacturerBatch = 304,
        [System.ComponentModel.Description("Manufactured Date")]
        ManufacturedDate = 305,
        [System.ComponentModel.Description("Expiry Date")]
        ExpiryDate = 306,
        [System.ComponentModel.Description("Quantity In")]
        QuantityIn = 307,
        /// <summary>
        /// CostCentre ends the last block at 308. The same caption is 160 in eModuleExpenseField
        /// and 405 in eModuleInvoiceField.
        /// </summary>
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre = 308,
    }

}
