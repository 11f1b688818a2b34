/*
 * Holds one SMSSubscription row for a ClientId over a StartDate to EndDate span. It counts
 * messages in six separate nullable integers: MaxSMS, UsedSMS, CalculatedSMS, AssignSMS,
 * PreviousSMS and ForwardSMS. It also records an InsertClientId beside ClientId, insert and
 * last-update timestamps, Remarks and an integer eStatus. SMSSubscriptionPaymentDetail and its log
 * carry SMSSubscriptionId to match it.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSSubscription", true)]
    public class SMSSubscription : IModel
    {
        #region Model Roles
        /// <summary>
        /// SMSSubscriptionId alone carries "identity" in its role string.
        /// </summary>
        [ModelPropertyAttribute("SMSSubscriptionId", "identity-select-delete-update")]
        public Int32? SMSSubscriptionId { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelPropertyAttribute("StartDate", "insert-select-delete-update")]
        public DateTime? StartDate { get; set; }
        [ModelPropertyAttribute("EndDate", "insert-select-delete-update")]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// The six counters are independent Int32? values, and null is distinct from zero. The
        /// class does not derive any one of them from the others.
        /// </summary>
        [ModelPropertyAttribute("MaxSMS", "insert-select-delete-update")]
        public Int32? MaxSMS { get; set; }
        [ModelPropertyAttribute("UsedSMS", "insert-select-delete-update")]
        public Int32? UsedSMS { get; set; }
        [ModelPropertyAttribute("CalculatedSMS", "insert-select-delete-update")]
        public Int32? CalculatedSMS { get; set; }
        [ModelPropertyAttribute("AssignSMS", "insert-select-delete-update")]
        public Int32? AssignSMS { get; set; }
        [ModelPropertyAttribute("PreviousSMS", "insert-select-delete-update")]
        public Int32? PreviousSMS { get; set; }
        [ModelPropertyAttribute("ForwardSMS", "insert-select-delete-update")]
        public Int32? ForwardSMS { get; set; }
        [ModelPropertyAttribute("LastUpdateTime", "insert-select-delete-update")]
        public DateTime? LastUpdateTime { get; set; }
        [ModelPropertyAttribute("InsertTime", "insert-select-delete-update")]
        public DateTime? InsertTime { get; set; }
        /// <summary>
        /// InsertClientId is a second client id, kept separate from ClientId.
        /// </summary>
        [ModelPropertyAttribute("InsertClientId", "insert-select-delete-update")]
        public Int32? InsertClientId { get; set; }
        [ModelPropertyAttribute("Remarks", "insert-select-delete-update")]
        public String Remarks { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        #endregion
    }
    #endregion
}
