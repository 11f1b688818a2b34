/*
 * Maps an organization's mail template row, with a name, a subject, a body, a status and a default
 * flag, keyed by eMailTemplateFor.
 */
using System.Data.SqlClient;

namespace BOL
{
    [Model("MailTemplate", true)]
    public class MailTemplate : IModel
    {
        [ModelProperty("MailTemplateId", "identity-select-delete-update")]
        public int? MailTemplateId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("TemplateName", "insert-select-delete-update")]
        public string TemplateName { get; set; }

        /// <summary>
        /// An integer category for the template, stored as int? like the other e-prefixed columns.
        /// </summary>
        [ModelProperty("eMailTemplateFor", "insert-select-delete-update")]
        public int? eMailTemplateFor { get; set; }

        [ModelProperty("MailSubject", "insert-select-delete-update")]
        public string MailSubject { get; set; }

        [ModelProperty("MailBody", "insert-select-delete-update")]
        public string MailBody { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }

        /// <summary>
        /// An int? flag, as on ChequeBook, rather than a bool.
        /// </summary>
        [ModelProperty("IsDefault", "insert-select-delete-update")]
        public int? IsDefault { get; set; }
    }
}
