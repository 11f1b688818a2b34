/*
 * Lists the sales order fields as fixed integer codes, each paired with a readable label through a
 * System.ComponentModel.Description attribute that reflection can read back. The codes fall into
 * numeric bands by kind of field: order header values up to 26, customer name at 101, tax flags
 * from 201, shipping charge details from 251, line item values from 301, warehouse at 401, and
 * billing and shipping addresses from 501. Every value is written out, so reordering members
 * changes no number. A new member must take a number no other member already uses.
 */
namespace BOL
{
    public enum eModuleSalesorderField
    {
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("SalesOrder Number")]
        SalesOrderNumber = 1,
        [System.ComponentModel.Description("Order Date")]
        OrderDate = 2,
        [System.ComponentModel.Description("Expected Shipment Date")]
        ExpectedShipmentDate = 3,
        [System.ComponentModel.Description("Status")]
        Status = 4,
        [System.ComponentModel.Description("Notes")]
        Notes = 5,
        [System.ComponentModel.Description("Terms & Conditions")]
        TermsAndConditions = 6,
        [System.ComponentModel.Description("Branch")]
        Branch = 7,
        [System.ComponentModel.Description("Delivery Method")]
        DeliveryMethod = 8,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment = 9,
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN = 10,
        [System.ComponentModel.Description("Currency Code")]
        CurrencyCode = 11,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate = 12,
        [System.ComponentModel.Description("PurchaseOrder")]
        PurchaseOrder = 13,
        [System.ComponentModel.Description("Template Name")]
        TemplateName = 14,
        [System.ComponentModel.Description("Sales person")]
        Salesperson = 15,
        [System.ComponentModel.Description("Adjustment")]
        Adjustment = 16,
        [System.ComponentModel.Description("Adjustment Description")]
        AdjustmentDescription = 17,
        [System.ComponentModel.Description("Discount Type")]
        DiscountType = 18,
        [System.ComponentModel.Description("Is Discount Before Tax")]
        IsDiscountBeforeTax = 19,
        [System.ComponentModel.Description("Entity Discount Percent")]
        EntityDiscountPercent = 20,
        [System.ComponentModel.Description("Entity Discount Amount")]
        EntityDiscountAmount = 21,
        [System.ComponentModel.Description("Payment Terms")]
        PaymentTerms = 22,
        [System.ComponentModel.Description("Payment Terms Label")]
        PaymentTermsLabel = 23,
        [System.ComponentModel.Description("Place of Supply")]
        PlaceofSupply = 26,
        [System.ComponentModel.Description("Customer Name")]
        CustomerName = 101,
        [System.ComponentModel.Description("Is Inclusive Tax")]
        IsInclusiveTax = 201,
        [System.ComponentModel.Description("Reverse Charge Tax Name")]
        ReverseChargeTaxName = 202,
        [System.ComponentModel.Description("Reverse Charge Tax Rate")]
        ReverseChargeTaxRate = 203,
        [System.ComponentModel.Description("Reverse Charge Tax Type")]
        ReverseChargeTaxType = 204,
        [System.ComponentModel.Description("Shipping Charge")]
        ShippingCharge = 251,
        [System.ComponentModel.Description("Shipping Charge Tax Name")]
        ShippingChargeTaxName = 252,
        [System.ComponentModel.Description("Shipping Charge Tax Type")]
        ShippingChargeTaxType = 253,
        [System.ComponentModel.Description("Shipping Charge Tax %")]
        ShippingChargeTaxPercentage = 254,
        [System.ComponentModel.Description("Shipping Charge Tax Exemption Code")]
        ShippingChargeTaxExemptionCode = 255,
        [System.ComponentModel.Description("Shipping Charge SAC Code")]
        ShippingChargeSACCode = 256,
        [System.ComponentModel.Description("Item Price")]
        ItemPrice = 301,
        [System.ComponentModel.Description("Price List")]
        PriceList = 302,
        [System.ComponentModel.Description("Usage unit")]
        UsageUnit = 303,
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
        [System.ComponentModel.Description("Item Type")]
        ItemType = 317,
        [System.ComponentModel.Description("Warehouse Name")]
        WarehouseName = 401,
        [System.ComponentModel.Description("Billing Attention")]
        BillingAttention = 501,
        [System.ComponentModel.Description("Billing Address")]
        BillingAddress = 502,
        [System.ComponentModel.Description("Billing Street2")]
        BillingStreet2 = 503,
        [System.ComponentModel.Description("Billing City")]
        BillingCity = 504,
        [System.ComponentModel.Description("Billing State")]
        BillingState = 505,
        [System.ComponentModel.Description("Billing Country")]
        BillingCountry = 506,
        [System.ComponentModel.Description("Billing Code")]
        BillingCode = 507,
        [System.ComponentModel.Description("Billing Phone")]
        BillingPhone = 508,
        [System.ComponentModel.Description("Shipping Attention")]
        ShippingAttention = 509,
        [System.ComponentModel.Description("Shipping Address")]
        ShippingAddress = 510,
        [System.ComponentModel.Description("Shipping Street2")]
        ShippingStreet2 = 511,
        [System.ComponentModel.Description("Shipping City")]
        ShippingCity = 512,
        [System.ComponentModel.Description("Shipping State")]
        ShippingState = 513,
        [System.ComponentModel.Description("Shipping Country")]
        ShippingCountry = 514,
        [System.ComponentModel.Description("Shipping Code")]
        ShippingCode = 515,
        [System.ComponentModel.Description("Shipping Phone")]
        ShippingPhone = 516,
    }
}
