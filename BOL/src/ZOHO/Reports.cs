/*
 * Models account reports built from one recursive AccountTransaction type. BalanceSheetList and
 * AccountTransactionList each wrap a list of AccountTransaction with organization fields and a
 * PageContext, and each starts that list empty. An AccountTransaction can hold child transactions
 * and a nested account of the same type, so the data forms a tree whose depth this code does not
 * limit. BalanceSheet repeats only the total, name and child-list fields of AccountTransaction.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class BalanceSheetList
    {
        public BalanceSheetList()
        {
            balance_sheet = new List<AccountTransaction>();
        }

        /// <summary>
        /// The ModuleName values differ, but both wrappers hold the same element type, so rows from
        /// either report can go through the same handling.
        /// </summary>
        public string ModuleName = "reports/balancesheet";
        public string ObjectName = "balance_sheet";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<AccountTransaction> balance_sheet { get; set; }
        public PageContext page_context { get; set; }
    }
    public class AccountTransactionList
    {
        public AccountTransactionList()
        {
            account_transactions = new List<AccountTransaction>();
        }

        public string ModuleName = "reports/accounttransaction";
        public string ObjectName = "account_transactions";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<AccountTransaction> account_transactions { get; set; }
        public PageContext page_context { get; set; }
    }
    /// <summary>
    /// A node may carry totals, child transactions and entry fields at once. Code that walks it
    /// must recurse through account_transactions and account and stop where they are null, which is
    /// how both start.
    /// </summary>
    public class AccountTransaction
    {
        public string ModuleName = "account_transactions";
        public string ObjectName = "account_transactions";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public double total { get; set; }
        public string total_label { get; set; }
        public List<AccountTransaction> account_transactions { get; set; }
        public string name { get; set; }
        /// <summary>
        /// previous_total is a List&lt;object&gt;, so each entry needs a type check before numeric
        /// use.
        /// </summary>
        public List<object> previous_total { get; set; }
        public string date { get; set; }
        public string date_formatted { get; set; }
        public string account_group { get; set; }
        public string account_group_formatted { get; set; }
        public string account_type { get; set; }
        public string account_type_formatted { get; set; }
        public string account_name { get; set; }
        public string account_code { get; set; }
        public AccountTransaction account { get; set; }
        public string transaction_details { get; set; }
        public string transaction_id { get; set; }
        public string offset_account_id { get; set; }
        public string offset_account_type { get; set; }
        public string offset_account_type_formatted { get; set; }
        public string transaction_type { get; set; }
        public string transaction_type_formatted { get; set; }
        public string reference_number { get; set; }
        public string entity_number { get; set; }
        /// <summary>
        /// debit, credit, fcy_debit and fcy_credit are typed object, net_amount is a string and
        /// fcy_net_amount is a double. Summing debits therefore means converting each object to a
        /// number first.
        /// </summary>
        public object debit { get; set; }
        public string debit_formatted { get; set; }
        public string description { get; set; }
        public object credit { get; set; }
        public string credit_formatted { get; set; }
        public string net_amount { get; set; }
        public string net_amount_formatted { get; set; }
        public object fcy_debit { get; set; }
        public string fcy_debit_formatted { get; set; }
        public object fcy_credit { get; set; }
        public string fcy_credit_formatted { get; set; }
        public double fcy_net_amount { get; set; }
        public string fcy_net_amount_formatted { get; set; }
        public string contact_id { get; set; }
        public string contact_name { get; set; }
        public string account_id { get; set; }
        public string currency_code { get; set; }
    }
    /// <summary>
    /// BalanceSheet has no organization fields and no constructor, so its account_transactions is
    /// null until assigned.
    /// </summary>
    public class BalanceSheet
    {
        public string ModuleName = "account_transactions";
        public string ObjectName = "account_transactions";
        public string ErrorMessage { get; set; }
        public double total { get; set; }
        public string total_label { get; set; }
        public List<AccountTransaction> account_transactions { get; set; }
        public string name { get; set; }
        public List<object> previous_total { get; set; }
    }
}
