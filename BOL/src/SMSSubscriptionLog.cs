/*
 * Holds one SMS subscription log row as nullable properties tagged for the model layer. The class
 * attribute names it SMSSubscriptionLog, and each property attribute gives a column name plus a
 * hyphen-separated role list. SMSSubscriptionLogId alone has the identity role instead of insert,
 * and Remark alone lacks the delete role.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSSubscriptionLog", true)]
    public class SMSSubscriptionLog : IModel
    {
        #region Model Roles
        [ModelPropertyAttribute("SMSSubscriptionLogId", "identity-select-delete-update")]
        public Int32? SMSSubscriptionLogId { get; set; }
        [ModelPropertyAttribute("SMSSubscriptionId", "insert-select-delete-update")]
        public Int32? SMSSubscriptionId { get; set; }
        [ModelPropertyAttribute("LogDate", "insert-select-delete-update")]
        public DateTime? LogDate { get; set; }
        [ModelPropertyAttribute("AssignSMS", "insert-select-delete-update")]
        public Int32? AssignSMS { get; set; }
        [ModelPropertyAttribute("Remark", "insert-select-update")]
        public String Remark { get; set; }
        [ModelPropertyAttribute("eOperation", "insert-select-delete-update")]
        public Int32? eOperation { get; set; }
        [ModelPropertyAttribute("InsertClientId", "insert-select-delete-update")]
        public Int32? InsertClientId { get; set; }
        #endregion
    }
    #endregion
}
