/*
 * Records that map SMS data to tables: a log row per sent message, per-client event schedules,
 * delivery response types and shared events. Each class passes its table name and HasAutoID true
 * to Model. Each property names its column and a list of operations through ModelProperty. All
 * properties are nullable, so every column can be left unset.
 */
using System;
using Utility;

namespace BOL
{
    #region ZohoSMS

    [Model("SMSAutoLog", true)]
    public class SMSAutoLog : IModel
    {
        /// <summary>
        /// The key lists identity where every other column lists insert. All columns share select,
        /// delete and update.
        /// </summary>
        [ModelProperty("SMSAutoLogId", "identity-select-delete-update")]
        public int? SMSAutoLogId { get; set; }
        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }
        [ModelProperty("SMSText", "insert-select-delete-update")]
        public string SMSText { get; set; }
        [ModelProperty("MobileNo", "insert-select-delete-update")]
        public string MobileNo { get; set; }
        /// <summary>
        /// eSMSStatus, eSMSResponse, eSMSSource, eRouteType and eSMSDisplayType are nullable int
        /// codes rather than enum types, so any integer can be stored.
        /// </summary>
        [ModelProperty("eSMSStatus", "insert-select-delete-update")]
        public int? eSMSStatus { get; set; }
        [ModelProperty("eSMSResponse", "insert-select-delete-update")]
        public int? eSMSResponse { get; set; }
        [ModelProperty("InsertDate", "insert-select-delete-update")]
        public DateTime? InsertDate { get; set; }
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
        /// <summary>
        /// DeliveryResponseId has the same int type as SMSDeliveryResponse.SMSDeliveryResponseId,
        /// while MessageId is free text.
        /// </summary>
        [ModelProperty("DeliveryResponseId", "insert-select-delete-update")]
        public int? DeliveryResponseId { get; set; }
        [ModelProperty("IsUnicode", "insert-select-delete-update")]
        public bool? IsUnicode { get; set; }
        [ModelProperty("Response", "insert-select-delete-update")]
        public string Response { get; set; }
        [ModelProperty("SMSProviderId", "insert-select-delete-update")]
        public int? SMSProviderId { get; set; }
        [ModelProperty("SMSTemplateId", "insert-select-delete-update")]
        public int? SMSTemplateId { get; set; }
        [ModelProperty("EventId", "insert-select-delete-update")]
        public int? EventId { get; set; }
        [ModelProperty("eSMSDisplayType", "insert-select-delete-update")]
        public int? eSMSDisplayType { get; set; }
    }

    /// <summary>
    /// Maps to table SMSClientEvent: a client's SMS on a given date, with its template and the
    /// eAutoWish, eWishStatus and eStatus codes.
    /// </summary>
    [Model("SMSClientEvent", true)]
    public class SMSClientEvent : IModel
    {
        [ModelProperty("SMSClientEventId", "identity-select-delete-update")]
        public int? SMSClientEventId { get; set; }
        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }
        [ModelProperty("SMSDate", "insert-select-delete-update")]
        public DateTime? SMSDate { get; set; }
        [ModelProperty("SMSTemplateId", "insert-select-delete-update")]
        public int? SMSTemplateId { get; set; }
        [ModelProperty("eAutoWish", "insert-select-delete-update")]
        public int? eAutoWish { get; set; }
        [ModelProperty("eWishStatus", "insert-select-delete-update")]
        public int? eWishStatus { get; set; }
        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
        [ModelProperty("SMSEventName", "insert-select-delete-update")]
        public string SMSEventName { get; set; }
    }

    /// <summary>
    /// Maps to table SMSDeliveryResponse: a named delivery outcome per provider. IsRefundable is
    /// nullable, so an unset value differs from false.
    /// </summary>
    [Model("SMSDeliveryResponse", true)]
    public class SMSDeliveryResponse : IModel
    {
        [ModelProperty("SMSDeliveryResponseId", "identity-select-delete-update")]
        public int? SMSDeliveryResponseId { get; set; }
        [ModelProperty("DeliveryResponseName", "insert-select-delete-update")]
        public string DeliveryResponseName { get; set; }
        [ModelProperty("IsRefundable", "insert-select-delete-update")]
        public bool? IsRefundable { get; set; }
        [ModelProperty("SMSProviderId", "insert-select-delete-update")]
        public int? SMSProviderId { get; set; }
    }

    /// <summary>
    /// Maps to table SMSEvent: a named, dated event with eAutoWish and eStatus, the same column
    /// names SMSClientEvent uses.
    /// </summary>
    [Model("SMSEvent", true)]
    public class SMSEvent : IModel
    {
        [ModelProperty("SMSEventId", "identity-select-delete-update")]
        public int? SMSEventId { get; set; }
        [ModelProperty("EventName", "insert-select-delete-update")]
        public string EventName { get; set; }
        [ModelProperty("EventDate", "insert-select-delete-update")]
        public DateTime? EventDate { get; set; }
        [ModelProperty("eAutoWish", "insert-select-delete-update")]
        public int? eAutoWish { get; set; }
        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }

    #endregion ZohoSMS
}
