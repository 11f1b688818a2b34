/*
 * Maps a mailbox row holding the mail server settings, the credentials and the default CC and BCC
 * addresses for an owner identified by eMailBoxFor and ParentId.
 */
using System;
using System.Data.SqlClient;

namespace BOL
{
    [Model("MailBox", true)]
    public class MailBox : IModel
    {
        [ModelProperty("MailBoxId", "identity-select-delete-update")]
        public int? MailBoxId { get; set; }

        [ModelProperty("eMailBoxFor", "insert-select-delete-update")]
        public int? eMailBoxFor { get; set; }

        /// <summary>
        /// This ParentId is a string, unlike the int? ParentId on FileAttachment.
        /// </summary>
        [ModelProperty("ParentId", "insert-select-delete-update")]
        public string ParentId { get; set; }

        [ModelProperty("Email", "insert-select-delete-update")]
        public string Email { get; set; }

        [ModelProperty("UserName", "insert-select-delete-update")]
        public string UserName { get; set; }

        [ModelProperty("Password", "insert-select-delete-update")]
        public string Password { get; set; }

        [ModelProperty("Host", "insert-select-delete-update")]
        public string Host { get; set; }

        /// <summary>
        /// Port is kept as a string, so any conversion to a number happens wherever the value is
        /// used.
        /// </summary>
        [ModelProperty("Port", "insert-select-delete-update")]
        public string Port { get; set; }

        /// <summary>
        /// Boolean? gives three states: true, false, or null when the value is unset.
        /// </summary>
        [ModelProperty("IsUseSSL", "insert-select-delete-update")]
        public Boolean? IsUseSSL { get; set; }

        /// <summary>
        /// CC and BCC are single strings. The class does not define how several addresses are
        /// separated.
        /// </summary>
        [ModelProperty("CC", "insert-select-delete-update")]
        public string CC { get; set; }

        [ModelProperty("BCC", "insert-select-delete-update")]
        public string BCC { get; set; }
    }
}
