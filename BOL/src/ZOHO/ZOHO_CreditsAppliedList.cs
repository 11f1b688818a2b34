/*
 * Holds a paged list of applied credit notes, and a separate TDS summary record with tax id, name,
 * rate, amount and preformatted amount text. The constructor starts the credit list empty, so
 * callers can add to or iterate it without a null check.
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
    public class CreditsAppliedList
    {
        public CreditsAppliedList()
        {
            credits = new List<CreditNote>();
        }

        public string ModuleName = "creditsapplied";
        public string ObjectName = "credits";

        public string ErrorMessage { get; set; }
        public List<CreditNote> credits { get; set; }

        public PageContext page_context { get; set; }
    }

    public class TdsSummary
    {
        public string tds_tax_id { get; set; }

        public string tds_name { get; set; }

        /// <summary>
        /// Plain double, so a missing value reads as 0 rather than null.
        /// </summary>
        public double tds_percentage { get; set; }

        public double tds_amount { get; set; }

        public string tds_amount_formatted { get; set; }
    }
}
