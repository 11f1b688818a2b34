/*
 * Records one batch entry for a loading slip line, matched by LoadingSlipItemId. It holds two
 * batch number strings, a quantity, a ZohoBatchId and a remark. Nothing here sums batch quantities
 * or compares them with the line.
 */
namespace BOL
{
    [ModelAttribute("ZohoLoadingSlipItemBatch", true)]
    public class ZohoLoadingSlipItemBatch : IModel
    {

        [ModelProperty("LoadingSlipItemBatchId", "identity-select-delete-update")]
        public int? LoadingSlipItemBatchId { get; set; }

        [ModelProperty("LoadingSlipItemId", "insert-select-delete-update")]
        public int? LoadingSlipItemId { get; set; }

        [ModelProperty("BatchNo", "insert-select-delete-update")]
        public string BatchNo { get; set; }

        [ModelProperty("ManuBatchNo", "insert-select-delete-update")]
        public string ManuBatchNo { get; set; }

        /// <summary>
        /// Quantity is decimal?, so fractional amounts are kept exactly as set and an unset
        /// quantity reads as null.
        /// </summary>
        [ModelProperty("Quantity", "insert-select-delete-update")]
        public decimal? Quantity { get; set; }

        [ModelProperty("ZohoBatchId", "insert-select-delete-update")]
        public string ZohoBatchId { get; set; }

        [ModelProperty("Remark", "insert-select-delete-update")]
        public string Remark { get; set; }
    }
}
