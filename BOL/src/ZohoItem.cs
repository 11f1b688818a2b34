/*
 * Stores an item of an organization with its name, SKU, a status code and two string ids from the
 * external service. The int ItemId is the key matching ZohoPurchaseReceiveItem.ItemId, while
 * ZohoRFQItem names items by the string ZohoItemId instead.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoItem", true)]
    public class ZohoItem : IModel
    {

        [ModelProperty("ItemId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ItemId { get; set; }

        [ModelProperty("OrganizationId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationId { get; set; }

        [ModelProperty("ItemName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ItemName { get; set; }

        /// <summary>
        /// Nothing here makes the SKU unique or requires it.
        /// </summary>
        [ModelProperty("SKU", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string SKU { get; set; }

        [ModelProperty("ZohoItemId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoItemId { get; set; }

        [ModelProperty("eStatus", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eStatus { get; set; }

        [ModelProperty("ZohoCategoryId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoCategoryId { get; set; }

    }

}
