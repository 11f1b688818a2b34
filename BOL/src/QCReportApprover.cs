/*
 * Maps a QC report approver row: the approver's name and email, an OTP value, an approval status
 * and the approval time for a QC report and eQCType.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace BOL
{
    [Model("QCReportApprover", true)]
    public class QCReportApprover : IModel
    {
        [ModelProperty("QCReportApproverId", "identity-select-delete-update")]
        public int? QCReportApproverId { get; set; }

        [ModelProperty("QCReportId", "insert-select-delete-update")]
        public int? QCReportId { get; set; }

        [ModelProperty("eQCType", "insert-select-delete-update")]
        public int? eQCType { get; set; }

        [ModelProperty("ApproverName", "insert-select-delete-update")]
        public string ApproverName { get; set; }

        [ModelProperty("ApproverEmail", "insert-select-delete-update")]
        public string ApproverEmail { get; set; }

        /// <summary>
        /// The OTP is held as a string, so any leading zeros are kept.
        /// </summary>
        [ModelProperty("OTP", "insert-select-delete-update")]
        public string OTP { get; set; }

        [ModelProperty("eQCApproveStatus", "insert-select-delete-update")]
        public int? eQCApproveStatus { get; set; }

        /// <summary>
        /// Nullable, so it stays null while no approval has been recorded.
        /// </summary>
        [ModelProperty("ApproveTime", "insert-select-delete-update")]
        public DateTime? ApproveTime { get; set; }
    }
}
