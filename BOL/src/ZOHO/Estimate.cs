/*
 * Models one estimate and a page of estimates. Estimate shares most of CreditNote's customer,
 * line, tax, total, discount, GST, TDS and TCS fields. It adds mail viewing times, each kept both
 * as a nullable DateTime and as a separate formatted string. EstimateList starts with an empty
 * estimates list, and its page_context tells whether more pages exist.
 */
using System;
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class Estimate
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string estimate_id { get; set; }
        public string estimate_number { get; set; }
        public string status { get; set; }
        public string date { get; set; }
        public string customer_id { get; set; }
        public string customer_name { get; set; }
        public string reference_number { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        public double exchange_rate { get; set; }
        /// <summary>
        /// Nullable, so null means the flag was never set, which is distinct from false.
        /// </summary>
        public bool? is_inclusive_tax { get; set; }
        public bool? is_reverse_charge_applied { get; set; }
        public List<LineItem> line_items { get; set; }
        public double sub_total { get; set; }
        public double tax_total { get; set; }
        public double total { get; set; }
        public List<Tax> taxes { get; set; }
        public List<Tax> reverse_charge_vat_summary { get; set; }
        /// <summary>
        /// adjustment, discount_amount and shipping_charge are plain doubles that default to 0, so
        /// an unset value cannot be told apart from a real zero.
        /// </summary>
        public double adjustment { get; set; }
        public string discount { get; set; }
        public double discount_amount { get; set; }
        public string discount_account_id { get; set; }
        public double shipping_charge { get; set; }
        public double? shipping_charge_tax_percentage { get; set; }
        public string place_of_supply { get; set; }
        public string gst_treatment { get; set; }
        public string gst_no { get; set; }
        public Address billing_address { get; set; }
        public Address shipping_address { get; set; }
        public string notes { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public List<TdsSummary> tds_summary { get; set; }
        public double? tds_percent { get; set; }
        public double? tds_amount { get; set; }
        public string tds_tax_id { get; set; }
        public string tds_tax_name { get; set; }
        public double? tcs_amount { get; set; }
        public double? tcs_percent { get; set; }
        public string tcs_tax_id { get; set; }
        public string tcs_tax_name { get; set; }
        /// <summary>
        /// Only the mail times are typed DateTime. created_time and last_modified_time stay strings
        /// and need parsing before they can be compared.
        /// </summary>
        public DateTime? mail_first_viewed_time { get; set; }
        /// <summary>
        /// Nothing here derives this from mail_first_viewed_time, so the two can disagree if only
        /// one is set.
        /// </summary>
        public string mail_first_viewed_time_formatted { get; set; }
        public DateTime? mail_last_viewed_time { get; set; }
        public string mail_last_viewed_time_formatted { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string location_name { get; set; }
        public string created_time { get; set; }
        public string last_modified_time { get; set; }
        public string ModuleName = "estimates";
        public string ObjectName = "estimate";
    }

    public class EstimateList
    {
        public EstimateList()
        {
            estimates = new List<Estimate>();
        }
        public string ErrorMessage { get; set; }
        public List<Estimate> estimates { get; set; }
        /// <summary>
        /// Null until assigned, since the constructor sets only estimates; check it before reading
        /// has_more_page.
        /// </summary>
        public PageContext page_context { get; set; }
        public string ModuleName = "estimates";
        public string ObjectName = "estimates";
    }
}
