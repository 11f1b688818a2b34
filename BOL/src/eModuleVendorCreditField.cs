/*
 * Assigns integer codes and Description labels to vendor credit fields, banded by kind: header
 * values at 1 to 20, vendor name at 101, tax and ITC details at 151 to 155, line item values at
 * 201 to 214, and warehouse, serial, batch and cost centre values at 301 to 305. The bands and
 * numbers differ from those in eModuleSalesorderField, so a value cannot be cast from one enum to
 * the other by number. For example, Branch is 2 here but 7 there, and ItemPrice is 201 here but
 * 301 there.
 */
namespace BOL
{
    public enum eModuleVendorCreditField
    {
        /// <summary>
        /// CustomField is 0, the enum default, so an unassigned value reads as CustomField.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("Vendor Credit Number")]
        VendorCreditNumber = 1,
        [System.ComponentModel.Description("Branch")]
        Branch = 2,
        [System.ComponentModel.Description("Vendor Credit Date")]
        VendorCreditDate = 3,
        [System.ComponentModel.Description("Vendor Credit Status")]
        VendorCreditStatus = 4,
        [System.ComponentModel.Description("Notes")]
        Notes = 5,
        [System.ComponentModel.Description("Associated Bill Number")]
        AssociatedBillNumber = 6,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment = 7,
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN = 8,
        [System.ComponentModel.Description("Currency Code")]
        CurrencyCode = 9,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate = 10,
        [System.ComponentModel.Description("Adjustment")]
        Adjustment = 11,
        [System.ComponentModel.Description("Adjustment Description")]
        AdjustmentDescription = 12,
        [System.ComponentModel.Description("Is Discount Before Tax")]
        IsDiscountBeforeTax = 13,
        [System.ComponentModel.Description("Entity Discount Percent")]
        EntityDiscountPercent = 14,
        [System.ComponentModel.Description("Entity Discount Amount")]
        EntityDiscountAmount = 15,
        [System.ComponentModel.Description("Discount Account")]
        DiscountAccount = 16,
        [System.ComponentModel.Description("Reference#")]
        Reference = 17,
        [System.ComponentModel.Description("LOCATION")]
        LOCATION = 18,
        [System.ComponentModel.Description("DEPARTMENT")]
        DEPARTMENT = 19,
        [System.ComponentModel.Description("Destination of Supply")]
        DestinationofSupply = 20,
        [System.ComponentModel.Description("Vendor Name")]
        VendorName = 101,
        [System.ComponentModel.Description("Is Inclusive Tax")]
        IsInclusiveTax = 151,
        [System.ComponentModel.Description("Reverse Charge Tax Name")]
        ReverseChargeTaxName = 152,
        [System.ComponentModel.Description("Reverse Charge Tax Rate")]
        ReverseChargeTaxRate = 153,
        [System.ComponentModel.Description("Reverse Charge Tax Type")]
        ReverseChargeTaxType = 154,
        [System.ComponentModel.Description("ITC Eligibility")]
        ITCEligibility = 155,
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
        [System.ComponentModel.Description("Item Tax")]
        ItemTax = 209,
        [System.ComponentModel.Description("Item Tax Type")]
        ItemTaxType = 210,
        [System.ComponentModel.Description("Item Tax %")]
        ItemTaxPerc = 211,
        [System.ComponentModel.Description("Item Exemption Code")]
        ItemExemptionCode = 212,
        [System.ComponentModel.Description("Item Type")]
        ItemType = 213,
        [System.ComponentModel.Description("Project Name")]
        ProjectName = 214,
        [System.ComponentModel.Description("Warehouse Name")]
        WarehouseName = 301,
        [System.ComponentModel.Description("Serial Numbers")]
        SerialNumbers = 302,
        [System.ComponentModel.Description("Batch Reference#")]
        BatchReference = 303,
        [System.ComponentModel.Description("Quantity Out")]
        QuantityOut = 304,
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre = 305,
    }
}
