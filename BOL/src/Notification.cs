/*
 * Holds one Notification row as attribute-tagged auto-properties. It carries a ClientId, a
 * ComponantId with its eComponantType, the NotificationText, nullable InsertTime and ReadTime
 * stamps, and separate integer eReadStatus and eViewStatus fields.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("Notification", true)]
    public class Notification : IModel
    {
        #region Model Roles
        /// <summary>
        /// NotificationId is the only property whose role string starts with "identity" instead of
        /// "insert".
        /// </summary>
        [ModelPropertyAttribute("NotificationId", "identity-select-delete-update")]
        public Int32? NotificationId { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelPropertyAttribute("ComponantId", "insert-select-delete-update")]
        public Int32? ComponantId { get; set; }
        [ModelPropertyAttribute("eComponantType", "insert-select-delete-update")]
        public Int32? eComponantType { get; set; }
        [ModelPropertyAttribute("NotificationText", "insert-select-delete-update")]
        public String NotificationText { get; set; }
        [ModelPropertyAttribute("eNotificationType", "insert-select-delete-update")]
        public Int32? eNotificationType { get; set; }
        [ModelPropertyAttribute("InsertTime", "insert-select-delete-update")]
        public DateTime? InsertTime { get; set; }
        /// <summary>
        /// ReadTime is nullable and separate from eReadStatus, and the class itself does not keep
        /// the two in step.
        /// </summary>
        [ModelPropertyAttribute("ReadTime", "insert-select-delete-update")]
        public DateTime? ReadTime { get; set; }
        [ModelPropertyAttribute("eReadStatus", "insert-select-delete-update")]
        public Int32? eReadStatus { get; set; }
        [ModelPropertyAttribute("eViewStatus", "insert-select-delete-update")]
        public Int32? eViewStatus { get; set; }
        #endregion
    }
    #endregion
}
