/*
 * Models a delivery challan as a flat set of JSON-shaped properties, with a paged list type whose
 * constructor starts the challan list empty. Nested collections and objects reuse types from the
 * same namespace: line items, taxes, comments, invoices, warehouses, e-way bills, custom fields
 * and the shipping address. Two small generic shapes sit alongside: a related list with untyped
 * rows and column headers, and a value/link pair.
 */
using BOL;
using System;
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
    /// <summary>
    /// Carries no ErrorMessage of its own, unlike the single challan type below.
    /// </summary>
    public class DeliveryChallansList
    {
        public DeliveryChallansList()
        {
            deliverychallans = new List<DeliveryChallan>();
        }

        /// <summary>
        /// Public fields, not properties, with no JsonIgnore here, so Json.NET writes them out
        /// along with the data, unlike the Picklist type.
        /// </summary>
        public string ModuleName = "deliverychallans";
        public string ObjectName = "deliverychallans";

        public List<DeliveryChallan> deliverychallans { get; set; }

        public PageContext page_context { get; set; }
    }

    public class DeliveryChallan
    {
        /// <summary>
        /// The object name is singular here, while the list type uses the plural for both names.
        /// </summary>
        public string ModuleName = "deliverychallans";
        public string ObjectName = "deliverychallan";

        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        public string deliverychallan_id { get; set; }

        public List<Document> documents { get; set; }

        public string crm_owner_id { get; set; }

        public string crm_custom_reference_id { get; set; }

        public string zcrm_potential_id { get; set; }

        public string zcrm_potential_name { get; set; }

        public string deliverychallan_number { get; set; }

        public string date { get; set; }

        /// <summary>
        /// Nullable flags keep an absent JSON value as null, so a missing value can be told apart
        /// from false.
        /// </summary>
        public Boolean? is_pre_gst { get; set; }

        public string invoice_conversion_type { get; set; }

        public string challan_type { get; set; }

        public string reference_number { get; set; }

        public string customer_id { get; set; }

        public string customer_name { get; set; }

        public List<string> contact_persons { get; set; }

        public string gst_no { get; set; }

        public string gst_treatment { get; set; }

        public string tax_treatment { get; set; }

        public string place_of_supply { get; set; }

        public string tax_specification { get; set; }

        public Boolean? is_taxable { get; set; }

        public string tax_authority_id { get; set; }

        public string tax_exemption_id { get; set; }

        public string tax_authority_name { get; set; }

        public string tax_exemption_code { get; set; }

        public string currency_id { get; set; }

        public string currency_code { get; set; }

        public string currency_symbol { get; set; }

        /// <summary>
        /// Non-nullable numbers like this default to 0 when the value is absent, so a missing rate
        /// and a rate of zero look the same.
        /// </summary>
        public double exchange_rate { get; set; }

        public double discount { get; set; }

        /// <summary>
        /// Nullable, unlike discount above, so an absent value stays null instead of becoming 0.
        /// </summary>
        public double? discount_applied_on_amount { get; set; }

        public Boolean? is_discount_before_tax { get; set; }

        public string discount_type { get; set; }

        public Boolean? is_inclusive_tax { get; set; }

        public string tax_rounding { get; set; }

        public string status { get; set; }

        public string challan_status { get; set; }

        public string invoiced_status { get; set; }

        public int? invoiced_dc_status { get; set; }

        public Boolean? warn_convert_to_open { get; set; }

        public Boolean? is_eway_bill_required { get; set; }

        public Boolean? has_fulfilled_qty { get; set; }

        public string branch_id { get; set; }

        public string branch_name { get; set; }

        /// <summary>
        /// Null unless filled; none of the collections in this class are initialized.
        /// </summary>
        public List<LineItem> line_items { get; set; }

        public double sub_total { get; set; }

        public double? sub_total_inclusive_of_tax { get; set; }

        public double? tax_total { get; set; }

        public double total { get; set; }

        public double adjustment { get; set; }

        public string adjustment_description { get; set; }

        public List<Tax> taxes { get; set; }

        public int? price_precision { get; set; }

        public List<Comment> comments { get; set; }

        public List<Invoice> invoices { get; set; }

        public List<Warehouse> warehouses { get; set; }

        public Address shipping_address { get; set; }

        public List<Ewaybill> ewaybills { get; set; }

        public string notes { get; set; }

        public string terms { get; set; }

        public Boolean? has_qty_returned { get; set; }

        public List<CustomField> custom_fields { get; set; }

        /// <summary>
        /// A single object, unlike the custom_fields list above.
        /// </summary>
        public CustomFieldHash custom_field_hash { get; set; }

        public string template_id { get; set; }

        public string template_name { get; set; }

        public string page_width { get; set; }

        public string page_height { get; set; }

        public string orientation { get; set; }

        public string template_type { get; set; }

        /// <summary>
        /// Typed as DateTime?, unlike date, which stays a raw string and is not parsed here.
        /// </summary>
        public DateTime? created_time { get; set; }

        public DateTime? last_modified_time { get; set; }

        public string created_by_id { get; set; }

        public string attachment_name { get; set; }

        public string html_string { get; set; }
    }

    public class BooksRelatedList
    {
        /// <summary>
        /// Rows are untyped; Json.NET fills elements typed as object with JObject, JArray or JValue
        /// tokens rather than concrete classes.
        /// </summary>
        public List<object> data { get; set; }
        /// <summary>
        /// Each entry pairs a key with a display value and an alignment string.
        /// </summary>
        public List<HeaderContext> header_context { get; set; }
    }

    public class HeaderContext
    {
        public string value { get; set; }
        public string key { get; set; }
        public string align { get; set; }
    }

    public class NameValueLink
    {
        /// <summary>
        /// Holds a flag, a target and display text for one link; nothing here checks or builds the
        /// link.
        /// </summary>
        public bool isExternal { get; set; }
        public string link { get; set; }
        public string value { get; set; }
    }
}
