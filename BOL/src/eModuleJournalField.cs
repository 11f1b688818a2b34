/*
 * Defines eModuleJournalField, an int enum that pairs each journal field with an explicit value
 * and a DescriptionAttribute caption. Values fall in the blocks 0, 2–13, 101–104, 201 and 301–308.
 * The type holds no state and has no methods.
 */
using System;

namespace BOL
{
    public enum eModuleJournalField
    {
        /// <summary>
        /// No member has value 1, because numbering goes from CustomField at 0 straight to
        /// JournalNumberPrefix at 2. As a result, (eModuleJournalField)1 is undefined and its
        /// ToString returns "1".
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("Journal Number Prefix")]
        JournalNumberPrefix=2,
        [System.ComponentModel.Description("Journal Number Suffix")]
        JournalNumberSuffix=3,
        [System.ComponentModel.Description("Journal Date")]
        JournalDate=4,
        [System.ComponentModel.Description("Reference Number")]
        ReferenceNumber=5,
        [System.ComponentModel.Description("Notes")]
        Notes=6,
        [System.ComponentModel.Description("Status")]
        Status=7,
        [System.ComponentModel.Description("Journal Type")]
        JournalType=8,
        [System.ComponentModel.Description("Currency")]
        Currency=9,
        [System.ComponentModel.Description("Branch")]
        Branch=10,
        [System.ComponentModel.Description("Exchange Rate")]
        ExchangeRate=11,
        [System.ComponentModel.Description("Credit")]
        Credit=12,
        [System.ComponentModel.Description("Debit")]
        Debit=13,
        /// <summary>
        /// A new block starts at 101 and runs to 104. After that, ContactName stands alone at 201,
        /// and the last block runs 301–308.
        /// </summary>
        [System.ComponentModel.Description("Account")]
        Account=101,
        [System.ComponentModel.Description("Description")]
        Description=102,
        [System.ComponentModel.Description("Item Tax Exemption Reason")]
        ItemTaxExemptionReason=103,
        [System.ComponentModel.Description("Project Name")]
        ProjectName=104,
        [System.ComponentModel.Description("Contact Name")]
        ContactName=201,
        [System.ComponentModel.Description("Tax Name")]
        TaxName=301,
        [System.ComponentModel.Description("Tax Type")]
        TaxType=302,
        [System.ComponentModel.Description("Tax Percentage")]
        TaxPercentage=303,
        [System.ComponentModel.Description("Exemption Code")]
        ExemptionCode=304,
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre=305,
        [System.ComponentModel.Description("Account Type")]
        AccountType=306,
        [System.ComponentModel.Description("Journal Entry Type")]
        JournalEntryType=307,
        [System.ComponentModel.Description("Bill Detail")]
        BillDetail=308,
    }
}
