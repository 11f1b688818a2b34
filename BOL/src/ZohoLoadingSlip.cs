/*
 * Represents one loading slip header: its owner (ClientId, OrganizationId), the customer and sales
 * order it concerns as string ids, and its own LoadingSlipNo, date, vehicle and remark. It also
 * stores who created and who last updated it, each with a timestamp, plus eStatus, eProcessStatus
 * and eApprovalStatus. ZohoLoadingSlipItem carries a LoadingSlipId that matches this key in name
 * and type.
 */
namespace BOL
{
    using System;

    [ModelAttribute("ZohoLoadingSlip", true)]
    public class ZohoLoadingSlip : IModel
    {

        [ModelProperty("LoadingSlipId", "identity-select-delete-update")]
        public int? LoadingSlipId { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        [ModelProperty("CustomerId", "insert-select-delete-update")]
        public string CustomerId { get; set; }

        [ModelProperty("SalesOrderId", "insert-select-delete-update")]
        public string SalesOrderId { get; set; }

        [ModelProperty("SalesOrderNo", "insert-select-delete-update")]
        public string SalesOrderNo { get; set; }

        [ModelProperty("LoadingSlipNo", "insert-select-delete-update")]
        public int? LoadingSlipNo { get; set; }

        [ModelProperty("Date", "insert-select-delete-update")]
        public DateTime? Date { get; set; }

        [ModelProperty("VehicleNo", "insert-select-delete-update")]
        public string VehicleNo { get; set; }

        [ModelProperty("Remark", "insert-select-delete-update")]
        public string Remark { get; set; }

        /// <summary>
        /// The created and updated fields are plain settable properties. This class neither fills
        /// them in nor keeps CreatedTime earlier than UpdatedTime.
        /// </summary>
        [ModelProperty("CreatedClientId", "insert-select-delete-update")]
        public int? CreatedClientId { get; set; }

        [ModelProperty("CreatedTime", "insert-select-delete-update")]
        public DateTime? CreatedTime { get; set; }

        [ModelProperty("UpdatedClientId", "insert-select-delete-update")]
        public int? UpdatedClientId { get; set; }

        [ModelProperty("UpdatedTime", "insert-select-delete-update")]
        public DateTime? UpdatedTime { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("eProcessStatus", "insert-select-delete-update")]
        public int? eProcessStatus { get; set; }

        [ModelProperty("eApprovalStatus", "insert-select-delete-update")]
        public int? eApprovalStatus { get; set; }

        /// <summary>
        /// ProcessStatusById and ApprovalStatusById are set independently of eProcessStatus and
        /// eApprovalStatus, and nothing here ties a change of one to the other.
        /// </summary>
        [ModelProperty("ProcessStatusById", "insert-select-delete-update")]
        public int? ProcessStatusById { get; set; }

        [ModelProperty("ApprovalStatusById", "insert-select-delete-update")]
        public int? ApprovalStatusById { get; set; }
    }
}
