/*
 * Models one bank account and a paged list of accounts. A single account is read from an edit page
 * under the "bankaccount" key, and the list is read under "bankaccounts". Each account carries its
 * balances, counts and flags, plus an error message and the organization's id and name.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class BankAccount
    {
        public string ModuleName = "bankaccounts/editpage";
        public string ObjectName = "bankaccount";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string account_id { get; set; }
        public string account_name { get; set; }
        public string beneficiary_name { get; set; }
        public string account_code { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        public string account_type { get; set; }
        public string account_number { get; set; }
        /// <summary>
        /// The counts are plain ints, so a missing value reads as 0 and cannot be told apart from a
        /// real zero.
        /// </summary>
        public int uncategorized_transactions { get; set; }
        public int total_unprinted_checks { get; set; }
        public bool is_active { get; set; }
        /// <summary>
        /// balance, bank_balance and bcy_balance are kept as three separate doubles, so none of
        /// them is derived from the others here.
        /// </summary>
        public double balance { get; set; }
        public double bank_balance { get; set; }
        public double bcy_balance { get; set; }
        public string bank_name { get; set; }
        public string routing_number { get; set; }
        /// <summary>
        /// These flags are nullable, unlike is_active, so an absent value stays null.
        /// </summary>
        public bool? is_primary_account { get; set; }
        public bool? is_paypal_account { get; set; }
        public bool? is_direct_paypal { get; set; }
        public int statement_suggestion_count { get; set; }
        public string description { get; set; }
    }

    public class BankAccountList
    {
        public string ModuleName = "bankaccounts";
        public string ObjectName = "bankaccounts";

        /// <summary>
        /// Starts with an empty account list, so the accounts are never null even when a response
        /// omits them.
        /// </summary>
        public BankAccountList() { bankaccounts = new List<BankAccount>(); }
        public string ErrorMessage { get; set; }
        public List<BankAccount> bankaccounts { get; set; }
        public PageContext page_context { get; set; }
    }
}
