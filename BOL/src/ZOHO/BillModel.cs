/*
 * Holds bill and bill-of-entry records, plus a paged list of bills, as data-only classes shaped
 * for Json.NET. Property names keep snake_case so they line up with JSON keys of the same
 * spelling. Bill embeds line items, taxes, payments, an address and custom fields, and links to
 * BillofEntry, which can in turn point back to a Bill. BillList wraps a list of Bill with a
 * PageContext for paging. Each class also carries ModuleName and ObjectName as public fields with
 * preset values.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    /// <summary>
    /// A single bill record. Value-type members such as total, balance and payment_terms read 0
    /// when never assigned, so a zero does not by itself show that the source held zero. Members
    /// declared with ? stay null instead, which keeps "not supplied" apart from false or 0.
    /// </summary>
    public class Bill
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string bill_id { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public string status { get; set; }
        public string bill_number { get; set; }
        public string reference_number { get; set; }
        /// <summary>
        /// date and the other timestamps here stay raw strings with no parsing, whereas due_date is
        /// a nullable DateTime that remains null when no value is set.
        /// </summary>
        public string date { get; set; }
        public DateTime? due_date { get; set; }
        public string due_days { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        public double total { get; set; }
        public double balance { get; set; }
        public string created_time { get; set; }
        public double unused_credits_payable_amount { get; set; }
        public int due_by_days { get; set; }
        public string due_in_days { get; set; }
        public string currency_symbol { get; set; }
        public int price_precision { get; set; }
        public double exchange_rate { get; set; }
        /// <summary>
        /// No collection in Bill is created up front, so line_items, taxes, payments and the other
        /// lists are null until assigned; check for null before iterating.
        /// </summary>
        public List<LineItem> line_items { get; set; }
        public double sub_total { get; set; }
        public double tax_total { get; set; }
        public List<Tax> taxes { get; set; }
        public List<Tax> reverse_charge_vat_summary { get; set; }
        public double payment_made { get; set; }
        public Address billing_address { get; set; }
        public List<Payment> payments { get; set; }
        public string last_modified_time { get; set; }
        public string reference_id { get; set; }
        public string notes { get; set; }
        public string terms { get; set; }
        public string attachment_name { get; set; }
        public double amount_applied { get; set; }
        public string recurring_bill_id { get; set; }
        public bool? is_item_level_tax_calc { get; set; }
        public string vendor_credit_bill_id { get; set; }
        public double amount { get; set; }
        public string vendor_credit_id { get; set; }
        public string vendor_credit_number { get; set; }
        public string gst_no { get; set; }
        public string discount { get; set; }
        public double discount_amount { get; set; }
        public double discount_applied_on_amount { get; set; }
        public string source_of_supply { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public string reason { get; set; }
        public bool? has_next_bill { get; set; }
        /// <summary>
        /// Lists of object declare no element shape; after Json.NET deserialization, JSON objects
        /// inside them arrive as JObject instances, so callers must inspect or convert each
        /// element.
        /// </summary>
        public List<object> purchaseorder_ids { get; set; }
        public string vat_treatment { get; set; }
        public string destination_of_supply { get; set; }
        public string contact_category { get; set; }
        public string gst_treatment { get; set; }
        public string tax_treatment { get; set; }
        public string invoice_conversion_type { get; set; }
        public string color_code { get; set; }
        public string current_sub_status_id { get; set; }
        public string current_sub_status { get; set; }
        public List<object> sub_statuses { get; set; }
        public List<object> tds_taxes { get; set; }
        public List<TdsSummary> tds_summary { get; set; }
        public bool? is_pre_gst { get; set; }
        public string discount_setting { get; set; }
        public bool? is_tds_amount_in_percent { get; set; }
        public double? tds_percent { get; set; }
        public double? tds_amount { get; set; }
        public string tax_account_id { get; set; }
        public string tds_tax_id { get; set; }
        public string tds_tax_name { get; set; }
        public string tds_section { get; set; }
        public int payment_terms { get; set; }
        public string payment_terms_label { get; set; }
        public string payment_expected_date { get; set; }
        public bool? is_viewed_by_client { get; set; }
        public string client_viewed_time { get; set; }
        public bool? is_tds_applied { get; set; }
        public bool? is_inclusive_tax { get; set; }
        public string filed_in_vat_return_id { get; set; }
        public string filed_in_vat_return_name { get; set; }
        public string filed_in_vat_return_type { get; set; }
        public bool? is_reverse_charge_applied { get; set; }
        public double? reverse_charge_vat_total { get; set; }
        public string submitted_date { get; set; }
        public string submitted_by { get; set; }
        public string submitter_id { get; set; }
        public string approver_id { get; set; }
        public double adjustment { get; set; }
        public string adjustment_description { get; set; }
        public bool? is_discount_before_tax { get; set; }
        public string discount_account_id { get; set; }
        public double sub_total_inclusive_of_tax { get; set; }
        public double vendor_credits_applied { get; set; }
        public bool? is_line_item_invoiced { get; set; }
        public List<object> purchaseorders { get; set; }
        public string created_by_id { get; set; }
        public int open_purchaseorders_count { get; set; }
        public string template_id { get; set; }
        public string template_name { get; set; }
        public string page_width { get; set; }
        public string page_height { get; set; }
        public string orientation { get; set; }
        public string template_type { get; set; }
        public bool? is_approval_required { get; set; }
        public List<object> allocated_landed_costs { get; set; }
        public List<object> unallocated_landed_costs { get; set; }
        public string entity_type { get; set; }
        public List<object> credit_notes { get; set; }
        public string reference_bill_id { get; set; }
        public List<object> approvers_list { get; set; }
        public string cf_transaction_type { get; set; }
        public string cf_transaction_no { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public bool? is_draft { get; set; }
        public bool? is_tcs_amount_in_percent { get; set; }
        public double? tcs_amount { get; set; }
        public double? tcs_percent { get; set; }
        public string tcs_tax_id { get; set; }
        public string tcs_tax_name { get; set; }
        public string tcs_section { get; set; }
        /// <summary>
        /// bill_of_entries holds several entries and bill_of_entry holds one. Both use BillofEntry,
        /// whose bill member can point back to a Bill, so the two types may reference each other.
        /// </summary>
        public List<BillofEntry> bill_of_entries { get; set; }
        public BillofEntry bill_of_entry { get; set; }
        public string cf_expenses_id { get; set; }
        public string tds_override_preference { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string location_name { get; set; }
        /// <summary>
        /// ModuleName and ObjectName are public fields with preset values, not properties. They
        /// have no JsonIgnore, and Json.NET writes public fields, so they appear when a Bill is
        /// serialized, unlike the ignored pair in BillOfEntryForAnalytics.
        /// </summary>
        public string ModuleName = "bills";
        public string ObjectName = "bill";
    }

    /// <summary>
    /// Adds taxes, a back reference to a Bill, and its own line_items typed as LineItem. This
    /// line_items hides the base class's LineItemForAnalytics list rather than overriding it, so
    /// which list a caller reaches depends on whether the variable is typed as BillofEntry or as
    /// the base class.
    /// </summary>
    public class BillofEntry : BillOfEntryForAnalytics
    {
        public List<LineItem> line_items { get; set; }
        public List<Tax> taxes { get; set; }
        public Bill bill { get; set; }
    }
    /// <summary>
    /// The flat header fields of a bill of entry, with line items typed as LineItemForAnalytics.
    /// </summary>
    public class BillOfEntryForAnalytics
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string bill_of_entry_id { get; set; }
        public string bill_of_entry_number { get; set; }
        public string date { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        public double exchange_rate { get; set; }
        public string description { get; set; }
        public string paid_through_account_id { get; set; }
        public string paid_through_account_name { get; set; }
        public int price_precision { get; set; }
        public string port_code { get; set; }
        public double total { get; set; }
        public string reference_number { get; set; }
        public bool? associate_landedcost { get; set; }
        public string import_type { get; set; }
        public List<LineItemForAnalytics> line_items { get; set; }
        /// <summary>
        /// JsonIgnore keeps both preset names out of serialized JSON and stops incoming JSON from
        /// overwriting them.
        /// </summary>
        [JsonIgnore]
        public string ModuleName = "billofentry";
        [JsonIgnore]
        public string ObjectName = "bill_of_entry";
    }
    /// <summary>
    /// One page of bills with its PageContext. The constructor starts bills as an empty list, so a
    /// new BillList can be iterated without a null check, though a later assignment can still set
    /// it to null.
    /// </summary>
    public class BillList
    {
        public BillList()
        {
            bills = new List<Bill>();
        }
        public string ErrorMessage { get; set; }
        public List<Bill> bills { get; set; }
        public PageContext page_context { get; set; }
        /// <summary>
        /// ObjectName matches the name of the bills property that holds the list.
        /// </summary>
        public string ModuleName = "bills";
        public string ObjectName = "bills";
    }
}
