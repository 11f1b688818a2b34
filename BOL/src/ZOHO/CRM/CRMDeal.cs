/*
 * Maps deal records and their nested rows from the JSON payload: CRMDeal holds one deal,
 * DealProduct, ProductionInformation and CRMMatrix hold the rows of its nested lists, and
 * CampaignSource carries only an id. Most members bind by matching their names to JSON keys, while
 * the JsonProperty attributes bind keys whose C# names differ. Value-typed members such as Amount,
 * Probability and the scores read as zero, or DateTime.MinValue, when a key is missing. ModuleName
 * and ObjectName repeat the CRMDeals values.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMDeal
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public Owner Owner { get; set; }
        public AccountName Account_Name { get; set; }
        public ContactName Contact_Name { get; set; }
        public CampaignSource Campaign_Source { get; set; }
        public String Type { get; set; }
        public String Description { get; set; }
        public String Deal_Name { get; set; }
        public double Amount { get; set; }
        public String Next_Step { get; set; }
        public String Stage { get; set; }
        public String Lead_Source { get; set; }
        public String Closing_Date { get; set; }
        public String Expected_Shipment_Date { get; set; }
        public String currency_symbol { get; set; }
        public Object review_process { get; set; }
        public Object followers { get; set; }
        /// <summary>
        /// Last_Activity_Time, Modified_Time and Created_Time are non-nullable, so a JSON null in
        /// any of them makes Json.NET throw.
        /// </summary>
        public DateTime Last_Activity_Time { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public Object review { get; set; }
        public Object Lead_Conversion_Time { get; set; }
        /// <summary>
        /// state and State below differ only in case; Json.NET tries an exact-case key match first,
        /// so "state" and "State" each land in their own property.
        /// </summary>
        public String state { get; set; }
        public Boolean process_flow { get; set; }
        public double Expected_Revenue { get; set; }
        public String Currency { get; set; }
        public int Overall_Sales_Duration { get; set; }
        public String id { get; set; }
        public Object Lead_Source_Drill_Down_1 { get; set; }
        public Boolean approved { get; set; }
        public Object Lead_Source_Drill_Down_2 { get; set; }
        public Approval approval { get; set; }
        public DateTime Modified_Time { get; set; }
        /// <summary>
        /// Territory here is a list of untyped objects, not the Territory class of this namespace,
        /// so a deal's territory entries arrive as raw JSON tokens.
        /// </summary>
        public List<Object> Territory { get; set; }
        public DateTime Created_Time { get; set; }
        public String Channel { get; set; }
        public Boolean followed { get; set; }
        public Int32 Probability { get; set; }
        public Boolean editable { get; set; }
        public Object orchestration { get; set; }
        public Int32 Sales_Cycle_Duration { get; set; }
        public CreatedBy Created_By { get; set; }
        public List<Object> Tag { get; set; }
        public String Invoice_No { get; set; }
        public String Payment_Cleared { get; set; }
        public Owner Assign_Owner { get; set; }
        /// <summary>
        /// Exchange_Rate is a nullable double here, unlike the Int32 on CRMVendor and the Int32? on
        /// CRMActivity, so it keeps fractional rates and accepts null.
        /// </summary>
        public double? Exchange_Rate { get; set; }
        public List<ProductionInformation> Production_Information { get; set; }
        public Object Orc_Name1 { get; set; }
        public Int32 ORC { get; set; }
        public Object BL_Type { get; set; }
        public Object Shipping_State { get; set; }
        public Int32 ORC1 { get; set; }
        public Boolean ORC2 { get; set; }
        public String Email { get; set; }
        public Product Product { get; set; }
        public Object Batch_Date { get; set; }
        public Object Street { get; set; }
        public String Zip_Code { get; set; }
        public Object Lost_Reason { get; set; }
        public Int32 Negative_Touch_Point_Score { get; set; }
        public Object Total_Turnover { get; set; }
        public String City { get; set; }
        public Int32 Positive_Touch_Point_Score { get; set; }
        public String Nature_of_Business { get; set; }
        public String Trensection_No_or_Cheque_No { get; set; }
        public Int32 Score { get; set; }
        public Int32 Negative_Score { get; set; }
        public String Inquiry_Source { get; set; }
        public String State { get; set; }
        public Object Note { get; set; }
        public string N1_Person { get; set; }
        public Object N1_Person_CC { get; set; }
        public Int32 Touch_Point_Score { get; set; }
        public Int32 Positive_Score { get; set; }
        public String CoCa_Source { get; set; }
        public Object Website { get; set; }
        public String Gift_Send { get; set; }
        public String Batch { get; set; }
        public String Country_Name { get; set; }
        public String Payment_Mode { get; set; }
        public string Mobile { get; set; }
        public String Bank_Name { get; set; }
        public Object N1_Date { get; set; }
        public IList<string> WWW { get; set; }
        public IList<string> WCI { get; set; }
        public string EC_Filled { get; set; }
        public string Deal_No { get; set; }
        public string Estimate_Accept_Date { get; set; }
        public string Estimate_Decline_Date { get; set; }
        public string Estimate_Expired_Date { get; set; }
        public string Price_Quoted_Date { get; set; }
        public string PO_Receive_Date { get; set; }
        public string Pipeline { get; set; }
        public List<CRMMatrix> Matrix { get; set; }
        /// <summary>
        /// Each JsonProperty attribute binds the quoted JSON key to a differently named property,
        /// so the property can be renamed, but the quoted key must keep matching the payload's key.
        /// </summary>
        [JsonProperty("Delivery_In")]
        public int? Solmefen_Delivery_In { get; set; }
        [JsonProperty("Quote_In")]
        public int? Solmefen_Quote_In { get; set; }
        [JsonProperty("Delivered_In")]
        public int? Solmefen_Delivered_In { get; set; }
        [JsonProperty("Quoted_In")]
        public int? Solmefen_Quoted_In { get; set; }
        [JsonProperty("Quote_Life")]
        public string Solmefen_Quote_Life { get; set; }
        [JsonProperty("Delivery_Life")]
        public string Solmefen_Delivery_Life { get; set; }
        [JsonProperty("Deal_Products")]
        public List<DealProduct> User1_Deal_Products { get; set; }

        /// <summary>
        /// This list uses the "data" key that ObjectName names, so when deal JSON itself holds a
        /// "data" array, that array fills this list with CRMErrors entries.
        /// </summary>
        public List<CRMErrors> data { get; set; }
        /// <summary>
        /// Under Json.NET's defaults, public fields are serialized like properties, so ModuleName
        /// and ObjectName appear in any JSON produced from this object, and a payload key of the
        /// same name overwrites them.
        /// </summary>
        public String ModuleName = "Deals";
        public String ObjectName = "data";
        
    }

    /// <summary>
    /// One row of the deal's Deal_Products list; Rate, Qty and Total are Int32, so they hold whole
    /// numbers only, and Total is stored as received rather than computed from Rate and Qty.
    /// </summary>
    public class DealProduct
    {

        public Boolean in_merge { get; set; }
        public Int32 Rate { get; set; }
        public Int32 Qty { get; set; }
        public Int32 Total { get; set; }
        public ParentId Parent_Id { get; set; }
        public Product Product { get; set; }
        public string id { get; set; }
        public Boolean orchestration { get; set; }
    }

    public class CampaignSource
    {
        public string id { get; set; }
    }

    /// <summary>
    /// One row of Production_Information; Produced_Box, Finish and Reorder_Level are untyped, while
    /// the stock and box counts are non-nullable ints that read as zero when absent.
    /// </summary>
    public class ProductionInformation
    {
        public int Price_Feet { get; set; }
        public int Remain_Stock { get; set; }
        public object Produced_Box { get; set; }
        public ParentId Parent_Id { get; set; }
        public Product Product { get; set; }
        public int Box { get; set; }
        public string id { get; set; }
        public object Finish { get; set; }
        public int Quantity_in_Stock { get; set; }
        public object Reorder_Level { get; set; }
    }

    /// <summary>
    /// One row of the deal's Matrix list, holding per-area counts that are all nullable, so a
    /// missing or null count stays null rather than becoming zero.
    /// </summary>
    public class CRMMatrix
    {
        public string id { get; set; }
        public string Area { get; set; }
        public int? Single_Column_Keypad { get; set; }
        public int? Double_Column_Keypad { get; set; }
        public int? Wireless_Keypad { get; set; }
        public int? DALI_Dimming { get; set; }
        public int? Decorative_Dimming { get; set; }
        public int? On_Off_Switching { get; set; }
        public int? Curtain_Controls { get; set; }
        public int? Audio_Zones { get; set; }
        public int? AC_Control { get; set; }
        public System.DateTime Created_Time { get; set; }
        public ParentId Parent_Id { get; set; }
    }    
}
