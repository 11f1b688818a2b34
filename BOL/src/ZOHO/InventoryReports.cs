/*
 * Defines data shapes for five inventory and cost reports: stock details, warehouse stock,
 * inventory summary, landed cost summary and inventory valuation. Each report has a List class
 * that holds its rows, a PageContext, a result code and message, and two fixed strings. Each row
 * class carries organization fields plus the report's columns. Most numeric columns come as a
 * double paired with a string ending in _formatted, and nothing here links the two, so changing
 * one leaves the other as it was.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    /// <summary>
    /// The constructor starts inventory_stock_details as an empty list, so a fresh instance can be
    /// enumerated without a null check. The public setter can still replace it with null. The other
    /// report wrappers below follow the same pattern.
    /// </summary>
    public class InventoryStockDetailList
    {
        public InventoryStockDetailList()
        {
            inventory_stock_details = new List<InventoryStockDetail>();
        }
        /// <summary>
        /// ModuleName and ObjectName are public instance fields rather than properties, so any
        /// instance can overwrite them; ObjectName here is spelled the same as the list property
        /// below.
        /// </summary>
        public string ModuleName = "reports/inventorystockdetails";
        public string ObjectName = "inventory_stock_details";
        /// <summary>
        /// ErrorMessage, code and message are three separate members, and nothing in this class
        /// sets any of them; code is an int, so an unset code reads 0, the same as an explicit 0.
        /// </summary>
        public string ErrorMessage { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<InventoryStockDetail> inventory_stock_details { get; set; }
        public PageContext page_context { get; set; }
    }
    /// <summary>
    /// One stock-detail row; its quantities are doubles that read 0.0 when unset, each stored
    /// independently of its _formatted twin.
    /// </summary>
    public class InventoryStockDetail
    {
        /// <summary>
        /// This ModuleName lacks the reports/ prefix used by InventoryStockDetailList, so the row
        /// and its list give different values.
        /// </summary>
        public string ModuleName = "inventorystockdetails";
        public string ObjectName = "inventory_stock_details";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string item_id { get; set; }
        public string item_name { get; set; }

        public double opening_stock { get; set; }
        public string opening_stock_formatted { get; set; }
        public double quantity_in { get; set; }
        public string quantity_in_formatted { get; set; }
        public double quantity_out { get; set; }
        public string quantity_out_formatted { get; set; }
        public double closing_stock { get; set; }
        public string closing_stock_formatted { get; set; }
        /// <summary>
        /// item holds only sku and stays null unless assigned, so reading item.sku needs a null
        /// check.
        /// </summary>
        public Item item { get; set; }
    }
    public class Item
    {
        public string sku { get; set; }
    }
    public class WarehouseStockInfoList
    {
        public WarehouseStockInfoList()
        {
            warehouse_stock_info = new List<WarehouseStockInfo>();
        }
        public string ModuleName = "reports/warehouse";
        public string ObjectName = "warehouse_stock_info";
        public string ErrorMessage { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<WarehouseStockInfo> warehouse_stock_info { get; set; }
        public PageContext page_context { get; set; }
    }
    /// <summary>
    /// Unlike the stock-detail row, this row's ModuleName keeps the same reports/ value as its list
    /// class.
    /// </summary>
    public class WarehouseStockInfo
    {
        public string ModuleName = "reports/warehouse";
        public string ObjectName = "warehouse_stock_info";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string unit { get; set; }
        public bool is_combo_product { get; set; }
        public string category_name { get; set; }
        public string category_id { get; set; }
        public string item_id { get; set; }
        /// <summary>
        /// warehouses has no initializer and is null until assigned. The row holds no quantities of
        /// its own, so any figure across all warehouses has to be summed from these entries.
        /// </summary>
        public List<WarehouseStock> warehouses { get; set; }
        public string item_name { get; set; }
        public string sku { get; set; }
        public string StockType { get; set; }
    }
    /// <summary>
    /// Figures for one warehouse inside a WarehouseStockInfo row; its quantities are plain doubles
    /// with no _formatted twins.
    /// </summary>
    public class WarehouseStock
    {
        public double quantity_purchased { get; set; }
        public string warehouse_status { get; set; }
        public double quantity_sold { get; set; }
        public double quantity_ordered { get; set; }
        public string warehouse_name { get; set; }
        public double quantity_available_for_sale { get; set; }
        public double quantity_demanded { get; set; }
        public string warehouse_id { get; set; }
        public double quantity_available { get; set; }
    }
    public class InventorySummaryList
    {
        public InventorySummaryList()
        {
            inventory = new List<InventorySummary>();
        }
        public string ModuleName = "reports/inventorysummary";
        public string ObjectName = "inventory";
        public string ErrorMessage { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<InventorySummary> inventory { get; set; }
        public PageContext page_context { get; set; }
    }
    public class InventorySummary
    {
        public string ModuleName = "inventorysummary";
        public string ObjectName = "inventory";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string item_id { get; set; }
        public string sku { get; set; }
        public string item_name { get; set; }
        public string category_id { get; set; }
        public string category_name { get; set; }
        public string unit { get; set; }
        public bool is_combo_product { get; set; }
        public double quantity_purchased { get; set; }
        public string quantity_purchased_formatted { get; set; }
        public double quantity_sold { get; set; }
        public string quantity_sold_formatted { get; set; }
        public double quantity_ordered { get; set; }
        public string quantity_ordered_formatted { get; set; }
        public double quantity_demanded { get; set; }
        public string quantity_demanded_formatted { get; set; }
        public double quantity_available { get; set; }
        public string quantity_available_formatted { get; set; }
        public double quantity_available_for_sale { get; set; }
        public string quantity_available_for_sale_formatted { get; set; }
        /// <summary>
        /// reorder_level is typed object, so it keeps whatever value it is given, whether a number,
        /// a string or null. Check its runtime type before using it as a number;
        /// reorder_level_formatted is a separate string.
        /// </summary>
        public object reorder_level { get; set; }
        public string reorder_level_formatted { get; set; }
        public string status { get; set; }
        public string status_formatted { get; set; }
        public string StockType { get; set; }

    }
    public class LandedCostSummaryList
    {
        public LandedCostSummaryList()
        {
            landed_cost_summary = new List<LandedCostSummary>();
        }
        public string ModuleName = "reports/landedcostsummary";
        public string ObjectName = "landed_cost_summary";
        public string ErrorMessage { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<LandedCostSummary> landed_cost_summary { get; set; }
        public PageContext page_context { get; set; }
    }
    /// <summary>
    /// One landed cost row for a bill, with fcy and bcy amounts for the total, the allocated part
    /// and the unallocated part. Its ObjectName is spelled differently from the list property in
    /// LandedCostSummaryList.
    /// </summary>
    public class LandedCostSummary
    {
        public string ModuleName = "landed_cost_summary";
        public string ObjectName = "landedcost_summary";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string bill_date { get; set; }
        public string bill_date_formatted { get; set; }
        public string bill_number { get; set; }
        public string bill_id { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public string description { get; set; }
        public double fcy_total { get; set; }
        public string fcy_total_formatted { get; set; }
        public double bcy_total { get; set; }
        public string bcy_total_formatted { get; set; }
        public double unallocated_fcy_amount { get; set; }
        public string unallocated_fcy_amount_formatted { get; set; }
        public double unallocated_bcy_amount { get; set; }
        public string unallocated_bcy_amount_formatted { get; set; }
        public double allocated_fcy_amount { get; set; }
        public string allocated_fcy_amount_formatted { get; set; }
        public double allocated_bcy_amount { get; set; }
        public string allocated_bcy_amount_formatted { get; set; }
        /// <summary>
        /// allocated_bills is null unless assigned. Its entries hold amounts as strings, so
        /// comparing their sum with allocated_bcy_amount needs parsing first; for example "12.50"
        /// and "7.50" parse to 20.0.
        /// </summary>
        public List<AllocatedBill> allocated_bills { get; set; }


    }
    /// <summary>
    /// One bill's share of a landed cost; every amount here, raw or formatted, is a string.
    /// </summary>
    public class AllocatedBill
    {
        public string bill_id { get; set; }
        public string allocated_fcy_amount_formatted { get; set; }
        public string bill_number { get; set; }
        public string allocated_bcy_amount { get; set; }
        public string allocated_fcy_amount { get; set; }
        public string allocated_bcy_amount_formatted { get; set; }
    }
    /// <summary>
    /// A pair of field and group names; nothing else in this file refers to it.
    /// </summary>
    public class SelectColumn
    {
        public string field { get; set; }
        public string group { get; set; }
    }

    public class InventoryValuationList
    {
        public InventoryValuationList()
        {
            inventory_valuation = new List<InventoryValuation>();
        }
        public string ModuleName = "reports/inventoryvaluation";
        public string ObjectName = "inventory_valuation";
        public string ErrorMessage { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<InventoryValuation> inventory_valuation { get; set; }
        public PageContext page_context { get; set; }
    }
    /// <summary>
    /// quantity_available and asset_value are doubles without _formatted twins, while reorder_level
    /// is an untyped object, as in InventorySummary.
    /// </summary>
    public class InventoryValuation
    {
        public string ModuleName = "inventoryvaluation";
        public string ObjectName = "inventory_valuation";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string item_id { get; set; }
        public string item_name { get; set; }
        public string item_unit { get; set; }
        public double quantity_available { get; set; }
        public double asset_value { get; set; }
        public string sku { get; set; }
        public string status { get; set; }
        public object reorder_level { get; set; }

    }
}
