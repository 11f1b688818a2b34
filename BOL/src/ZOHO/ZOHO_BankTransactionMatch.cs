/*
 * Describes matching an uncategorized bank statement entry against existing transactions. It holds
 * organization, account and statement ids, result fields, and a list of transaction id/type pairs
 * to match against.
 */
using BOL;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Dynamic;
using System.Net.Mail;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Dynamic;
using BOL;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class BankTransactionMatch
    {
        public string ModuleName = "banktransactions/uncategorized/match";
        public string ObjectName = "bankaccount";

        public string ErrorMessage { get; set; }
        public string code { get; set; }
        public string message { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string statement_ids { get; set; }
        public string account_id { get; set; }
        /// <summary>
        /// Not initialized, so it stays null until assigned or filled by deserialization.
        /// </summary>
        public List<TransactionsTobeMatched> transactions_to_be_matched { get; set; }
    }
    public class TransactionsTobeMatched
    {
        public string transaction_id { get; set; }
        public string transaction_type { get; set; }
    }
}
