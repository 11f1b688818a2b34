/*
 * Defines eModulePaymentMadeField, an int enum that gives each payment field a fixed value and a
 * DescriptionAttribute caption. The values run 0–17, then 101, then 151–155. Any other integer
 * cast to this type is undefined. The enum has no behaviour beyond naming these values.
 */
using System;

namespace BOL
{
    public enum eModulePaymentMadeField
    {
        /// <summary>
        /// CustomField is 0, the default of this enum. An unassigned field therefore reads as
        /// CustomField.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("Payment Number")]
        PaymentNumber=1,
        [System.ComponentModel.Description("Branch")]
        Branch=2,
        [System.ComponentModel.Description("Date")]
        Date=3,
        [System.ComponentModel.Description("Vendor Name")]
        VendorName=4,
        [System.ComponentModel.Description("Description")]
        Description=5,
        [System.ComponentModel.Description("Description of Supply")]
        DescriptionofSupply=6,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate=7,
        [System.ComponentModel.Description("Amount")]
        Amount=8,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment=9,
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN=10,
        [System.ComponentModel.Description("Destination of Supply")]
        DestinationofSupply=11,
        [System.ComponentModel.Description("Payment Type")]
        PaymentType=12,
        [System.ComponentModel.Description("Paid Through")]
        PaidThrough=13,
        [System.ComponentModel.Description("Reference Number")]
        ReferenceNumber=14,
        [System.ComponentModel.Description("Bill Number")]
        BillNumber=15,
        [System.ComponentModel.Description("Bill Amount")]
        BillAmount=16,
        [System.ComponentModel.Description("Withholding Tax Amount")]
        WithholdingTaxAmount=17,
        /// <summary>
        /// Mode sits alone at 101 here, but it is 7 in eModulePaymentReceivedField. Integers for
        /// the same caption differ between the two payment enums.
        /// </summary>
        [System.ComponentModel.Description("Mode")]
        Mode=101,
        /// <summary>
        /// In these captions "ReverseCharge" is written as one word, while eModuleExpenseField uses
        /// "Reverse Charge". A caption match across the two enums would not line up.
        /// </summary>
        [System.ComponentModel.Description("ReverseCharge Tax Name")]
        ReverseChargeTaxName=151,
        [System.ComponentModel.Description("ReverseCharge Tax Percentage")]
        ReverseChargeTaxPercentage=152,
        [System.ComponentModel.Description("ReverseCharge Tax Type")]
        ReverseChargeTaxType=153,
        [System.ComponentModel.Description("Tax Account")]
        TaxAccount=154,
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre=155,
    }
}
