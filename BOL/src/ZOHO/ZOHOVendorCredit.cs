/*
 * Models the accounting API's supplier credit notes and supplier payments. Each comes as a
 * single-record class plus a list wrapper that holds one page of records with its paging context.
 * The snake_case property names are the JSON keys themselves, since no attribute renames them and
 * Newtonsoft matches members by name. Each class carries ModuleName for the remote module and
 * ObjectName for the key under which its records sit in the JSON. ErrorMessage and the
 * organization fields travel with every record.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Web.UI;
namespace BOL.ZOHO
{
    /// <summary>
    /// One supplier credit note. Nothing here is marked JsonIgnore, so with Newtonsoft's default
    /// settings ErrorMessage, OrganizationId, OrganizationName and the public ModuleName and
    /// ObjectName fields are written out with the record whenever it is serialized.
    /// </summary>
    public class VendorCredit
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public string vendor_credit_id { get; set; }
        /// <summary>
        /// Nullable so that a key missing from the JSON stays null rather than reading as false;
        /// the other bool? members here follow the same rule.
        /// </summary>
        public bool? has_next_vendorcredit { get; set; }
        public string vendor_credit_number { get; set; }
        public string date { get; set; }
        public string status { get; set; }
        public string color_code { get; set; }
        public string current_sub_status_id { get; set; }
        public string current_sub_status { get; set; }
        /// <summary>
        /// Elements are untyped, so Newtonsoft fills them with its own token objects (a JObject for
        /// each JSON object) or plain primitives rather than a model type.
        /// </summary>
        public List<object> sub_statuses { get; set; }
        public string reference_number { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        /// <summary>
        /// Plain double: a key absent from the JSON leaves 0, which cannot be told apart from a
        /// real zero. The same holds for the other double amounts below, such as total and balance.
        /// </summary>
        public double exchange_rate { get; set; }
        public int price_precision { get; set; }
        public string source_of_supply { get; set; }
        public string destination_of_supply { get; set; }
        public bool? is_inclusive_tax { get; set; }
        public bool? is_pre_gst { get; set; }
        public string gst_no { get; set; }
        public string reason_for_debit_note { get; set; }
        public string bill_id { get; set; }
        public string bill_number { get; set; }
        public string contact_category { get; set; }
        public string tax_treatment { get; set; }
        public string gst_treatment { get; set; }
        public GstReturnDetails gst_return_details { get; set; }
        public string filed_in_vat_return_id { get; set; }
        public string filed_in_vat_return_name { get; set; }
        public string filed_in_vat_return_type { get; set; }

        public bool? is_reverse_charge_applied { get; set; }
        public List<LineItem> line_items { get; set; }
        public string submitted_date { get; set; }
        public string submitter_id { get; set; }
        public string submitted_by { get; set; }
        public string approver_id { get; set; }
        public List<Document> documents { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public double adjustment { get; set; }
        public string adjustment_description { get; set; }
        public string discount_setting { get; set; }
        public double discount_amount { get; set; }
        public string discount { get; set; }
        public double discount_applied_on_amount { get; set; }
        public bool? is_discount_before_tax { get; set; }
        public string discount_account_id { get; set; }
        public double sub_total { get; set; }
        public double sub_total_inclusive_of_tax { get; set; }
        public double total { get; set; }
        public double total_credits_used { get; set; }
        public double total_refunded_amount { get; set; }
        public double balance { get; set; }
        public List<Tax> taxes { get; set; }
        public string notes { get; set; }
        public List<Comment> comments { get; set; }
        public List<VendorCreditRefund> vendor_credit_refunds { get; set; }
        public List<Bill> bills_credited { get; set; }
        /// <summary>
        /// Parsed to DateTime by Newtonsoft's date handling, whereas VendorPayment keeps its
        /// timestamps as strings; an absent key leaves DateTime.MinValue.
        /// </summary>
        public DateTime created_time { get; set; }
        public DateTime last_modified_time { get; set; }
        public string template_id { get; set; }
        public string template_name { get; set; }
        public string page_width { get; set; }
        public string page_height { get; set; }
        public string orientation { get; set; }
        public string template_type { get; set; }
        public List<ApproversList> approvers_list { get; set; }
        public string reason { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string location_name { get; set; }
        /// <summary>
        /// The *_formatted strings carry display text as received next to their raw values (total
        /// next to total_formatted). Nothing here derives one from the other, so changing an amount
        /// leaves its formatted partner unchanged.
        /// </summary>
        public string date_formatted { get; set; }
        public string status_formatted { get; set; }
        public string current_sub_status_formatted { get; set; }
        public string vat_treatment { get; set; }
        public string source_of_supply_formatted { get; set; }
        public string destination_of_supply_formatted { get; set; }
        public string reason_for_debit_note_formatted { get; set; }
        public string tax_treatment_formatted { get; set; }
        public string gst_treatment_formatted { get; set; }
        public string submitted_date_formatted { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public string adjustment_formatted { get; set; }
        public string discount_amount_formatted { get; set; }
        public string discount_applied_on_amount_formatted { get; set; }
        public string sub_total_formatted { get; set; }
        public string sub_total_inclusive_of_tax_formatted { get; set; }
        public string total_formatted { get; set; }
        public string balance_formatted { get; set; }
        public string template_type_formatted { get; set; }
        public List<TdsSummary> tds_summary { get; set; }
        public string cf_transaction_type { get; set; }
        public string cf_transaction_no { get; set; }

        /// <summary>
        /// ModuleName names the remote module; ObjectName is the singular key used for one record,
        /// unlike the plural key held by VendorCreditList.
        /// </summary>
        public string ModuleName = "vendorcredits";
        public string ObjectName = "vendor_credit";

    }
    /// <summary>
    /// One page of credit notes: ObjectName matches the vendor_credits property that holds the
    /// records, and page_context carries the paging data returned with them.
    /// </summary>
    public class VendorCreditList
    {
        public string ModuleName = "vendorcredits";
        public string ObjectName = "vendor_credits";

        /// <summary>
        /// Starts with an empty list so the property is never null after construction; a JSON null
        /// for vendor_credits still replaces it with null.
        /// </summary>
        public VendorCreditList() {

            this.vendor_credits = new List<VendorCredit>();
        }
        public string ErrorMessage { get; set; }
        public List<VendorCredit> vendor_credits { get; set; }
        public PageContext page_context { get; set; }
    }
    /// <summary>
    /// A list of refunds that also carries the paging context of the page they came from.
    /// </summary>
    public class VendorCreditRefundList : List<VendorCreditRefund>
    {
        public PageContext page_context { get; set; }
    }
    /// <summary>
    /// One page of supplier payments; here ModuleName and ObjectName are both "vendorpayments", the
    /// same as the name of the property that holds the records.
    /// </summary>
    public class VendorPaymentList
    {
        public string ModuleName = "vendorpayments";
        public string ObjectName = "vendorpayments";
        /// <summary>
        /// Initialises the list to empty for the same reason as VendorCreditList, so a fresh
        /// wrapper can be iterated or added to at once.
        /// </summary>
        public VendorPaymentList() {
            this.vendorpayments = new List<VendorPayment>();
        }
        public string ErrorMessage { get; set; }
          public List<VendorPayment> vendorpayments { get; set; } 
          public PageContext page_context { get; set; }
    }
 
    /// <summary>
    /// One supplier payment. As with VendorCredit, nothing is ignored, so the error, organization
    /// and module fields are serialized along with the payment data.
    /// </summary>
    public class VendorPayment
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }

        public string OrganizationName { get; set; }

        public string payment_id { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public string payment_mode { get; set; }
        public string description { get; set; }
        public string date { get; set; }
        public string reference_number { get; set; }
        public double exchange_rate { get; set; }
        public double amount { get; set; }
        public string paid_through_account_id { get; set; }
        public string paid_through_account_name { get; set; }
        public double balance { get; set; }
        public string currency_symbol { get; set; }
        /// <summary>
        /// The bills this payment is applied to, next to bill_numbers as a single string; this
        /// class does not keep the two in step.
        /// </summary>
        public List<Bill> bills { get; set; }
        public string bill_numbers { get; set; }
        public string payment_number { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string location_name { get; set; }
        public string purpose_code { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public List<Document> documents { get; set; }
        public string date_formatted { get; set; }
        public string exchange_rate_formatted { get; set; }
        public string tds_tax_id { get; set; }
        public bool? is_tds_amount_in_percent { get; set; }
        public string tax_account_id { get; set; }
        public string tax_account_name { get; set; }
        /// <summary>
        /// Amount withheld as tax, with its display text below; is_tds_amount_in_percent is
        /// nullable, so null means the flag was not sent.
        /// </summary>
        public double tax_amount_withheld { get; set; }
        public string tax_amount_withheld_formatted { get; set; }
        public string amount_formatted { get; set; }
        public string balance_formatted { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        /// <summary>
        /// Kept as raw strings, unlike VendorCredit's DateTime timestamps, so no date parsing
        /// happens and any comparison is textual.
        /// </summary>
        public string created_time { get; set; }
        public string last_modified_time { get; set; }
        public string credit_account_id { get; set; }
        public string paid_through_account_type { get; set; }
        public string paid_through_account_type_formatted { get; set; }
        public bool? is_paid_via_print_check { get; set; }
        public string offset_account_id { get; set; }
        public string offset_account_name { get; set; }
        public bool? is_pre_gst { get; set; }
        public string source_of_supply { get; set; }
        public string source_of_supply_formatted { get; set; }
        public string destination_of_supply { get; set; }
        public string destination_of_supply_formatted { get; set; }
        public string gst_treatment { get; set; }
        public string tax_treatment { get; set; }
        public GstReturnDetails gst_return_details { get; set; }
        public string gst_no { get; set; }
        public string reverse_charge_tax_id { get; set; }
        public bool? is_advance_payment { get; set; }
        public string product_description { get; set; }
        public bool? is_reverse_charge_applied { get; set; }
        public bool? is_ach_payment { get; set; }
        public string ach_payment_status { get; set; }
        public string ach_payment_status_formatted { get; set; }
        public CheckDetails check_details { get; set; }
        public Address billing_address { get; set; }
        /// <summary>
        /// Untyped lists: refunds and imported transactions arrive as Newtonsoft tokens or
        /// primitives, not model types.
        /// </summary>
        public List<object> vendorpayment_refunds { get; set; }
        public List<Comment> comments { get; set; }
        public List<object> imported_transactions { get; set; }
        public double total_payment_amount { get; set; }

        /// <summary>
        /// Singular ObjectName for one payment record, against the plural used by
        /// VendorPaymentList.
        /// </summary>
        public string ModuleName = "vendorpayments";
        public string ObjectName = "vendorpayment";

    }
    /// <summary>
    /// Cheque details nested in a payment; check_details stays null unless the JSON includes that
    /// key.
    /// </summary>
    public class CheckDetails
    {
        public string check_id { get; set; }
        public string check_number { get; set; }
        public string memo { get; set; }
        public string amount_in_words { get; set; }
        public string check_status { get; set; }
        public string check_status_formatted { get; set; }
        public string template_id { get; set; }
    }
}
