/*
 * Models staff tasks from a forms-based service, along with the values used to read, insert,
 * update and delete them. The [JsonIgnore] attribute keeps those values and ErrorMessage out of
 * JSON, so only task data is serialized. PeopleTaskList holds a list request: a view and a
 * getRecords action for the list, and getDataByID for a single record. PeopleTask maps each JSON
 * key to a property, using JsonProperty where a key contains a dot. PeopleResult and Errors hold
 * operation outcomes and error details.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class PeopleTaskList
    {
        [JsonIgnore]
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Any parsed response body is kept in response; its type is defined outside these files.
        /// </summary>
        public PeopleTaskResp response { get; set; }
        [JsonIgnore]
        public string ModuleName = "forms";
        [JsonIgnore]
        public string FormAction = "getDataByID";
        [JsonIgnore]
        public string FormLinkName = "P_Task";
        [JsonIgnore]
        public string ListAction = "getRecords";
        [JsonIgnore]
        public string ViewName = "P_Task";
        /// <summary>
        /// The record key is named "recordId", which matches the recordId property on PeopleTask.
        /// </summary>
        [JsonIgnore]
        public string PKFieldName = "recordId";

    }
    public class PeopleTask
    {
        [JsonIgnore]
        public string ErrorMessage { get; set; }
        [JsonProperty("recordId")]
        public string recordId { get; set; }
        /// <summary>
        /// The key "Task_Owner.ID" contains a dot, which a C# identifier cannot, so JsonProperty
        /// maps it onto Task_Owner_ID; Completed_By.ID is mapped the same way.
        /// </summary>
        [JsonProperty("Task_Owner.ID")]
        public string Task_Owner_ID { get; set; }
        [JsonProperty("Task_Owner")]
        public string Task_Owner { get; set; }
        [JsonProperty("Task_Name")]
        public string Task_Name { get; set; }
        [JsonProperty("Description")]
        public string Description { get; set; }
        [JsonProperty("Start_Date")]
        public string Start_Date { get; set; }
        [JsonProperty("Due_Date")]
        public string Due_Date { get; set; }
        [JsonProperty("Reminder_Time")]
        public string Reminder_Time { get; set; }
        [JsonProperty("Priority")]
        public string Priority { get; set; }
        [JsonProperty("Status")]
        public string Status { get; set; }
        [JsonProperty("DealID")]
        public string DealID { get; set; }
        [JsonProperty("ApprovalStatus")]
        public string ApprovalStatus { get; set; }
        /// <summary>
        /// Without JsonProperty, these properties are matched by their own names, which here
        /// already equal the JSON keys.
        /// </summary>
        public string CreatedTime { get; set; }
        public string Completed_By { get; set; }
        public string Assigned_To { get; set; }
        public string Completed_On { get; set; }
        [JsonProperty("Completed_By.ID")]
        public string Completed_By_ID { get; set; }
        public string ModifiedTime { get; set; }
        public string Zoho_ID { get; set; }
        #region Response
        /// <summary>
        /// This response property is serialized, while every action and form name that follows is
        /// ignored.
        /// </summary>
        public PeopleTaskResp response { get; set; }
        [JsonIgnore]
        public string ModuleName = "forms";
        [JsonIgnore]
        public string InsertAction = "insertRecord";
        [JsonIgnore]
        public string UpdateAction = "updateRecord";
        [JsonIgnore]
        public string DeleteAction = "deleteRecord";
        [JsonIgnore]
        public string FormAction = "deleteRecord";
        /// <summary>
        /// Single-record actions use the "json/P_Task" link name, while the list class uses plain
        /// "P_Task".
        /// </summary>
        [JsonIgnore]
        public string FormLinkName = "json/P_Task";
        [JsonIgnore]
        public string PKFieldName = "recordId";

        #endregion



    }

    public class PeopleResult
    {
        public string pkId { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Holds the primary key and message of an operation, together with any tasks it returned.
        /// </summary>
        public List<PeopleTask> lstPeopleResult { get; set; }
    }

    public class Errors
    {
        public int code { get; set; }
        /// <summary>
        /// Typed as object so the message can take either a string or a structured JSON value.
        /// </summary>
        public object message { get; set; }
    }
}
