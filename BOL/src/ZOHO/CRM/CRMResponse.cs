/*
 * Plain data classes that Newtonsoft.Json reads from and writes to CRM module records; the
 * JsonProperty attributes are what tie them to that library. Most modules come as a pair. A plural
 * class holds a page of records in its data list plus an info object, and a singular class holds
 * one record. Many of these classes also carry ModuleName and ObjectName fields set to a module
 * name and to "data". Property names follow the JSON keys, and attributes map the keys that begin
 * with a dollar sign. The classes hold no logic and share no state.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Utility;

namespace BOL.ZOHO.CRM
{
    /// <summary>
    /// One sales-order update record. No plural wrapper for this module is shown here, so callers
    /// handle it one record at a time.
    /// </summary>
    public class CRMUpdateSalesOrder
    {

        #region Local
        /// <summary>
        /// Part of the Local region, but still an ordinary public property, so Json.NET reads it
        /// from and writes it to JSON like any model field. Nothing in these classes sets it.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Uses the same key name as the wrapper classes' record lists. When this class is
        /// deserialized, a JSON "data" array binds here and each element becomes a CRMErrorList,
        /// not a sales order.
        /// </summary>
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public string Name { get; set; }
        public string Customer_PO_NO { get; set; }
        /// <summary>
        /// The date stays as text. Nothing here parses it or checks its format, so comparisons on
        /// it are string comparisons.
        /// </summary>
        public string Customer_PO_Date { get; set; }
        public string Customer_Name { get; set; }
        public CRMNameId Account { get; set; }
        public string Mobile { get; set; }
        public string Status { get; set; }
        public CRMNameId Owner { get; set; }
        public string Sales_Order_Date { get; set; }
        public string Transaction_For { get; set; }
        public string Transaction_Number { get; set; }
        public string Tax_Information { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// A non-nullable bool. If the JSON value is null, Json.NET fails by default. If the key is
        /// absent, the property stays false, so absent and false cannot be told apart.
        /// </summary>
        public bool Email_Opt_Out { get; set; }
        public bool Received_From_Customer { get; set; }
        /// <summary>
        /// This is a different key from OrganizationId above. Json.NET matches names ignoring case
        /// but not underscores, so "Organization_Id" and "OrganizationId" each fill only their own
        /// property.
        /// </summary>
        public string Organization_Id { get; set; }
        public string Attention { get; set; }
        public string Address_Street_1 { get; set; }
        public string Address_Street_2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public string Country { get; set; }
        public bool Customer_want_the_changes { get; set; }
        public string Changes_From_Customer { get; set; }
        /// <summary>
        /// Nullable, so a null activity time reads as null. Modified_Time and Created_Time below
        /// are plain DateTime, so a null there fails deserialization, and a missing key leaves
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Last_Activity_Time { get; set; }
        public CRMNameId Modified_By { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime Created_Time { get; set; }
        public CRMNameId Created_By { get; set; }
        /// <summary>
        /// Typed as object, so it takes whatever token arrives: null, a primitive, or a JObject or
        /// JArray for structured values.
        /// </summary>
        public object Unsubscribed_Mode { get; set; }
        public object Unsubscribed_Time { get; set; }
        public List<object> Tag { get; set; }
        #endregion Model

        /// <summary>
        /// A public field, not a property, but Json.NET serializes public fields by default. It is
        /// therefore written into outgoing JSON, and an incoming "ModuleName" key would overwrite
        /// this initial value.
        /// </summary>
        public string ModuleName = "Update_Sales_Orders";
        /// <summary>
        /// Its value matches the name of the data member in the plural classes that hold the record
        /// list.
        /// </summary>
        public string ObjectName = "data";
    }


    /// <summary>
    /// A page of BRIRATRA_PR records. The data list holds the records and info holds the page
    /// information that comes with them.
    /// </summary>
    public class CRMYNFPRs
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        /// <summary>
        /// Stays null when the response has no "data" key. Callers must check for null before
        /// iterating.
        /// </summary>
        public List<CRMYNFPR> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        /// <summary>
        /// Same module name as the item class CRMYNFPR, so either the wrapper or a single record
        /// can supply it.
        /// </summary>
        public string ModuleName = "BRIRATRA_PR";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One BRIRATRA_PR record. Numeric fields are nullable, so empty values read as null rather
    /// than failing.
    /// </summary>
    public class CRMYNFPR
    {

        #region Local
        public string ErrorMessage { get; set; }
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable int, so a null code reads as null. Callers must handle the missing case before
        /// using it as a number.
        /// </summary>
        public int? Vendor_Code { get; set; }
        public string Product_Category_Id { get; set; }
        public string Product_Category { get; set; }
        public int? No_Of_Designs_PCS { get; set; }
        public int? PCS { get; set; }
        public int? No_Of_Colors { get; set; }
        public double? Rate { get; set; }
        public string Product_Type { get; set; }
        public string Fabric_Details { get; set; }
        public string Work_Details { get; set; }
        public string Cut_Size { get; set; }
        public string Size { get; set; }
        public string Vendor_Photo_Location { get; set; }
        public string HSN_SAC { get; set; }
        public string Product_stock { get; set; }
        public CRMNameId Owner { get; set; }
        public string BRIRATRA_Product_Name { get; set; }
        public CRMNameId Vendor_Name { get; set; }
        public double? Sales_Rate { get; set; }
        public string Email { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// A non-nullable int. A JSON null here fails deserialization by default, unlike the
        /// nullable rates around it.
        /// </summary>
        public int Exchange_Rate { get; set; }
        public string Process_Status { get; set; }
        public string Secondary_Email { get; set; }
        public bool Email_Opt_Out { get; set; }
        public string Status { get; set; }
        public string BRIRATRA_PR_Number { get; set; }
        /// <summary>
        /// Nullable bool with three states: true, false, and null when the value was not set.
        /// </summary>
        public bool? Photos_In_Edited_Folder { get; set; }
        public double? PCS_Rate { get; set; }
        /// <summary>
        /// Non-nullable here, unlike the nullable Last_Activity_Time in CRMUpdateSalesOrder. A null
        /// in the JSON fails deserialization, and a missing key leaves DateTime.MinValue.
        /// </summary>
        public DateTime Last_Activity_Time { get; set; }
        public CRMNameId Modified_By { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime Created_Time { get; set; }
        public CRMNameId Created_By { get; set; }
        public object Record_Image { get; set; }
        public List<object> Tag { get; set; }
        public object Unsubscribed_Time { get; set; }
        public object Unsubscribed_Mode { get; set; }
        public string WorkDriveFolderId { get; set; }
        #endregion Model

        public string ModuleName = "BRIRATRA_PR";
        public string ObjectName = "data";
    }


    /// <summary>
    /// A page of NEW_BRIRATRA_PR records, shaped like the other plural classes: a data list plus
    /// info.
    /// </summary>
    public class CRMNewYNFPRs
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMNewYNFPR> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        public string ModuleName = "NEW_BRIRATRA_PR";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One NEW_BRIRATRA_PR record. Most of its properties come in groups that share a variant
    /// suffix across the Catalog_Name_, _WD_FolderID and _Item_Name prefixes, so a new variant
    /// needs a matching property in each group.
    /// </summary>
    public class CRMNewYNFPR
    {
        #region Local
        public string ErrorMessage { get; set; }
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public string PR_Type { get; set; }
        public string Name { get; set; }
        public string Catalog_Name_YNFONLINE_MELRAVAN_Without_Logo { get; set; }
        public string Catalog_Name_YNFONLINE_MELRAVAN_Marketplace_White { get; set; }
        public string Catalog_Name_YNFONLINE_MELRAVAN_Marketplace_Cream { get; set; }
        public string Catalog_Name_YNFONLINE_MELRAVAN_Marketplace_Grey { get; set; }
        public string YNFONLINE_MELRAVAN_With_Logo_WD_FolderID { get; set; }
        public string YNFONLINE_MELRAVAN_Without_Logo_WD_FolderID { get; set; }
        public string YNFONLINE_MELRAVAN_Marketplace_White_WD_FolderID { get; set; }
        public string YNFONLINE_MELRAVAN_Marketplace_Cream_WD_FolderID { get; set; }
        public string YNFONLINE_MELRAVAN_Marketplace_Grey_WD_FolderID { get; set; }
        public string DORRETIX_WD_FolderID { get; set; }
        public string GARTEVEX_WD_FolderID { get; set; }
        public string YNFONLINE_MELRAVAN_With_Logo_Item_Name { get; set; }
        public string YNFONLINE_MELRAVAN_Without_Logo_Item_Name { get; set; }
        public string YNFONLINE_MELRAVAN_Marketplace_White_Item_Name { get; set; }
        public string YNFONLINE_MELRAVAN_Marketplace_Cream_Item_Name { get; set; }
        public string YNFONLINE_MELRAVAN_Marketplace_Grey_Item_Name { get; set; }
        public string DORRETIX_Item_Name { get; set; }
        public string GARTEVEX_Item_Name { get; set; }
        /// <summary>
        /// Nullable flags, so null, meaning not set, stays distinct from false.
        /// </summary>
        public bool? Image_Uploaded { get; set; }
        public bool? Item_Created { get; set; }
        public string Product_Color { get; set; }
        public string Product_Fabric { get; set; }
        public string Product_Work_Ornamentation { get; set; }
        public string Available_In { get; set; }
        public string Product_Cut_Length { get; set; }
        /// <summary>
        /// Measurements and counts here are kept as strings. No numeric parsing or range checks
        /// happen, and text such as units passes through unchanged.
        /// </summary>
        public string Product_Weight_Gms { get; set; }
        public string Number_Of_Colors { get; set; }
        public string Number_Of_Designs { get; set; }
        public string Number_Of_Pieces { get; set; }
        public string Product_Size { get; set; }
        public string Brand_Name { get; set; }
        public string Product_Stock { get; set; }
        /// <summary>
        /// A JSON array of strings. It stays null when the key is absent and is empty for an empty
        /// array.
        /// </summary>
        public List<string> Occasion { get; set; }
        public string Product_Description { get; set; }
        public string Dimension_Of_Packing_W_L_H { get; set; }
        public string Trend { get; set; }
        public string Wash_Care { get; set; }
        public string Season { get; set; }
        public string Transparency { get; set; }
        public string Type { get; set; }
        public string Meta_Keywords_Tags { get; set; }
        public string Meta_Description { get; set; }
        public string Meta_Title { get; set; }
        public string Product_Category { get; set; }
        public string Sub_Category { get; set; }
        public string SKU { get; set; }
        public string Unit { get; set; }
        public string HSN_SAC_Code { get; set; }
        public string GST { get; set; }
        /// <summary>
        /// Prices are nullable doubles. Binary floating point can show rounding in the last digits,
        /// unlike the decimal fields used in the carton classes.
        /// </summary>
        public double? Selling_Price { get; set; }
        public double? Cost_Price { get; set; }
        public double? MRP1 { get; set; }
        public double? MRP2 { get; set; }
        public string Returnable_Item { get; set; }
        public string Item_Type { get; set; }
        public string Blouse { get; set; }
        public string Blouse_Color { get; set; }
        public string Blouse_Fabric { get; set; }
        public string Blouse_Length { get; set; }
        public string Blouse_Pattern { get; set; }
        public string Blouse_Work { get; set; }
        public string Sleeve_Fabric { get; set; }
        public string Sleeve_Type { get; set; }
        public string Neck { get; set; }
        public string Saree_Border { get; set; }
        public string Saree_Width { get; set; }
        public string Pallu_Details { get; set; }
        public string Border_Width { get; set; }
        public string Pattern { get; set; }
        public CRMNameId Vendor_Name { get; set; }
        public CRMNameId Owner { get; set; }
        public string Email { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Non-nullable int. A null in the JSON fails deserialization.
        /// </summary>
        public int Exchange_Rate { get; set; }
        public bool Email_Opt_Out { get; set; }
        public string BRIRATRA_PR_Number { get; set; }
        /// <summary>
        /// Non-nullable; the same null and missing-key behaviour applies as for the other plain
        /// DateTime fields.
        /// </summary>
        public DateTime Last_Activity_Time { get; set; }
        public CRMNameId Modified_By { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime Created_Time { get; set; }
        public CRMNameId Created_By { get; set; }
        #endregion Model

        public string ModuleName = "NEW_BRIRATRA_PR";
        public string ObjectName = "data";
    }

    /// <summary>
    /// A page of Product_Categories records: a data list plus info.
    /// </summary>
    public class CRMProductCategories
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMProductCategory> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        public string ModuleName = "Product_Categories";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One Product_Categories record, holding a name, owner, currency and two nullable amounts.
    /// </summary>
    public class CRMProductCategory
    {
        #region Local
        public string ErrorMessage { get; set; }
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public string Name { get; set; }
        public CRMNameId Owner { get; set; }
        public string Currency { get; set; }
        public int Exchange_Rate { get; set; }
        /// <summary>
        /// Both amounts are nullable doubles, so an unset amount reads as null rather than 0.
        /// Callers must decide how to treat null before doing arithmetic.
        /// </summary>
        public double? Fixed_Amount { get; set; }
        public double? MU_Amount { get; set; }
        /// <summary>
        /// Nullable, while the modified and created times below are not.
        /// </summary>
        public DateTime? Last_Activity_Time { get; set; }
        public CRMNameId Modified_By { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime Created_Time { get; set; }
        public CRMNameId Created_By { get; set; }
        public List<object> Tag { get; set; }
        public object Unsubscribed_Mode { get; set; }
        public object Unsubscribed_Time { get; set; }
        #endregion Model

        public string ModuleName = "Product_Categories";
        public string ObjectName = "data";
    }

    /// <summary>
    /// A page of LedgerConfirmations records: a data list plus info.
    /// </summary>
    public class CRMLedgerConfirmations 
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMLedgerConfirmation> data { get; set; }
        public Info info { get; set; }

        #endregion Model

        public string ModuleName = "LedgerConfirmations";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One LedgerConfirmations record. It has no timestamp or audit fields, so nothing here fails
    /// on null dates.
    /// </summary>
    public class CRMLedgerConfirmation
    {
        #region Local
        public string ErrorMessage { get; set; }
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public string Name { get; set; }
        public CRMNameId Account { get; set; }
        public string ZB_Customer_Id { get; set; }
        /// <summary>
        /// The range bounds are strings. Nothing here parses them or checks that From_Date comes
        /// before To_Date.
        /// </summary>
        public string From_Date { get; set; }
        public string To_Date { get; set; }
        public string Response { get; set; }
        public string Comment { get; set; }
        public string PKId { get; set; }
        /// <summary>
        /// Nullable bool, so an unanswered value reads as null and stays separate from an explicit
        /// false.
        /// </summary>
        public bool? Accepted_by_us { get; set; }
        #endregion Model

        public string ModuleName = "LedgerConfirmations";
        public string ObjectName = "data";
    }


    /// <summary>
    /// A page of Cartoon_Details records: a data list plus info.
    /// </summary>
    public class CRMCartoonDetails
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMCartoonDetail> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        public string ModuleName = "Cartoon_Details";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One Cartoon_Details record. It holds the totals of the record itself plus two nested row
    /// lists, Cartoon_Details1 and Box_Detail.
    /// </summary>
    public class CRMCartoonDetail
    {
        #region Local
        public string ErrorMessage { get; set; }
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public int? Cartoon_Detail_No { get; set; }
        public string Name { get; set; }
        public string Invoice_ID { get; set; }
        public string Invoice_Date { get; set; }
        public string Customer_Name { get; set; }
        /// <summary>
        /// Dimensions and counts are nullable decimals. Decimal keeps the decimal digits from the
        /// JSON without binary rounding.
        /// </summary>
        public decimal? L_CMS { get; set; }
        public decimal? B_CMS { get; set; }
        public decimal? H_CMS { get; set; }
        public decimal? CARTONS { get; set; }
        public decimal? Weight_kg { get; set; }
        /// <summary>
        /// Nested rows deserialized as CartoonDetails items. The list stays null when the key is
        /// absent.
        /// </summary>
        public List<CartoonDetails> Cartoon_Details1 { get; set; }
        /// <summary>
        /// Nested box rows deserialized as CartoonBoxDetails. Nothing here checks these rows
        /// against the L_CMS, CARTONS or Weight_kg totals above.
        /// </summary>
        public List<CartoonBoxDetails> Box_Detail { get; set; }
        public CRMNameId Owner { get; set; }
        public CRMNameId Created_By { get; set; }
        public CRMNameId Modified_By { get; set; }
        /// <summary>
        /// All three times are non-nullable, so a null in any of them fails deserialization of the
        /// whole record.
        /// </summary>
        public DateTime Last_Activity_Time { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime Created_Time { get; set; }
        public object Record_Image { get; set; }
        #endregion Model

        public string ModuleName = "Cartoon_Details";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One nested row inside a Cartoon_Details record. It has no ModuleName or ObjectName fields
    /// and comes only through the parent's Cartoon_Details1 list.
    /// </summary>
    public class CartoonDetails
    {
        public string id { get; set; }
        public string LinkingModule9_Serial_Number { get; set; }
        public string ZBItemId { get; set; }
        public string Drug_Name { get; set; }
        public string Batch_No { get; set; }
        public string Manufacturing_Batch { get; set; }
        public string MFG_Date { get; set; }
        public string EXP_Date { get; set; }
        /// <summary>
        /// Batch_QTY is a nullable decimal, but Cartoon_QTY below is a string. Converting between
        /// them needs explicit parsing.
        /// </summary>
        public decimal? Batch_QTY { get; set; }
        public string Cartoon_QTY { get; set; }
        public string Cartoon { get; set; }
        public string Remarks { get; set; }
        public DateTime Created_Time { get; set; }
        /// <summary>
        /// Links the row back to its parent record through the ParentId type.
        /// </summary>
        public ParentId Parent_Id { get; set; }
    }
    /// <summary>
    /// One nested box row inside a Cartoon_Details record, read through the parent's Box_Detail
    /// list.
    /// </summary>
    public class CartoonBoxDetails
    {
        public string id { get; set; }
        public string LinkingModule10_Serial_Number { get; set; }
        public decimal? No_of_Cartons { get; set; }
        public decimal? L_CMS { get; set; }
        public decimal? B_CMS { get; set; }
        public decimal? H_CMS { get; set; }
        public decimal? Weight_kg { get; set; }
    }


    /// <summary>
    /// A page of Export_Pre_Shipment records: a data list plus info.
    /// </summary>
    public class CRMExportPreShipments 
    {
       #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMExportPreShipment> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        public string ModuleName = "Export_Pre_Shipment";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One Export_Pre_Shipment record. Unlike most singular classes here, it has no ErrorMessage,
    /// organization, ModuleName or ObjectName members, so code that relies on those cannot use this
    /// class the same way.
    /// </summary>
    public class CRMExportPreShipment
    {
        #region Local
        /// <summary>
        /// Has the same key name as the wrapper's record list. When this class is read on its own,
        /// a JSON "data" array binds here as CRMErrorList items.
        /// </summary>
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model
        public string id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Typed as Owner rather than CRMNameId as in most other records. Code that handles owners
        /// from several modules must treat the two types separately.
        /// </summary>
        public Owner Owner { get; set; }
        public double? Total_Gross_Weight_of_Ship { get; set; }
        /// <summary>
        /// The JSON key begins with "$", which is not legal in a C# name, so the attribute maps it.
        /// The other JsonProperty attributes in this class work the same way.
        /// </summary>
        [JsonProperty("$currency_symbol")]
        public string CurrencySymbol { get; set; }
        public CRMNameId Customer_Name { get; set; }
        /// <summary>
        /// Typed as object, so any token shape deserializes without error. Callers must check its
        /// runtime type before using it.
        /// </summary>
        public object Aggregate_Field_1 { get; set; }
        public double? Total_Material_Net_Weight { get; set; }
        public string Account_owner { get; set; }
        public List<CRMEPSProductsDetail> Products_Details { get; set; }
        public DateTime Last_Activity_Time { get; set; }
        [JsonProperty("$state")]
        public string State { get; set; }
        public object Unsubscribed_Mode { get; set; }
        [JsonProperty("$process_flow")]
        public bool ProcessFlow { get; set; }
        public string Invoice_No { get; set; }
        public string Remarks { get; set; }
        public string Billing_Country { get; set; }
        public string Country_of_Final_Destination { get; set; }
        [JsonProperty("$approved")]
        public bool Approved { get; set; }
        public string Status { get; set; }
        [JsonProperty("$approval")]
        public Approval Approval { get; set; }
        public string Reference_No { get; set; }
        public string LC_Expired_Date { get; set; }
        public DateTime Created_Time { get; set; }
        public string GST_Treatment { get; set; }
        [JsonProperty("$editable")]
        public bool Editable { get; set; }
        public string Marks_Nos_Container_No { get; set; }
        /// <summary>
        /// A list of untyped elements. Each element arrives as whatever token shape Json.NET
        /// produces, often a JObject for objects.
        /// </summary>
        public List<object> Pallate_Details_A { get; set; }
        public string Customer_PO_Date { get; set; }
        public string Sales_Order_ID { get; set; }
        public double? Total_Net_Weight_of_Ship { get; set; }
        public double? Total_No_of_pallet_of_Ship { get; set; }
        /// <summary>
        /// Uses the CreatedBy type here, and ModifiedBy below, rather than CRMNameId.
        /// </summary>
        public CreatedBy Created_By { get; set; }        
        public string Packing_List_Accept_Date { get; set; }
        public string Package_Number { get; set; }
        public string Pre_Carrige_By { get; set; }
        public double? Total_Pallet_Gross_Weight { get; set; }
        public string LC_Latest_Date { get; set; }
        public string Country_of_Origin_of_Goods { get; set; }
        [JsonProperty("$review_process")]
        public ReviewProcess ReviewProcess { get; set; }
        [JsonProperty("$canvas_id")]
        public object CanvasId { get; set; }
        public object CBM { get; set; }
        public object Record_Image { get; set; }
        public object Other_Refrence { get; set; }
        public string Payment_Terms { get; set; }
        public string Terms_of_Shipment { get; set; }
        public string Terms_of_Shipment_Export { get; set; }
        public ModifiedBy Modified_By { get; set; }
        [JsonProperty("$review")]
        public object Review { get; set; }
        public string LC_Issue_Date { get; set; }
        public string Sales_Order_Date { get; set; }
        public string Packing_List_Date { get; set; }
        public string Sales_Order { get; set; }
        public double? Total_No_of_Box_of_Ship { get; set; }
        public string Remark_Pre { get; set; }
        public string Term_of_Delivery { get; set; }
        public DateTime Modified_Time { get; set; }
        public string Dispatch_Through { get; set; }
        /// <summary>
        /// Typed as string here but as object in the other classes, so only string or null values
        /// deserialize into this one.
        /// </summary>
        public string Unsubscribed_Time { get; set; }
        public string LC_No { get; set; }
        [JsonProperty("$orchestration")]
        public bool Orchestration { get; set; }
        public string No_kind_of_Pkgs { get; set; }
        public string City_Port_of_Loading { get; set; }
        public string CHA_Name { get; set; }
        [JsonProperty("$in_merge")]
        public bool InMerge { get; set; }
        /// <summary>
        /// Tags are typed as CRMTag items here, while other records keep Tag as List&lt;object&gt;.
        /// </summary>
        public List<CRMTag> Tag { get; set; }
        [JsonProperty("$approval_state")]
        public string ApprovalState { get; set; }
        public string Customer_PO_No { get; set; }
        public string City_Port_of_Discharge { get; set; }
        public string Place_of_Receipt_by_Pre_Carrier { get; set; }
        public string Final_Destination { get; set; }
        #endregion Model
    }

    /// <summary>
    /// One nested product row inside an Export_Pre_Shipment record, read through its
    /// Products_Details list.
    /// </summary>
    public class CRMEPSProductsDetail
    {
        #region Model
        public DateTime Created_Time { get; set; }
        public int? No_of_corr_Box { get; set; }
        /// <summary>
        /// Links the row back to its parent pre-shipment record.
        /// </summary>
        public ParentId Parent_Id { get; set; }
        public CRMNameId Product_Name { get; set; }
        public double? Total_Pallets_weight { get; set; }
        public string Wooden_Pallet_Dimension_In_Inc { get; set; }
        public int? Total_Nos_of_Pallets { get; set; }
        public CRMNameId Batch_Number { get; set; }
        [JsonProperty("$in_merge")]
        public bool InMerge { get; set; }
        /// <summary>
        /// Weights are nullable doubles. Nothing here checks that the row totals match the parent's
        /// Total_ fields.
        /// </summary>
        public double? Total_Net_Weight { get; set; }
        public string id { get; set; }
        public string Box_Dimension_In_Inch { get; set; }
        public double? Net_Weight_Per_Pallet { get; set; }
        public double? Total_Gross_Weight { get; set; }
        #endregion Model
    }

    /// <summary>
    /// A page of Batch_Number records: a data list plus info.
    /// </summary>
    public class CRMEPSBatchNumbers
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMEPSBatchNumber> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        public string ModuleName = "Batch_Number";
        public string ObjectName = "data";
    }
    /// <summary>
    /// One Batch_Number record. Like CRMExportPreShipment, it has no ErrorMessage, organization or
    /// module-name members.
    /// </summary>
    public class CRMEPSBatchNumber
    {
        #region Model
        public Owner Owner { get; set; }
        public string id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The month and year parts are strings kept beside the nullable Batch_Mfg_Date and
        /// Batch_Expiry_Date. Nothing here keeps the parts and the dates consistent with each
        /// other.
        /// </summary>
        public string Batch_MGF_Month { get; set; }
        public string Batch_MGF_Year { get; set; }
        public string Batch_Expiry_Month { get; set; }
        public string Batch_Expiry_Year { get; set; }
        public DateTime? Batch_Mfg_Date { get; set; }
        public DateTime? Batch_Expiry_Date { get; set; }
        public CRMNameId Product_s { get; set; }
        [JsonProperty("$currency_symbol")]
        public string CurrencySymbol { get; set; }
        [JsonProperty("$review_process")]
        public ReviewProcess ReviewProcess { get; set; }
        [JsonProperty("$canvas_id")]
        public object CanvasId { get; set; }
        /// <summary>
        /// Typed as object here, so null or any date string deserializes without the failure a
        /// non-nullable DateTime would cause.
        /// </summary>
        public object Last_Activity_Time { get; set; }
        public object Record_Image { get; set; }
        public ModifiedBy Modified_By { get; set; }
        [JsonProperty("$review")]
        public object Review { get; set; }
        [JsonProperty("$state")]
        public string State { get; set; }
        public object Unsubscribed_Mode { get; set; }
        [JsonProperty("$process_flow")]
        public bool ProcessFlow { get; set; }
        [JsonProperty("$approved")]
        public bool Approved { get; set; }
        [JsonProperty("$approval")]
        public Approval Approval { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime Created_Time { get; set; }
        public object Unsubscribed_Time { get; set; }
        [JsonProperty("$editable")]
        public bool Editable { get; set; }
        [JsonProperty("$orchestration")]
        public bool Orchestration { get; set; }
        [JsonProperty("$in_merge")]
        public bool InMerge { get; set; }
        public CreatedBy Created_By { get; set; }
        public List<object> Tag { get; set; }
        [JsonProperty("$approval_state")]
        public string ApprovalState { get; set; }
        #endregion Model
    }

    /// <summary>
    /// A page of P2P records: a data list plus info.
    /// </summary>
    public class CRMP2Ps
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMP2P> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        public string ModuleName = "P2P";
        public string ObjectName = "data";
    }

    /// <summary>
    /// One P2P transfer record. Products and projects each come as a pair of display value and id.
    /// </summary>
    public class CRMP2P 
    {
        #region Local
        public string ErrorMessage { get; set; }
        public List<CRMErrorList> data { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public CRMNameId Created_By { get; set; }
        public CRMNameId Modified_By { get; set; }
        public CRMNameId Owner { get; set; }
        /// <summary>
        /// Each name property has a matching _Id property. Both are plain strings, so anything that
        /// sets one must also set the other.
        /// </summary>
        public string From_FG_Product { get; set; }
        public string From_FG_Product_Id { get; set; }

        public string To_FG_Product { get; set; }
        public string To_FG_Product_Id { get; set; }

        public string RM_Product { get; set; }
        public string RM_Product_Id { get; set; }

        public string From_Project { get; set; }
        public string From_Project_Id { get; set; }

        public string To_Project { get; set; }
        public string To_Project_Id { get; set; }

        /// <summary>
        /// Reference numbers kept as strings, with no format checking here.
        /// </summary>
        public string De_reserve_TO_No { get; set; }
        public string Reserve_TO_No { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// A nullable decimal, so a missing quantity reads as null rather than zero.
        /// </summary>
        public decimal? Transfer_Qty { get; set; }
        public string Name { get; set; }
        #endregion Model

        public string ModuleName = "P2P";
        public string ObjectName = "data";
    }

    /// <summary>
    /// A page of Vendors records. The data list holds CRMVendor items and info holds the page
    /// information.
    /// </summary>
    public class CRMVendors
    {
        #region Local
        public string ErrorMessage { get; set; }
        #endregion Local

        #region Model
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMVendor> data { get; set; }
        public Info info { get; set; }
        #endregion Model

        /// <summary>
        /// The module name for this wrapper. Like the other ModuleName fields, it is a public
        /// field, so it is serialized and can be overwritten during deserialization.
        /// </summary>
        public string ModuleName = "Vendors";
        public string ObjectName = "data";
    }
}
