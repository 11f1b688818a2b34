/*
 * Describes one SMS log record as a plain property bag with no logic of its own: attributes pair
 * the class and each property with a name string and a hyphen-joined tag list. Every property has
 * a nullable type, so a value that was never set reads as null rather than zero or false.
 */
using System;

namespace BOL
{
    [Model("SMSLog", true)]
    public class SMSLog : IModel
    {

        /// <summary>
        /// SMSLogId is the only property here whose tag list starts with identity instead of
        /// insert; its other tags match those on the rest of the properties.
        /// </summary>
        [ModelProperty("SMSLogId", "identity-select-delete-update")]
        public int? SMSLogId { get; set; }
        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }
        [ModelProperty("SMSText", "insert-select-delete-update")]
        public string SMSText { get; set; }
        [ModelProperty("MobileNo", "insert-select-delete-update")]
        public string MobileNo { get; set; }
        /// <summary>
        /// eSMSStatus, eSMSResponse, eSMSSource, eRouteType and eSMSDisplayType are held as plain
        /// nullable ints, so this class checks no range on them.
        /// </summary>
        [ModelProperty("eSMSStatus", "insert-select-delete-update")]
        public int? eSMSStatus { get; set; }
        [ModelProperty("eSMSResponse", "insert-select-delete-update")]
        public int? eSMSResponse { get; set; }
        [ModelProperty("InsertDate", "insert-select-delete-update")]
        public DateTime? InsertDate { get; set; }
        [ModelProperty("ScheduleTime", "insert-select-delete-update")]
        public DateTime? ScheduleTime { get; set; }
        [ModelProperty("SMSSendTime", "insert-select-delete-update")]
        public DateTime? SMSSendTime { get; set; }
        [ModelProperty("eSMSSource", "insert-select-delete-update")]
        public int? eSMSSource { get; set; }
        [ModelProperty("SMSDeduction", "insert-select-delete-update")]
        public int? SMSDeduction { get; set; }
        [ModelProperty("SenderName", "insert-select-delete-update")]
        public string SenderName { get; set; }
        [ModelProperty("eRouteType", "insert-select-delete-update")]
        public int? eRouteType { get; set; }
        [ModelProperty("MessageId", "insert-select-delete-update")]
        public string MessageId { get; set; }
        [ModelProperty("DeliveryResponseId", "insert-select-delete-update")]
        public int? DeliveryResponseId { get; set; }
        /// <summary>
        /// IsUnicode is bool? rather than bool, so an unset value stays null, which is distinct
        /// from false.
        /// </summary>
        [ModelProperty("IsUnicode", "insert-select-delete-update")]
        public bool? IsUnicode { get; set; }
        [ModelProperty("Response", "insert-select-delete-update")]
        public string Response { get; set; }
        [ModelProperty("SMSProviderId", "insert-select-delete-update")]
        public int? SMSProviderId { get; set; }
        [ModelProperty("eSMSDisplayType", "insert-select-delete-update")]
        public int? eSMSDisplayType { get; set; }
    }
}
