/*
 * Maps a queued WhatsApp notification row: the target mobile number or group, the message text, a
 * module reference, the status and retry fields, and the insert, update, sent and schedule times.
 * The same attribute scheme is used as for the other models, and ZohoWhatsAppMsgLog inherits every
 * one of these columns.
 */
using System;
using System.Data.SqlClient;

namespace BOL
{
    /// <summary>
    /// Base type of ZohoWhatsAppMsgLog, so any column added here also shows up on the log type.
    /// </summary>
    [Model("ZohoWhatsAppMsg", true)]
    public class ZohoWhatsAppMsg : IModel
    {
        [ModelProperty("ZohoWhatsAppMsgId", "identity-select-delete-update")]
        public int? ZohoWhatsAppMsgId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("MobileNo", "insert-select-delete-update")]
        public string MobileNo { get; set; }

        /// <summary>
        /// The message body is a single string column.
        /// </summary>
        [ModelProperty("NotificationText", "insert-select-delete-update")]
        public string NotificationText { get; set; }

        [ModelProperty("ModuleId", "insert-select-delete-update")]
        public string ModuleId { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }

        [ModelProperty("InsertTime", "insert-select-delete-update")]
        public DateTime? InsertTime { get; set; }

        [ModelProperty("LastUpdateTime", "insert-select-delete-update")]
        public DateTime? LastUpdateTime { get; set; }

        /// <summary>
        /// eWhatsAppStatus, SentTime and TryCount together track delivery. All three are nullable,
        /// so a fresh message has null in each until they are set.
        /// </summary>
        [ModelProperty("eWhatsAppStatus", "insert-select-delete-update")]
        public int? eWhatsAppStatus { get; set; }

        [ModelProperty("SentTime", "insert-select-delete-update")]
        public DateTime? SentTime { get; set; }

        /// <summary>
        /// A nullable int: adding one to a null value yields null in C#, so callers need to start
        /// it at 0 before counting.
        /// </summary>
        [ModelProperty("TryCount", "insert-select-delete-update")]
        public int? TryCount { get; set; }

        [ModelProperty("eDownloadPDF", "insert-select-delete-update")]
        public int? eDownloadPDF { get; set; }

        /// <summary>
        /// Held as a string. This class does not interpret its contents.
        /// </summary>
        [ModelProperty("ZPara", "insert-select-delete-update")]
        public string ZPara { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        /// <summary>
        /// Nullable, so a message with no schedule keeps null here.
        /// </summary>
        [ModelProperty("ScheduleTime", "insert-select-delete-update")]
        public DateTime? ScheduleTime { get; set; }

        /// <summary>
        /// One string column holds either a group id or a group name, alongside the separate
        /// MobileNo column.
        /// </summary>
        [ModelProperty("WAGroupIdOrName", "insert-select-delete-update")]
        public string WAGroupIdOrName { get; set; }
    }
}
