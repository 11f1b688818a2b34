/*
 * Holds one bank transaction. Ids, dates and timestamps are kept as unparsed strings, amount,
 * running_balance and exchange_rate are doubles, and it carries the organization and error strings
 * the other records share.
 */
namespace BOL.ZOHO
{
    public class BankTransaction
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string transaction_id { get; set; }
        public string date { get; set; }
        public string status { get; set; }
        public string reference_number { get; set; }
        public string description { get; set; }
        public string debit_or_credit { get; set; }
        public double amount { get; set; }
        public double running_balance { get; set; }
        public string from_account_name { get; set; }
        public string to_account_name { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        public double exchange_rate { get; set; }
        public string created_time { get; set; }
        public string last_modified_time { get; set; }
        /// <summary>
        /// These are public fields, not properties, so ZohoHttpClient.getDicParameters, which
        /// reflects over properties only, never includes them.
        /// </summary>
        public string ModuleName = "banktransactions";
        public string ObjectName = "banktransaction";
    }
}
