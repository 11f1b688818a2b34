/*
 * Maps a QC document number row for an organization: a QC report and module reference, a number
 * built from three text parts, creation and approval times, the approver id and an approval
 * status.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace BOL
{
    [Model("QCDocumentNo", true)]
    public class QCDocumentNo : IModel
    {
        [ModelProperty("QCDocumentNoId", "identity-select-delete-update")]
        public int? QCDocumentNoId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("QCReportId", "insert-select-delete-update")]
        public int? QCReportId { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }

        [ModelProperty("ModuleId", "insert-select-delete-update")]
        public string ModuleId { get; set; }

        /// <summary>
        /// Prefix, Number and Suffix are stored separately. Joining them, for example "QC-" +
        /// "0007" + "/A", is left to the caller.
        /// </summary>
        [ModelProperty("Prefix", "insert-select-delete-update")]
        public string Prefix { get; set; }

        /// <summary>
        /// A string rather than an int, so a value such as "0007" keeps its leading zeros.
        /// </summary>
        [ModelProperty("Number", "insert-select-delete-update")]
        public string Number { get; set; }

        [ModelProperty("Suffix", "insert-select-delete-update")]
        public string Suffix { get; set; }

        [ModelProperty("CreationTime", "insert-select-delete-update")]
        public DateTime? CreationTime { get; set; }

        /// <summary>
        /// ApprovalTime and ApprovedBy are nullable, so a document that is not yet approved can
        /// leave both as null.
        /// </summary>
        [ModelProperty("ApprovalTime", "insert-select-delete-update")]
        public DateTime? ApprovalTime { get; set; }

        [ModelProperty("ApprovedBy", "insert-select-delete-update")]
        public int? ApprovedBy { get; set; }

        [ModelProperty("eZApprovalStatus", "insert-select-delete-update")]
        public int? eZApprovalStatus { get; set; }
    }
}
