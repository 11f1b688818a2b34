/*
 * Describes one line of a loading slip, matched to ZohoLoadingSlip by LoadingSlipId. ItemId,
 * LineItemId and both warehouse ids are strings, unlike the int? ItemId in the inward and issue
 * lines, so values copied between them need conversion.
 */
namespace BOL
{
    [ModelAttribute("ZohoLoadingSlipItem", true)]
    public class ZohoLoadingSlipItem : IModel
    {

        [ModelProperty("LoadingSlipItemId", "identity-select-delete-update")]
        public int? LoadingSlipItemId { get; set; }

        [ModelProperty("LoadingSlipId", "insert-select-delete-update")]
        public int? LoadingSlipId { get; set; }

        [ModelProperty("ItemId", "insert-select-delete-update")]
        public string ItemId { get; set; }

        [ModelProperty("LineItemId", "insert-select-delete-update")]
        public string LineItemId { get; set; }

        [ModelProperty("FromWarehouseId", "insert-select-delete-update")]
        public string FromWarehouseId { get; set; }

        [ModelProperty("ToWarehouseId", "insert-select-delete-update")]
        public string ToWarehouseId { get; set; }
    }
}
