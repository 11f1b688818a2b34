/*
 * Defines eModulePaymentReceivedField, an int enum that pairs each payment field with an explicit
 * value and a DescriptionAttribute caption. The values fall in the blocks 0–14, 101–104, 201–204
 * and 301–304. Values in the gaps have no member. The type has no methods or state.
 */
using System;

namespace BOL
{
    public enum eModulePaymentReceivedField
    {
        /// <summary>
        /// CustomField is 0, so default(eModulePaymentReceivedField) and any unassigned field of
        /// this type read as CustomField.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("Payment Number Prefix")]
        PaymentNumberPrefix=1,
        [System.ComponentModel.Description("Payment Number Suffix")]
        PaymentNumberSuffix=2,
        [System.ComponentModel.Description("Date")]
        Date=3,
        [System.ComponentModel.Description("Branch")]
        Branch=4,
        [System.ComponentModel.Description("Description of Supply")]
        DescriptionofSupply=5,
        [System.ComponentModel.Description("Payment Type")]
        PaymentType=6,
        /// <summary>
        /// Mode is 7 here but 101 in eModulePaymentMadeField. A stored integer must be read with
        /// the enum it came from.
        /// </summary>
        [System.ComponentModel.Description("Mode")]
        Mode=7,
        [System.ComponentModel.Description("Description")]
        Description=8,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate=9,
        [System.ComponentModel.Description("Amount")]
        Amount=10,
        [System.ComponentModel.Description("Deposit To")]
        DepositTo=11,
        [System.ComponentModel.Description("Bank Charges")]
        BankCharges=12,
        [System.ComponentModel.Description("Reference Number")]
        ReferenceNumber=13,
        [System.ComponentModel.Description("Template Name")]
        TemplateName=14,
        /// <summary>
        /// From here the values come in blocks of four: 101–104, then 201–204, then 301–304. A new
        /// member can take the next number in its block without moving others.
        /// </summary>
        [System.ComponentModel.Description("Customer Name")]
        CustomerName=101,
        [System.ComponentModel.Description("Place of Supply")]
        PlaceofSupply=102,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment=103,
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN=104,
        [System.ComponentModel.Description("Tax Name")]
        TaxName=201,
        [System.ComponentModel.Description("Tax Percentage")]
        TaxPercentage=202,
        [System.ComponentModel.Description("Tax Type")]
        TaxType=203,
        [System.ComponentModel.Description("Tax Account")]
        TaxAccount=204,
        /// <summary>
        /// InvoiceNumber is 301 here but 1 in eModuleInvoiceField. The two enums share captions,
        /// not numbers.
        /// </summary>
        [System.ComponentModel.Description("Invoice Number")]
        InvoiceNumber=301,
        [System.ComponentModel.Description("Amount Applied to Invoice")]
        AmountAppliedtoInvoice=302,
        [System.ComponentModel.Description("Withholding Tax Amount")]
        WithholdingTaxAmount=303,
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre=304,
    }
}
