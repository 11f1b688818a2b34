/*
 * Plain data holders that Json.NET maps to and from JSON by property name, with no logic of their
 * own. LineItem carries one row's identifiers, quantities, rates, taxes, discounts, stock and
 * warehouse figures. The smaller classes hang off it as tags, multiple discounts, per-tax amounts
 * and a tax category, and GroupedItem pairs a main LineItem with its sub-items. Every member is a
 * plain property or field, so related values stay consistent only if whoever fills them keeps them
 * so. This applies to a number and its formatted string, and to a total and its parts.
 */
using System;
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;


namespace BOL.ZOHO
{
    /// <summary>
    /// Property names use the exact spelling of the JSON keys they mirror, so renaming one changes
    /// the key written on serialization. Non-nullable numbers and bools read as 0 or false when a
    /// key is absent, while nullable ones stay null, which is the only way here to tell "absent"
    /// from zero.
    /// </summary>
    public class LineItem
    {
        /// <summary>
        /// These PascalCase members have no JsonIgnore, so Json.NET writes them into the JSON under
        /// these names alongside the snake_case keys.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        /// <summary>
        /// JsonIgnore keeps ModuleName and ObjectName out of both serialized output and
        /// deserialization; they are public fields with fixed initial values, not properties.
        /// </summary>
        [JsonIgnore]
        public string ModuleName = "items";
        [JsonIgnore]
        public string ObjectName = "item";

        public string item_id { get; set; }
        public string line_item_id { get; set; }
        public string account_id { get; set; }//for Rest API
        public string account_name { get; set; }
        /// <summary>
        /// Differs from so_line_item_id further down only by letter case; on serialization the two
        /// are written as separate keys.
        /// </summary>
        public string SO_line_item_id { get; set; }

        //line item
        public string name { get; set; }
        public string hsn_or_sac { get; set; }
        public string description { get; set; }
        public string alias_name { get; set; }
        /// <summary>
        /// Plain int, so an item whose JSON has no order reads as 0.
        /// </summary>
        public int item_order { get; set; }
        public double bcy_rate { get; set; }
        public double rate { get; set; }
        /// <summary>
        /// The quantity_* counts below are independent doubles; nothing here checks them against
        /// quantity, for example that invoiced plus cancelled does not exceed it.
        /// </summary>
        public double quantity { get; set; }
        public double quantity_adjusted { get; set; }
        public string adjustment_account_id { get; set; }
        public double quantity_received { get; set; }
        /// <summary>
        /// Nullable decimal, unlike the double quantity_received above, so an absent value reads as
        /// null rather than 0.
        /// </summary>
        public decimal? ReceivedQty { get; set; }//for BILL
        public int? PurchaseReceiveItemId { get; set; }
        public double quantity_invoiced { get; set; }
        public double quantity_packed { get; set; }
        public double quantity_shipped { get; set; }
        public double quantity_cancelled { get; set; }
        public double quantity_invoiced_cancelled { get; set; }
        public double quantity_returned { get; set; }
        public double quantity_manuallyfulfilled { get; set; }
        public string project_id { get; set; }
        public string project_name { get; set; }
        /// <summary>
        /// Like every list on this class, null until assigned or read from JSON, since neither the
        /// declarations nor the constructor create one; check for null before iterating.
        /// </summary>
        public List<string> time_entry_ids { get; set; }
        public string expense_id { get; set; }
        public string expense_receipt_name { get; set; }
        public string unit { get; set; }
        public double discount_amount { get; set; }
        /// <summary>
        /// discount is a string while discount_amount is a number; neither is derived from the
        /// other.
        /// </summary>
        public string discount { get; set; }
        public string tax_id { get; set; }
        public string tax_name { get; set; }
        public string tax_type { get; set; }
        public double tax_percentage { get; set; }
        /// <summary>
        /// Stored as given, not computed: rate 10 and quantity 3 do not make item_total 30 unless
        /// the caller sets it.
        /// </summary>
        public double item_total { get; set; }
        public string tax_exemption_code { get; set; }
        public double reverse_charge_tax_amount { get; set; }
        public string reverse_charge_tax_amount_formatted { get; set; }
        public string reverse_charge_tax_id { get; set; }
        public string reverse_charge_tax_name { get; set; }
        public double reverse_charge_tax_percentage { get; set; }
        public string line_id { get; set; }
        public string debit_or_credit { get; set; }
        public double amount { get; set; }
        public string status { get; set; }
        public string tax_authority_id { get; set; }
        public List<ItemTaxPreference> item_tax_preferences { get; set; }
        public string tax_exemption_id { get; set; }
        /// <summary>
        /// is_invoiced is nullable while is_landedcost and is_taxable are not, so a missing
        /// is_landedcost reads as false rather than unknown.
        /// </summary>
        public bool? is_invoiced { get; set; }
        public bool is_landedcost { get; set; }
        public List<Tag> tags { get; set; }
        public string source { get; set; }
        public bool? is_linked_with_zohocrm { get; set; }
        public double pricebook_rate { get; set; }
        public bool is_taxable { get; set; }
        public List<CustomField> item_custom_fields { get; set; }
        public List<CustomField> custom_fields { get; set; }

        //for ACCOUNT ITEM START//
        public string salesorder_number { get; set; }
        public string salesorder_id { get; set; }
        public string salesorder_item_id { get; set; }
        /// <summary>
        /// Nullable decimal, whereas most other quantities on this class are double, so values
        /// moved between them need a conversion.
        /// </summary>
        public decimal? salesorder_Quanitity { get; set; }
        public string purchaseorder_item_id { get; set; }
        public double Odelivered_quantity { get; set; }
        public double Opending_quantity { get; set; }
        public string bill_line_item_id { get; set; }
        //for ACCOUNT ITEM END//

        /////FOR ITEMS MODULE//////
        public string sku { get; set; }
        public string image_name { get; set; }
        /// <summary>
        /// Non-nullable decimals, so reorder_level, purchase_rate and the sales and label rates
        /// read as 0 when absent.
        /// </summary>
        public decimal reorder_level { get; set; }
        public string purchase_account_name { get; set; }
        public string purchase_description { get; set; }
        public decimal purchase_rate { get; set; }
        public string item_type { get; set; }
        public string product_type { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        /// <summary>
        /// Stock figures are nullable, so null means the JSON carried no value, which is distinct
        /// from a stock of 0.
        /// </summary>
        public double? stock_on_hand { get; set; }
        public double? available_stock { get; set; }
        public double? committed_stock { get; set; }
        public double? available_for_sale_stock { get; set; }
        public decimal sales_rate { get; set; }
        public decimal label_rate { get; set; }
        public string gst_treatment_code { get; set; }
        public string warehouse_id { get; set; }
        public decimal? quantity_transfer { get; set; }
        public double? quantity_consumed { get; set; }
        public double? total_quantity_consumed { get; set; }
        public bool? is_combo_product { get; set; }
        public string image_document_id { get; set; }
        public string warehouse_name { get; set; }
        public string location_id { get; set; }
        public string location_name { get; set; }
        public List<Batches> batches { get; set; }
        public List<string> serial_numbers { get; set; }
        public string mapped_item_id { get; set; }
        /// <summary>
        /// Each *_formatted string is a separate display value; changing rate does not update
        /// rate_formatted, so both must be set together.
        /// </summary>
        public string rate_formatted { get; set; }
        public string purchase_rate_formatted { get; set; }
        public string image_type { get; set; }
        public string product_type_formatted { get; set; }
        public string stock_on_hand_formatted { get; set; }
        public string available_stock_formatted { get; set; }
        public double? actual_available_stock { get; set; }
        public string actual_available_stock_formatted { get; set; }
        public bool? track_batch_number { get; set; }
        public bool? track_serial_number { get; set; }
        public string brand { get; set; }
        public string manufacturer { get; set; }
        public string category_id { get; set; }
        public string category_name { get; set; }
        public string status_formatted { get; set; }
        public string source_formatted { get; set; }
        public string zcrm_product_id { get; set; }
        public string crm_owner_id { get; set; }
        public string sales_rate_formatted { get; set; }
        public string purchase_account_id { get; set; }
        public string inventory_account_id { get; set; }
        public string inventory_account_name { get; set; }
        /// <summary>
        /// Non-nullable, so a missing timestamp reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime created_time { get; set; }
        public DateTime last_modified_time { get; set; }
        public string item_type_formatted { get; set; }
        public bool? is_returnable { get; set; }
        public double? initial_stock { get; set; }
        public string initial_stock_formatted { get; set; }
        public double? initial_stock_rate { get; set; }
        public string asset_value { get; set; }
        public string asset_value_formatted { get; set; }
        public string committed_stock_formatted { get; set; }
        public double? actual_committed_stock { get; set; }
        public string actual_committed_stock_formatted { get; set; }
        public string available_for_sale_stock_formatted { get; set; }
        public double? actual_available_for_sale_stock { get; set; }
        public string actual_available_for_sale_stock_formatted { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public string upc { get; set; }
        public string upc_formatted { get; set; }
        public string ean { get; set; }
        public string ean_formatted { get; set; }
        public string isbn { get; set; }
        public string part_number { get; set; }
        /// <summary>
        /// warehouses and locations share the Warehouse element type but are separate lists, each
        /// null until set.
        /// </summary>
        public List<Warehouse> warehouses { get; set; }
        public List<Warehouse> locations { get; set; }
        public List<Comment> comments { get; set; }
        public PackageDetails package_details { get; set; }
        public string variant_id { get; set; }
        public string product_id { get; set; }
        public string attribute_name1 { get; set; }
        public string attribute_name2 { get; set; }
        public string attribute_name3 { get; set; }
        public string attribute_option_name1 { get; set; }
        public string attribute_option_name2 { get; set; }
        public string attribute_option_name3 { get; set; }
        public string attribute_option_data1 { get; set; }
        public string attribute_option_data2 { get; set; }
        public string attribute_option_data3 { get; set; }
        public string pricebook_id { get; set; }
        public string header_id { get; set; }
        public string header_name { get; set; }
        public bool? is_unconfirmed_product { get; set; }
        public string document_id { get; set; }

        //for frequnce POP-UP
        public string strManuBatch { get; set; }
        public string strBatchQuantity { get; set; }
        ///for inventory adjusment
        public string from_warehouse_id { get; set; }
        public string from_warehouse_name { get; set; }
        public string to_warehouse_id { get; set; }
        public string to_warehouse_name { get; set; }
        public string bcy_rate_formatted { get; set; }
        public string item_total_formatted { get; set; }
        public double item_sub_total { get; set; }
        public string item_sub_total_formatted { get; set; }
        /// <summary>
        /// Nullable, unlike item_total and item_sub_total, so it is the only one of the three that
        /// can be absent.
        /// </summary>
        public double? item_total_inclusive_of_tax { get; set; }
        public string associated_template_id { get; set; }
        public List<Document> documents { get; set; }
        public string initial_stock_rate_formatted { get; set; }
        public double? total_initial_stock { get; set; }
        public string total_initial_stock_formatted { get; set; }
        public List<Contact> preferred_vendors { get; set; }
        public string quantity_decimal_place { get; set; }
        public double assessable_value { get; set; }
        public double custom_duty { get; set; }
        public string invoice_id { get; set; }
        public string invoice_item_id { get; set; }
        public double tax_amount { get; set; }
        public string bill_id { get; set; }
        public string bill_item_id { get; set; }
        public string so_line_item_id { get; set; }
        public double? so_quantity_ordered { get; set; }
        public double? so_quantity_picked { get; set; }
        public double? quantity_to_be_picked { get; set; }
        public double? quantity_picked { get; set; }
        public double? quantity_picked_remaining { get; set; }
        public string picklist_id { get; set; }
        public string picklist_number { get; set; }
        public string picklist_item_id { get; set; }


        /// <summary>
        /// A list of discount entries held beside the single discount and discount_amount fields;
        /// nothing here reconciles the two forms.
        /// </summary>
        public List<APMultipleDiscount> discounts { get; set; }
        /// <summary>
        /// Per-tax breakdown held beside the single tax_id, tax_percentage and tax_amount fields;
        /// nothing keeps them in step.
        /// </summary>
        public List<LineItemTaxis> line_item_taxes { get; set; }
        public List<Storage> storages { get; set; }
        public ProductTaxCategory product_tax_category { get; set; }

        /// <summary>
        /// Sets nothing beyond the two field initializers, so lists start null, numbers 0 and
        /// DateTimes at MinValue.
        /// </summary>
        public LineItem()
        {

        }

    }
    /// <summary>
    /// One tag on a line item, given as an id and name plus the chosen option's id and name.
    /// </summary>
    public class Tag
    {
        public string tag_option_id { get; set; }
        public string tag_name { get; set; }
        public string tag_id { get; set; }
        public string tag_option_name { get; set; }
    }

    /// <summary>
    /// discount_percent is a string beside a nullable numeric amount, and discount_order is
    /// nullable, so anything sorting by order must handle null.
    /// </summary>
    public class APMultipleDiscount
    {
        public string discount_id { get; set; }
        public int? discount_order { get; set; }
        public double? discount_amount { get; set; }
        public string discount_percent { get; set; }
        public string discount_account { get; set; }
    }
    /// <summary>
    /// Pairs a main line item with its sub-items; the class does not link the sub-items back to
    /// MainItem.
    /// </summary>
    public class GroupedItem
    {
        public LineItem MainItem { get; set; }
        public List<LineItem> SubItems { get; set; }
        /// <summary>
        /// Leaves both MainItem and SubItems null.
        /// </summary>
        public GroupedItem()
        {

        }
    }

    /// <summary>
    /// One tax applied to a line: id, name, percentage, amount as a number and as a display string,
    /// and a specific type.
    /// </summary>
    public class LineItemTaxis
    {
        public string tax_id { get; set; }

        public string tax_name { get; set; }

        public double tax_amount { get; set; }

        public string tax_amount_formatted { get; set; }

        public double tax_percentage { get; set; }

        public string tax_specific_type { get; set; }
    }

    /// <summary>
    /// A tax category's code, name and description, all null by default.
    /// </summary>
    public class ProductTaxCategory
    {
        public string tax_category_code { get; set; }

        public string tax_category_name { get; set; }

        public string description { get; set; }
    }

}
