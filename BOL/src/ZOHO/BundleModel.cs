/*
 * Describes bundle records and their paged list as data-only classes. BundleList wraps many Bundle
 * objects with a PageContext. Each Bundle carries the composite item being assembled, the
 * quantity, line items, component and service item lists, warehouse data and any finished product
 * batches. BundleComponentItems pairs one Bundle with its component and service item lists, plus a
 * code and message.
 */
using System;
using System.Collections.Generic;

namespace BOL.ZOHO
{
    /// <summary>
    /// The constructor starts bundles as an empty list, and ObjectName matches the bundles property
    /// that holds it.
    /// </summary>
    public class BundleList
    {
        public BundleList()
        {
            bundles = new List<Bundle>();
        }
        public List<Bundle> bundles { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "bundles";
        public string ObjectName = "bundles";
    }
    public class Bundle
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string bundle_id { get; set; }
        public string date { get; set; }
        public string expected_bundle_date { get; set; }
        public string composite_item_id { get; set; }
        public string composite_item_name { get; set; }
        public string composite_item_sku { get; set; }
        public string composite_item_unit { get; set; }
        public double quantity_to_bundle { get; set; }
        public string description { get; set; }
        public string reference_number { get; set; }
        public string transaction_number { get; set; }
        public string status { get; set; }
        public List<FinishedProductBatch> finished_product_batches { get; set; }
        public List<LineItem> line_items { get; set; }
        public string image_name { get; set; }
        public string image_document_id { get; set; }
        public double total { get; set; }
        public string total_formatted { get; set; }
        public string warehouse_id { get; set; }
        public string warehouse_name { get; set; }
        /// <summary>
        /// created_time and last_modified_time are non-nullable DateTime values, so when never set
        /// they read as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime created_time { get; set; }
        public DateTime last_modified_time { get; set; }
        public string created_by_id { get; set; }
        public string created_by_name { get; set; }
        /// <summary>
        /// The component and service item lists, like line_items and warehouses, are not created up
        /// front and stay null until assigned.
        /// </summary>
        public List<LineItem> bundle_component_items { get; set; }
        public List<LineItem> bundle_service_items { get; set; }
        public List<Warehouse> warehouses { get; set; }
        public bool is_completed { get; set; }
        public bool is_boxing_exist { get; set; }
        public double available_stock { get; set; }
        public string ModuleName = "bundles";
        public string ObjectName = "bundle";
    }

    /// <summary>
    /// Batch data for a bundle's finished product, with quantities as doubles and dates, including
    /// their formatted forms, kept as strings.
    /// </summary>
    public class FinishedProductBatch
    {
        public double balance_quantity { get; set; }
        public string manufacturer_date { get; set; }
        public string batch_number { get; set; }
        public string batch_in_id { get; set; }
        public string internal_batch_number { get; set; }
        public string external_batch_number { get; set; }
        public double in_quantity { get; set; }
        public string status_formatted { get; set; }
        public string manufacturer_date_formatted { get; set; }
        public string warehouse_id { get; set; }
        public string status { get; set; }
    }
    
    /// <summary>
    /// Holds a Bundle with its component and service items, a code and a message. Unlike the other
    /// classes here, it has a ModuleName but no ObjectName, and none of its lists is created up
    /// front.
    /// </summary>
    public class BundleComponentItems
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public Bundle bundle { get; set; }
        public List<LineItem> bundle_component_items { get; set; }
        public List<LineItem> bundle_service_items { get; set; }
        public string today_date { get; set; }
        public string today_date_formatted { get; set; }
        public string ModuleName = "bundles/editpage";
    }
}
