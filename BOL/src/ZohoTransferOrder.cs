/*
 * Models one transfer order header that ties a sales order (the SalesOrderId and SalesOrderNo
 * strings) to a TransferOrderId string. It also holds a date, a remark, client and organization
 * ids, and an eStatus. Its created and updated id-and-time pairs mirror those on ZohoLoadingSlip
 * and are only stored, never filled in by this class. ZohoTransferOrderItem carries a
 * ZohoTransferOrderId that matches this key.
 */
namespace BOL
{
    using System;

    [ModelAttribute("ZohoTransferOrder", true)]
    public class ZohoTransferOrder : IModel
    {

        [ModelProperty("ZohoTransferOrderId", "identity-select-delete-update")]
        public int? ZohoTransferOrderId { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        [ModelProperty("SalesOrderId", "insert-select-delete-update")]
        public string SalesOrderId { get; set; }

        [ModelProperty("SalesOrderNo", "insert-select-delete-update")]
        public string SalesOrderNo { get; set; }

        [ModelProperty("Date", "insert-select-delete-update")]
        public DateTime? Date { get; set; }

        /// <summary>
        /// TransferOrderId is a string id, separate from the int? ZohoTransferOrderId key, and the
        /// two are not interchangeable.
        /// </summary>
        [ModelProperty("TransferOrderId", "insert-select-delete-update")]
        public string TransferOrderId { get; set; }

        [ModelProperty("Remark", "insert-select-delete-update")]
        public string Remark { get; set; }

        [ModelProperty("CreatedClientId", "insert-select-delete-update")]
        public int? CreatedClientId { get; set; }

        [ModelProperty("CreatedTime", "insert-select-delete-update")]
        public DateTime? CreatedTime { get; set; }

        [ModelProperty("UpdatedClientId", "insert-select-delete-update")]
        public int? UpdatedClientId { get; set; }

        [ModelProperty("UpdatedTime", "insert-select-delete-update")]
        public DateTime? UpdatedTime { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }
}
