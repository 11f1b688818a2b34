/*
 * Holds one credit note refund record as plain properties, linked to its credit note through
 * creditnote_id.
 */
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class CreditnoteRefund
    {
        public string creditnote_refund_id { get; set; }
        public string creditnote_id { get; set; }
        /// <summary>
        /// date and date_formatted are both strings, so no date parsing or validation happens at
        /// this level.
        /// </summary>
        public string date { get; set; }
        public string refund_mode { get; set; }
        public string reference_number { get; set; }
        public string description { get; set; }
        public string from_account_id { get; set; }
        public string from_account_name { get; set; }
        /// <summary>
        /// amount_bcy and amount_fcy are doubles that default to 0 when absent, with separate
        /// _formatted strings for display.
        /// </summary>
        public double amount_bcy { get; set; }
        public double amount_fcy { get; set; }
        public string filed_in_vat_return_id { get; set; }
        public string filed_in_vat_return_name { get; set; }
        public string filed_in_vat_return_type { get; set; }
        public string date_formatted { get; set; }
        public string refund_mode_formatted { get; set; }
        public string amount_bcy_formatted { get; set; }
        public string amount_fcy_formatted { get; set; }
    }
}
