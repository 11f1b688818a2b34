/*
 * Models CRM records and their page wrappers: leads, meetings, COQL query results and sales-order
 * updates. Each wrapper holds a data list of records and an info block, with the remote module in
 * ModuleName and the records' key "data" in ObjectName. Record fields whose JSON shape varies are
 * typed object. Only CRMMeeting's single JsonProperty changes how a member is mapped, so the
 * error, organization and module fields go out with the JSON too.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    /// <summary>
    /// One page of leads from the "Leads" module; data holds the records and info the block
    /// returned with them.
    /// </summary>
    public class CRMLeads
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMLead> data { get; set; }
        public Info info { get; set; }
        public string ModuleName = "Leads";
        public string ObjectName = "data";

    }
    /// <summary>
    /// A single lead record. Besides the lead fields, it has its own data member of CRMErrors,
    /// distinct from the wrapper's data list of leads.
    /// </summary>
    public class CRMLead
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }



        public string id { get; set; }
        public string Company { get; set; }
        public Owner Owner { get; set; }
        public string Strength_Packaging_For { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Members typed object accept any JSON value (null, a string, a number or a nested object)
        /// without failing, so the caller must test the runtime type before use.
        /// </summary>
        public object Visitor_Score { get; set; }
        public object Street_2 { get; set; }
        /// <summary>
        /// Non-nullable DateTime: an absent key leaves DateTime.MinValue, while Created_Date stays
        /// a raw string.
        /// </summary>
        public DateTime Last_Activity_Time { get; set; }
        public object Remark { get; set; }
        public object Prescription_Attachment_2 { get; set; }
        public object Unsubscribed_Mode { get; set; }
        public string Currency { get; set; }
        public object Street { get; set; }
        public string GSTIN { get; set; }
        public string Zip_Code { get; set; }
        public Approval approval { get; set; }
        public object Lost_Reason { get; set; }
        public object First_Visited_URL { get; set; }
        public object Days_Visited { get; set; }
        public DateTime Created_Time { get; set; }
        public string GST_Treatment { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public object Last_Visited_Time { get; set; }
        public CreatedBy Created_By { get; set; }
        public string Description { get; set; }
        public object Number_Of_Chats { get; set; }
        public object Website { get; set; }
        public object Twitter { get; set; }
        public object Average_Time_Spent_Minutes { get; set; }
        public bool Terms_Conditions { get; set; }
        public string Salutation { get; set; }
        public string First_Name { get; set; }
        public string Full_Name { get; set; }
        public string Lead_Status { get; set; }
        public object Record_Image { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public string TALDERIO_Lead_No { get; set; }
        public object Skype_ID { get; set; }
        public object Phone { get; set; }
        public string Lead_Type { get; set; }
        public object Type_of_Company { get; set; }
        public bool Email_Opt_Out { get; set; }
        public object Business_Potential { get; set; }
        public DateTime Modified_Time { get; set; }
        public string Lead_Source_Drill_Down { get; set; }
        public string Mobile { get; set; }
        public object Designation_Title { get; set; }
        public object First_Visited_Time { get; set; }
        public string Last_Name { get; set; }
        public string Lead_Source { get; set; }
        /// <summary>
        /// Declared as IList&lt;object&gt;, so Newtonsoft creates a List&lt;object&gt; to fill it.
        /// </summary>
        public IList<object> Tag { get; set; }
        public string Lead_Life_Cycle { get; set; }
        public object PAN { get; set; }
        public string Created_Date { get; set; }

   /// <summary>
   /// Serialized under the key "data" whenever a lead is written out.
   /// </summary>
   public List<CRMErrors> data { get; set; }
        public string ModuleName = "Leads";
        public string ObjectName = "data";


    }

    /// <summary>
    /// Result of a query against the "coql" module.
    /// </summary>
    public class CRMCoql {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMCoqlData> data { get; set; }
        public Info info { get; set; }
        public string ModuleName = "coql";
        public string ObjectName = "data";
    }

    /// <summary>
    /// Only id and Name are mapped, so Newtonsoft drops any other selected column in a result row
    /// when it reads the JSON.
    /// </summary>
    public class CRMCoqlData{
        public string id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One page of meetings from the "Events" module.
    /// </summary>
    public class CRMMeetings
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMMeeting> data { get; set; }
        public Info info { get; set; }
        public string ModuleName = "Events";
        public string ObjectName = "data";


        /// <summary>
        /// Start as empty strings rather than null. As public fields without JsonIgnore, they are
        /// serialized with the wrapper.
        /// </summary>
        public string URLParentId  = string.Empty;
        public string URLParentName = string.Empty;

    }
    public class CRMMeeting
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
                public bool All_day { get; set; }
                public Owner Owner { get; set; }
                public object Check_In_State { get; set; }
                public string currency_symbol { get; set; }
                public object Latitude { get; set; }
                public List<Participant> Participants { get; set; }
                public string Result { get; set; }
                public string state { get; set; }
                public bool process_flow { get; set; }
                public int Exchange_Rate { get; set; }
                public string Currency { get; set; }
                public object Check_In_City { get; set; }
                public string id { get; set; }
                public object Check_In_Comment { get; set; }
                public bool approved { get; set; }
                /// <summary>
                /// Remind_At alone is a nullable DateTime, so a missing reminder reads as null.
                /// Start_DateTime, End_DateTime and the other times fall back to DateTime.MinValue.
                /// </summary>
                public DateTime? Remind_At { get; set; }
                public CRMNameId Who_Id { get; set; }
                public string Check_In_Status { get; set; }
                public Approval approval { get; set; }
                public string Venue { get; set; }
                public object ZIP_Code { get; set; }
                public DateTime Created_Time { get; set; }
                public bool editable { get; set; }
                public object Longitude { get; set; }
                public string Meeting_Priority { get; set; }
                public object Check_In_Time { get; set; }
                public RecurringActivity Recurring_Activity { get; set; }
                public CRMNameId What_Id { get; set; }
                public CreatedBy Created_By { get; set; }
                public object Check_In_Address { get; set; }
                public string Description { get; set; }
                public DateTime Start_DateTime { get; set; }
                public object review_process { get; set; }
                public string Focus_Purpose { get; set; }
                public string Event_Title { get; set; }
                public bool calendar_booking_event { get; set; }
                public DateTime End_DateTime { get; set; }
                public object Check_In_By { get; set; }
                public ModifiedBy Modified_By { get; set; }
                public object review { get; set; }
                public object Check_In_Country { get; set; }
                public DateTime Modified_Time { get; set; }
                public string Next_Step { get; set; }
                public string recurrence_id { get; set; }
                public bool orchestration { get; set; }
                /// <summary>
                /// The JSON key begins with "$", which a C# identifier cannot, so this attribute
                /// maps that key onto se_module.
                /// </summary>
                [JsonProperty("$se_module")]
                public string se_module { get; set; }
                public object Check_In_Sub_Locality { get; set; }
                public bool in_merge { get; set; }
                public object meeting_details { get; set; }
                public string u_id { get; set; }
                /// <summary>
                /// A concrete List&lt;object&gt;, unlike CRMLead's IList&lt;object&gt; Tag; in
                /// both, items arrive as Newtonsoft tokens or primitives.
                /// </summary>
                public List<object> Tag { get; set; }
                public bool send_notification { get; set; }
                public string approval_state { get; set; }

        public string ModuleName = "Events";
        public string ObjectName = "data";




    }
    /// <summary>
    /// A meeting participant as listed in Participants; invited reads as false when the key is
    /// absent.
    /// </summary>
    public class Participant
    {
        public string Email { get; set; }
        public string name { get; set; }
        public bool invited { get; set; }
        public string id { get; set; }
        public string type { get; set; }
        public string participant { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// Holds the recurrence rule text exactly as received; nothing here parses it.
    /// </summary>
    public class RecurringActivity
    {
        public string RRULE { get; set; }
    }
    /// <summary>
    /// Wrapper for the "Update_Sales_Orders" module, holding CRMUpdateSalesOrder records in data.
    /// </summary>
    public class CRMUpdateSalesOrders
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMUpdateSalesOrder> data { get; set; }
        public Info info { get; set; }
        public string ModuleName = "Update_Sales_Orders";
        public string ObjectName = "data";
    }


}
