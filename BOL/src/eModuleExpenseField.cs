/*
 * Defines eModuleExpenseField, an int enum that pairs each expense field with a fixed value and a
 * DescriptionAttribute caption. The values run 0–28, then 101, then 151–160, with nothing defined
 * in between. The type has no methods or state; callers convert between member, integer and
 * caption themselves.
 */
using System;

namespace BOL
{
    public enum eModuleExpenseField
    {
        /// <summary>
        /// CustomField is 0, the default value of this enum type. An unassigned field therefore
        /// reads as CustomField.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField=0,
        [System.ComponentModel.Description("Entry Number")]
        EntryNumber=1,
        [System.ComponentModel.Description("Expense Date")]
        ExpenseDate=2,
        [System.ComponentModel.Description("Paid Through")]
        PaidThrough=3,
        [System.ComponentModel.Description("Vendor")]
        Vendor=4,
        [System.ComponentModel.Description("Branch")]
        Branch=5,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment=6,
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN=7,
        [System.ComponentModel.Description("Currency Code")]
        CurrencyCode=8,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate=9,
        [System.ComponentModel.Description("Mileage Rate")]
        MileageRate=10,
        [System.ComponentModel.Description("Distance")]
        Distance=11,
        [System.ComponentModel.Description("Start Odometer Reading")]
        StartOdometerReading=12,
        [System.ComponentModel.Description("End Odometer Reading")]
        EndOdometerReading=13,
        [System.ComponentModel.Description("Mileage Unit")]
        MileageUnit=14,
        [System.ComponentModel.Description("Mileage Type")]
        MileageType=15,
        [System.ComponentModel.Description("Employee Email")]
        EmployeeEmail=16,
        [System.ComponentModel.Description("Is Billable")]
        IsBillable=17,
        /// <summary>
        /// Reference (18) and ExpenseReferenceID (19) are separate members. Reference's caption
        /// adds a # that its name does not have.
        /// </summary>
        [System.ComponentModel.Description("Reference#")]
        Reference=18,
        [System.ComponentModel.Description("Expense Reference ID")]
        ExpenseReferenceID=19,
        [System.ComponentModel.Description("Expense Account")]
        ExpenseAccount=20,
        [System.ComponentModel.Description("Expense Description")]
        ExpenseDescription=21,
        [System.ComponentModel.Description("Expense Amount")]
        ExpenseAmount=22,
        /// <summary>
        /// The caption "HSN/SAC" contains a slash, which an identifier cannot hold, so the name
        /// uses an underscore.
        /// </summary>
        [System.ComponentModel.Description("HSN/SAC")]
        HSN_SAC=23,
        [System.ComponentModel.Description("Expense Type")]
        ExpenseType=24,
        [System.ComponentModel.Description("Project Name")]
        ProjectName=25,
        [System.ComponentModel.Description("LOCATION")]
        LOCATION=26,
        [System.ComponentModel.Description("DEPARTMENT")]
        DEPARTMENT=27,
        [System.ComponentModel.Description("Destination of Supply")]
        DestinationofSupply=28,
        /// <summary>
        /// CustomerName is the only member at 101. The next block starts at 151 and runs without
        /// gaps to 160, so 102–150 are undefined.
        /// </summary>
        [System.ComponentModel.Description("Customer Name")]
        CustomerName=101,
        [System.ComponentModel.Description("Is Inclusive Tax")]
        IsInclusiveTax=151,
        [System.ComponentModel.Description("Reverse Charge Tax Name")]
        ReverseChargeTaxName=152,
        [System.ComponentModel.Description("Reverse Charge Tax Rate")]
        ReverseChargeTaxRate=153,
        [System.ComponentModel.Description("Reverse Charge Tax Type")]
        ReverseChargeTaxType=154,
        [System.ComponentModel.Description("Tax Name")]
        TaxName=155,
        [System.ComponentModel.Description("Tax Percentage")]
        TaxPercentage=156,
        [System.ComponentModel.Description("Tax Type")]
        TaxType=157,
        [System.ComponentModel.Description("ITC Eligibility")]
        ITCEligibility=158,
        [System.ComponentModel.Description("Item Exemption Code")]
        ItemExemptionCode=159,
        /// <summary>
        /// CostCentre is 160 here, 308 in eModuleCreditNoteField and 405 in eModuleInvoiceField.
        /// Its integer is meaningful only within this enum.
        /// </summary>
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre=160,
    }
}
