/*
 * Maps one product record with typed stock, size and price fields and many untyped Object members
 * for values whose shape varies, plus ReviewProcess for the approve, reject and resubmit flags of
 * review_process. Non-nullable ints, doubles and Booleans read as zero or false when a key is
 * missing. ModuleName and ObjectName repeat the CRMProducts values.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMProduct
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public String Variant_Code { get; set; }
        public Int32 Qty_in_Demand { get; set; }
        /// <summary>
        /// SQFT_BOX and SQFT_BOX_1 bind separate JSON keys and have different types, Int32 and
        /// String, so the same figure may need parsing from one but not from the other.
        /// </summary>
        public Int32 SQFT_BOX { get; set; }
        public Boolean Catalog_Products { get; set; }
        public Owner Owner { get; set; }
        public Object Sample_request { get; set; }
        public String currency_symbol { get; set; }
        public Object Showroom_Presence { get; set; }
        public String Size { get; set; }
        public List<String> Tax { get; set; }
        public Object Sales_Start_Date { get; set; }
        public List<Object> Series1 { get; set; }
        public Object Series2 { get; set; }
        public Boolean Product_Active { get; set; }
        public Object Replenishment_System { get; set; }
        public String state { get; set; }
        public Boolean process_flow { get; set; }
        public Object Manufacturer { get; set; }
        public String id { get; set; }
        public Boolean approved { get; set; }
        public Approval approval { get; set; }
        public Object Item_Type { get; set; }
        public DateTime Created_Time { get; set; }
        public Int32 Schedule_Boxes { get; set; }
        public String Tile_Series_Code { get; set; }
        public String Product_Name { get; set; }
        public Object Handler { get; set; }
        public Int32 PCS_BOX { get; set; }
        /// <summary>
        /// taxable and Taxable differ only in case; Json.NET matches an exact-case key first, so
        /// each JSON key fills its own property and neither copies the other.
        /// </summary>
        public Boolean taxable { get; set; }
        public Boolean editable { get; set; }
        public String Tile_Finish_Type_Code { get; set; }
        public Object Product_Tracking_Code { get; set; }
        public Object Inventory_Posting_Group { get; set; }
        public Object Brand { get; set; }
        public String Thickness { get; set; }
        public String SQFT_BOX_1 { get; set; }
        public Object SQFT1 { get; set; }
        public CreatedBy Created_By { get; set; }
        public Boolean Taxable { get; set; }
        public Object Product_Category { get; set; }
        public Double Rate_SQFT { get; set; }
        public Object Description { get; set; }
        /// <summary>
        /// Thickness, Thickness1 and thickness2 are three separate keys of different types (String,
        /// a list of Object, and Object), and nothing here reconciles them.
        /// </summary>
        public List<Object> Thickness1 { get; set; }
        /// <summary>
        /// review_process binds to ReviewProcess here, not to Object as on the deal and activity
        /// classes, so its approve, reject and resubmit keys are read as Booleans.
        /// </summary>
        public ReviewProcess review_process { get; set; }
        public Boolean One_Time_Stock { get; set; }
        public Object Produce_Boxes { get; set; }
        public Object Record_Image { get; set; }
        public Object Product_Finish { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public Object review { get; set; }
        public Object Product_Code { get; set; }
        public Object SQMTR1 { get; set; }
        public DateTime Modified_Time { get; set; }
        public Object Commission_Rate { get; set; }
        public Int32 SQMTR_BOX { get; set; }
        public Object Product_type { get; set; }
        public Boolean orchestration { get; set; }
        public String Usage_Unit { get; set; }
        public Object thickness2 { get; set; }
        public Int32 Qty_Ordered { get; set; }
        public Boolean in_merge { get; set; }
        public Object GST_Group_Code { get; set; }
        /// <summary>
        /// Qty_in_Stock is nullable, so a null stock level stays null, whereas Qty_in_Demand,
        /// Qty_Ordered and Reorder_Level become zero when their keys are absent.
        /// </summary>
        public Double? Qty_in_Stock { get; set; }
        public List<Object> Tag { get; set; }
        public Object HSN_SAC_Code { get; set; }
        public Object Stock_Location { get; set; }
        public Object Sales_End_Date { get; set; }
        public String Weight_Kgs_1 { get; set; }
        public Int32 Unit_Price { get; set; }
        public Int32 Reorder_Level { get; set; }
        public Object INGOT { get; set; }

        public String ModuleName = "Products";
        public String ObjectName = "data";

    }

    /// <summary>
    /// Flags from a product's review_process object; each one is false when its key is missing.
    /// </summary>
    public class ReviewProcess
    {
        public Boolean approve { get; set; }
        public Boolean reject { get; set; }
        public Boolean resubmit { get; set; }
    }            
}
