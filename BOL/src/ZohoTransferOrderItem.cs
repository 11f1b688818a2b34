/*
 * Pairs one line of a transfer order, matched by ZohoTransferOrderId. It stores a sales order line
 * id (SoLineItemId) next to a transfer order line id (TOLineItemId), both as strings.
 */
namespace BOL
{
    [ModelAttribute("ZohoTransferOrderItem", true)]
    public class ZohoTransferOrderItem : IModel
    {

        [ModelProperty("ZohoTransferOrderItemId", "identity-select-delete-update")]
        public int? ZohoTransferOrderItemId { get; set; }

        [ModelProperty("ZohoTransferOrderId", "insert-select-delete-update")]
        public int? ZohoTransferOrderId { get; set; }

        [ModelProperty("SoLineItemId", "insert-select-delete-update")]
        public string SoLineItemId { get; set; }

        [ModelProperty("TOLineItemId", "insert-select-delete-update")]
        public string TOLineItemId { get; set; }
    }
}
