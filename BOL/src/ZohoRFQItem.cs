/*
 * Holds one line of a quotation request, with an item name, quantity and wanted delivery date.
 * RFQId points at its ZohoRFQ header and ItemGroupId at a ZohoItemGroup. Vendor replies to the
 * line are ZohoRFQItemVendor rows carrying this RFQItemId. ZohoItemId and the two PurchaseOrder
 * fields hold external string ids for the item and a purchase order, alongside the status code
 * ePOStatus.
 */
using System;
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoRFQItem", true)]
    public class ZohoRFQItem : IModel
    {

        [ModelProperty("RFQItemId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RFQItemId { get; set; }

        [ModelProperty("RFQId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RFQId { get; set; }

        [ModelProperty("ItemGroupId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ItemGroupId { get; set; }

        [ModelProperty("ItemName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ItemName { get; set; }

        /// <summary>
        /// A decimal, so fractional quantities such as 2.5 are kept as given; nothing here rejects
        /// zero or negative values.
        /// </summary>
        [ModelProperty("Quantity", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? Quantity { get; set; }

        [ModelProperty("DeliveryDate", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public DateTime? DeliveryDate { get; set; }

        [ModelProperty("ZohoItemId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoItemId { get; set; }

        [ModelProperty("ePOStatus", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ePOStatus { get; set; }

        [ModelProperty("PurchaseOrder_Id", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string PurchaseOrder_Id { get; set; }

        [ModelProperty("PurchaseOrder_Number", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string PurchaseOrder_Number { get; set; }

    }

}
