/*
 * Holds one composite item record as a plain data carrier with no behavior. Its auto-properties
 * have snake_case names and no renaming attributes, so a name-based serializer such as
 * Newtonsoft.Json reads and writes JSON keys with exactly those spellings. ErrorMessage,
 * OrganizationId and OrganizationName are PascalCase and sit beside the record data. Nested types
 * such as ItemTaxPreference, LineItem and Warehouse are only referenced here. ModuleName and
 * ObjectName are fixed strings carried on every instance.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class CompositeItem
    {
        /// <summary>
        /// Nothing in this class fills ErrorMessage or the two Organization members, so they stay
        /// null unless code sets them.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string composite_item_id { get; set; }
        public string name { get; set; }
        public string unit { get; set; }
        public string category_id { get; set; }
        public string category_name { get; set; }
        /// <summary>
        /// Non-nullable members such as this bool become false or zero when a key is absent, so a
        /// missing value cannot be told apart from an explicit false. The nullable members further
        /// down keep null instead.
        /// </summary>
        public bool is_taxable { get; set; }      
        public string hsn_or_sac { get; set; }
        public List<ItemTaxPreference> item_tax_preferences { get; set; }
        public string tax_id { get; set; }
        public List<Document> documents { get; set; }
        public string description { get; set; }
        public string tax_name { get; set; }
        /// <summary>
        /// Held as an int, so it carries whole percentages only.
        /// </summary>
        public int tax_percentage { get; set; }
        public string tax_type { get; set; }
        public string product_type { get; set; }
        public string product_type_formatted { get; set; }
        public string purchase_account_id { get; set; }
        public string purchase_account_name { get; set; }
        public string account_id { get; set; }
        public string account_name { get; set; }
        public string inventory_account_id { get; set; }
        public string inventory_account_name { get; set; }
        /// <summary>
        /// List&lt;object&gt; members like this one take elements of any shape. With
        /// Newtonsoft.Json, nested objects arrive as JObject values that callers must cast or
        /// convert.
        /// </summary>
        public List<object> tags { get; set; }
        public string tax_exemption_id { get; set; }
        public string tax_exemption_code { get; set; }
        public string status { get; set; }
        public string status_formatted { get; set; }
        public string source { get; set; }
        public string source_formatted { get; set; }
        public bool is_combo_product { get; set; }
        public bool is_boxing_exist { get; set; }
        public string item_type { get; set; }
        public string item_type_formatted { get; set; }
        /// <summary>
        /// rate is a nullable double, sales_rate and purchase_rate are decimal, and pricebook_rate
        /// is a plain double. Copying between them needs explicit conversion, and a null rate stays
        /// null rather than becoming 0.
        /// </summary>
        public double? rate { get; set; }
        public string rate_formatted { get; set; }
        public decimal sales_rate { get; set; }
        public double pricebook_rate { get; set; }
        public decimal purchase_rate { get; set; }
        public string purchase_rate_formatted { get; set; }
        /// <summary>
        /// Kept as a string, unlike the numeric stock members, so it is not parsed here.
        /// </summary>
        public string reorder_level { get; set; }
        public bool? is_returnable { get; set; }
        /// <summary>
        /// Stock figures come in pairs: a nullable double holding the number and a _formatted
        /// string holding its display text. The two are set independently, and nothing keeps them
        /// in step.
        /// </summary>
        public double? initial_stock { get; set; }
        public string initial_stock_formatted { get; set; }
        public double? initial_stock_rate { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public double? stock_on_hand { get; set; }
        public string stock_on_hand_formatted { get; set; }
        public string asset_value { get; set; }
        public string asset_value_formatted { get; set; }
        public double? available_stock { get; set; }
        public string available_stock_formatted { get; set; }
        public double? actual_available_stock { get; set; }
        public string actual_available_stock_formatted { get; set; }
        public double? committed_stock { get; set; }
        public string committed_stock_formatted { get; set; }
        public double? actual_committed_stock { get; set; }
        public string actual_committed_stock_formatted { get; set; }
        public double? available_for_sale_stock { get; set; }
        public string available_for_sale_stock_formatted { get; set; }
        public double? actual_available_for_sale_stock { get; set; }
        public string actual_available_for_sale_stock_formatted { get; set; }
        public bool? track_batch_number { get; set; }
        public string sku { get; set; }
        public string upc { get; set; }
        public string upc_formatted { get; set; }
        public string ean { get; set; }
        public string ean_formatted { get; set; }
        public string isbn { get; set; }
        public string part_number { get; set; }
        public string image_document_id { get; set; }
        public string image_name { get; set; }
        public string purchase_description { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public List<object> composite_service_items { get; set; }
        public List<object> preferred_vendors { get; set; }
        public List<Comment> comments { get; set; }
        public string page_layout_id { get; set; }
        public bool show_in_storefront { get; set; }
        public string brand { get; set; }
        public string url { get; set; }
        public string product_description { get; set; }
        public List<object> product_tags { get; set; }
        public string product_short_description { get; set; }
        public string label_rate { get; set; }
        public string seo_description { get; set; }
        public string seo_keyword { get; set; }
        public string seo_title { get; set; }
        public List<object> specifications { get; set; }
        public string specificationset_id { get; set; }
        public string specificationset_name { get; set; }
        public PackageDetails package_details { get; set; }
        public List<LineItem> mapped_items { get; set; }
        public List<object> sales_channels { get; set; }
        public List<LineItem> composite_component_items { get; set; }
        public List<Warehouse> warehouses { get; set; }
        /// <summary>
        /// These are public fields with initializers, not properties. Newtonsoft.Json's default
        /// settings still serialize public fields, so they appear in output alongside the record
        /// data, and any instance can overwrite them.
        /// </summary>
        public string ModuleName = "compositeitems";
        public string ObjectName = "composite_item";
    }
}
