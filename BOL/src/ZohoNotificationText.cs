/*
 * Configures one notification for a client and organization: the text, a TemplateName, an eModule,
 * a SentCount, and flags for PDF download and status. Up to three recipients are described by
 * pairs of an eWhatsAppSendTo field and a SendTo string, alongside an eContactIdSelection value.
 * All of these are plain stored values with no logic.
 */
namespace BOL
{
    [ModelAttribute("ZohoNotificationText", true)]
    public class ZohoNotificationText : IModel
    {

        [ModelProperty("ZohoNotificationId", "identity-select-delete-update")]
        public int? ZohoNotificationId { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("NotificationText", "insert-select-delete-update")]
        public string NotificationText { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }

        /// <summary>
        /// SentCount is int?, so an unsent record can hold null as well as 0, and nothing in this
        /// class increments it.
        /// </summary>
        [ModelProperty("SentCount", "insert-select-delete-update")]
        public int? SentCount { get; set; }

        [ModelProperty("TemplateName", "insert-select-delete-update")]
        public string TemplateName { get; set; }

        /// <summary>
        /// This first flag is long? while eWhatsAppSendTo2 and eWhatsAppSendTo3 are int?, so
        /// assigning its value to them takes an explicit cast.
        /// </summary>
        [ModelProperty("eWhatsAppSendTo", "insert-select-delete-update")]
        public long? eWhatsAppSendTo { get; set; }

        [ModelProperty("eDownloadPDF", "insert-select-delete-update")]
        public int? eDownloadPDF { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }

        [ModelProperty("SendTo", "insert-select-delete-update")]
        public string SendTo { get; set; }

        [ModelProperty("eWhatsAppSendTo2", "insert-select-delete-update")]
        public int? eWhatsAppSendTo2 { get; set; }

        [ModelProperty("SendTo2", "insert-select-delete-update")]
        public string SendTo2 { get; set; }

        [ModelProperty("eWhatsAppSendTo3", "insert-select-delete-update")]
        public int? eWhatsAppSendTo3 { get; set; }

        [ModelProperty("SendTo3", "insert-select-delete-update")]
        public string SendTo3 { get; set; }

        [ModelProperty("eContactIdSelection", "insert-select-delete-update")]
        public int? eContactIdSelection { get; set; }
    }
}
