/*
 * Maps a file attachment row that ties a file to a parent id and a component id, with a type, a
 * serial number and an extension.
 */
using System.Data.SqlClient;

namespace BOL
{
    [Model("FileAttachment", true)]
    public class FileAttachment : IModel
    {
        [ModelProperty("FileAttachmentId", "identity-select-delete-update")]
        public int? FileAttachmentId { get; set; }

        /// <summary>
        /// Here ParentId is an int?, while MailBox.ParentId is a string.
        /// </summary>
        [ModelProperty("ParentId", "insert-select-delete-update")]
        public int? ParentId { get; set; }

        [ModelProperty("ComponentId", "insert-select-delete-update")]
        public int? ComponentId { get; set; }

        [ModelProperty("eAttachmentType", "insert-select-delete-update")]
        public int? eAttachmentType { get; set; }

        /// <summary>
        /// The serial number is a nullable int. This class does not enforce uniqueness for one
        /// parent.
        /// </summary>
        [ModelProperty("SerialNo", "insert-select-delete-update")]
        public int? SerialNo { get; set; }

        [ModelProperty("Extension", "insert-select-delete-update")]
        public string Extension { get; set; }
    }
}
