/*
 * Models a purchase order and a page of purchase orders as plain settable properties.
 * Purchaseorder nests addresses, line items, taxes, custom fields, receipts, documents, comments,
 * sales orders and bills, but creates none of them, so each nested list or object is null until
 * assigned. Dates and some quantities are strings, while money amounts are doubles with separately
 * stored _formatted strings. PurchaseorderList starts with an empty list and carries a
 * PageContext.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BOL.ZOHO
{
    /// <summary>
    /// There is no constructor, so every reference-typed member starts null and every number starts
    /// at zero.
    /// </summary>
    public class Purchaseorder
    {
        /// <summary>
        /// ObjectName is singular here and plural on PurchaseorderList, while ModuleName is the
        /// same on both.
        /// </summary>
        public string ModuleName = "purchaseorders";
        public string ObjectName = "purchaseorder";
        public string ErrorMessage { get; set; }
        public Address billing_address { get; set; }
        public Address delivery_address { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string purchaseorder_id { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public string status { get; set; }
        public string purchaseorder_number { get; set; }
        public string reference_number { get; set; }
        public string date { get; set; }
        public string delivery_date { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        /// <summary>
        /// price_precision reads 0 when not set, which cannot be told apart from an explicit
        /// precision of zero.
        /// </summary>
        public int price_precision { get; set; }
        public double total { get; set; }
        public string created_time { get; set; }
        public string last_modified_time { get; set; }
        public string expected_delivery_date { get; set; }
        public List<string> contact_persons { get; set; }
        public string currency_symbol { get; set; }
        public double exchange_rate { get; set; }
        /// <summary>
        /// The bool? members keep null distinct from false, so an unset flag does not read as a no.
        /// The plain bool members, such as is_portal_enabled and is_backorder, read false when
        /// unset.
        /// </summary>
        public bool? is_emailed { get; set; }
        public List<LineItem> line_items { get; set; }
        public double sub_total { get; set; }
        public string notes { get; set; }
        public string terms { get; set; }
        public string ship_via { get; set; }
        public string attention { get; set; }
        /// <summary>
        /// custom_fields is separate from custom_field_hash and cf_parent_po_no further down;
        /// setting one leaves the others unchanged.
        /// </summary>
        public List<CustomField> custom_fields { get; set; }
        public string attachment_name { get; set; }
        public bool? can_send_in_mail { get; set; }
        public string template_id { get; set; }
        public string template_name { get; set; }
        public double tax_total { get; set; }
        public List<Tax> taxes { get; set; }
        public string ship_via_id { get; set; }
        public string delivery_org_address_id { get; set; }
        public string delivery_customer_id { get; set; }
        public string delivery_customer_name { get; set; }
        public string template_type { get; set; }
        public bool? can_mark_as_bill { get; set; }
        public bool? can_mark_as_unbill { get; set; }
        public string tax_treatment { get; set; }
        public string gst_no { get; set; }
        public string contact_category { get; set; }
        public string gst_treatment { get; set; }
        public string client_viewed_time { get; set; }
        public bool? is_viewed_by_client { get; set; }
        public bool? is_pre_gst { get; set; }
        public string order_status { get; set; }
        public string received_status { get; set; }
        public string billed_status { get; set; }
        public string color_code { get; set; }
        public string current_sub_status_id { get; set; }
        public string current_sub_status { get; set; }
        /// <summary>
        /// sub_statuses and approvers_list are List&lt;object&gt;, so their entries keep whatever
        /// runtime type they were given and need a type check before use.
        /// </summary>
        public List<object> sub_statuses { get; set; }
        public string source_of_supply { get; set; }
        public string destination_of_supply { get; set; }
        public string crm_owner_id { get; set; }
        public bool? is_drop_shipment { get; set; }
        public bool? is_inclusive_tax { get; set; }
        public bool? is_reverse_charge_applied { get; set; }
        public bool? has_qty_cancelled { get; set; }
        public string submitter_id { get; set; }
        public string approver_id { get; set; }
        public List<object> approvers_list { get; set; }
        public double adjustment { get; set; }
        public string adjustment_description { get; set; }
        /// <summary>
        /// discount is a string, while discount_amount and discount_applied_on_amount are doubles;
        /// none of them is derived from the others here.
        /// </summary>
        public string discount { get; set; }
        public double discount_amount { get; set; }
        public bool? is_discount_before_tax { get; set; }
        public string discount_type { get; set; }
        public double discount_applied_on_amount { get; set; }
        public string discount_account_id { get; set; }
        public double sub_total_inclusive_of_tax { get; set; }
        /// <summary>
        /// Each Purchasereceive here has its own purchaseorder_id and line_items, and nothing keeps
        /// those ids matched to this order's purchaseorder_id.
        /// </summary>
        public List<Purchasereceive> purchasereceives { get; set; }
        public string page_width { get; set; }
        public string page_height { get; set; }
        public string orientation { get; set; }
        public string created_by_id { get; set; }
        public string bill_number { get; set; }
        /// <summary>
        /// total_ordered_quantity and quantity_yet_to_receive are strings, so arithmetic needs
        /// parsing first; for example "10" and "4" parse to 10.0 and 4.0, a difference of 6.0.
        /// </summary>
        public string total_ordered_quantity { get; set; }
        public string quantity_yet_to_receive { get; set; }
        public List<Document> documents { get; set; }
        public string crm_custom_reference_id { get; set; }
        public string vat_treatment { get; set; }
        public string tax_treatment_formatted { get; set; }
        public string gst_treatment_formatted { get; set; }
        public string date_formatted { get; set; }
        public string client_viewed_time_formatted { get; set; }
        public string expected_delivery_date_formatted { get; set; }
        public string status_formatted { get; set; }
        public string order_status_formatted { get; set; }
        public string received_status_formatted { get; set; }
        public string billed_status_formatted { get; set; }
        public string current_sub_status_formatted { get; set; }
        public string source_of_supply_formatted { get; set; }
        public string destination_of_supply_formatted { get; set; }
        public bool is_portal_enabled { get; set; }
        public string delivery_date_formatted { get; set; }
        public bool show_convert_to_bill { get; set; }
        public string salesorder_id { get; set; }
        public bool is_backorder { get; set; }
        public string adjustment_formatted { get; set; }
        public string discount_amount_formatted { get; set; }
        public string discount_applied_on_amount_formatted { get; set; }
        public string sub_total_formatted { get; set; }
        public string sub_total_inclusive_of_tax_formatted { get; set; }
        public string tax_total_formatted { get; set; }
        public string total_formatted { get; set; }
        public List<Comment> comments { get; set; }
        public string submitted_date { get; set; }
        public string submitted_date_formatted { get; set; }
        public string submitted_by { get; set; }
        /// <summary>
        /// payment_terms reads 0 when unset; payment_terms_label is a separate string.
        /// </summary>
        public int payment_terms { get; set; }
        public string payment_terms_label { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public string template_type_formatted { get; set; }
        public List<Salesorder> salesorders { get; set; }
        public List<Bill> bills { get; set; }
        public string reason { get; set; }
        public string html_string { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string cf_parent_po_no { get; set; }
    }
    /// <summary>
    /// The constructor starts purchaseorders as an empty list, so it can be enumerated before any
    /// orders are added.
    /// </summary>
    public class PurchaseorderList
    {
        public PurchaseorderList()
        {
            purchaseorders = new List<Purchaseorder>();
        }
        public string ModuleName = "purchaseorders";
        public string ObjectName = "purchaseorders";
        public string ErrorMessage { get; set; }
        public List<Purchaseorder> purchaseorders { get; set; }
        public PageContext page_context { get; set; }
    }
}
