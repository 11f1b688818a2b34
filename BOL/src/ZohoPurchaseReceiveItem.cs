/*
 * Holds one received line of a ZohoPurchaseReceive, which it points at through PurchaseReceiveId.
 * The item is named by the int ItemId, which matches the type of ZohoItem's key. The line keeps
 * the ordered, pending and received quantities side by side.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoPurchaseReceiveItem", true)]
    public class ZohoPurchaseReceiveItem : IModel
    {

        [ModelProperty("PurchaseReceiveItemId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? PurchaseReceiveItemId { get; set; }

        [ModelProperty("PurchaseReceiveId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? PurchaseReceiveId { get; set; }

        [ModelProperty("ItemId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ItemId { get; set; }

        /// <summary>
        /// All three quantities are nullable decimals set independently; this class computes none
        /// of them from the others and keeps no rule between them.
        /// </summary>
        [ModelProperty("POQty", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? POQty { get; set; }

        [ModelProperty("PendingReceivedQty", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? PendingReceivedQty { get; set; }

        [ModelProperty("ReceivedQty", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? ReceivedQty { get; set; }

        [ModelProperty("Description", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Description { get; set; }

    }

}
