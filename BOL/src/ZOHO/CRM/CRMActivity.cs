/*
 * Maps one activity record from the JSON payload onto properties whose names match its keys, and
 * Json.NET's defaults ignore any keys left over. Nested objects bind to Owner, CRMNameId, Approval
 * and similar types, tags bind to CRMTag, and loosely shaped values bind to Object. ModuleName and
 * ObjectName repeat the CRMActivities values.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMActivity
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public String Subject { get; set; }
        public String Status { get; set; }
        public Boolean? All_day { get; set; }
        /// <summary>
        /// Object-typed members take whatever JSON value arrives, so Json.NET leaves a JToken or a
        /// primitive here, and callers must check the runtime type before use.
        /// </summary>
        public Object Check_In_State { get; set; }
        public Owner Owner { get; set; }
        public String currency_symbol { get; set; }
        public Object Latitude { get; set; }
        public List<Object> Participants { get; set; }
        public String state { get; set; }
        /// <summary>
        /// Non-nullable Booleans read as false when the key is absent, but a JSON null for one
        /// makes Json.NET throw; All_day above is nullable and accepts null.
        /// </summary>
        public Boolean process_flow { get; set; }
        public Int32? Exchange_Rate { get; set; }
        public String Currency { get; set; }
        public Object Check_In_City { get; set; }
        public String Call_Purpose { get; set; }
        public String id { get; set; }
        public Object Check_In_Comment { get; set; }
        public Boolean approved { get; set; }
        public String Check_In_Status { get; set; }
        public CRMNameId Who_Id { get; set; }
        public Approval approval { get; set; }
        public String Venue { get; set; }
        public Object ZIP_Code { get; set; }
        public String Activity_Type { get; set; }
        public String Priority { get; set; }
        /// <summary>
        /// Created_Time and Modified_Time are non-nullable, so they stay DateTime.MinValue when
        /// missing and reject null, while the start, end, call, close and reminder times are
        /// nullable.
        /// </summary>
        public DateTime Created_Time { get; set; }
        public DateTime? Call_Start_Time { get; set; }
        public Boolean editable { get; set; }
        public Object Longitude { get; set; }
        public Object Check_In_Time { get; set; }
        public String Call_Result { get; set; }
        public String Recurring_Activity { get; set; }
        public CRMNameId What_Id { get; set; }
        public CreatedBy Created_By { get; set; }
        public String Call_Duration { get; set; }
        public Object Check_In_Address { get; set; }
        public String Description { get; set; }
        public DateTime? Closed_Time { get; set; }
        public DateTime? Start_DateTime { get; set; }
        public Object review_process { get; set; }
        public DateTime? End_DateTime { get; set; }
        public Object Check_In_By { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public Object review { get; set; }
        public String Call_Status { get; set; }
        public Object Check_In_Country { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime? Reminder { get; set; }
        /// <summary>
        /// Due_Date stays a string, so its text is kept as sent and is not parsed like the DateTime
        /// members.
        /// </summary>
        public String Due_Date { get; set; }
        public Boolean orchestration { get; set; }
        public String se_module { get; set; }
        public String Call_Type { get; set; }
        public Object Check_In_Sub_Locality { get; set; }
        public Boolean in_merge { get; set; }
        public Int32? Call_Duration_in_seconds { get; set; }
        public List<CRMTag> Tag { get; set; }
        public String approval_state { get; set; }

        public String ModuleName = "Activities";
        public String ObjectName = "data";

    }
}
