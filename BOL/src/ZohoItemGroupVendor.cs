/*
 * Links an item group to a vendor contact, one row per pair: ItemGroupId is the int key of
 * ZohoItemGroup and ZohoContactId is the string id held on ZohoContact. Nothing here stops a pair
 * from being stored twice.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoItemGroupVendor", true)]
    public class ZohoItemGroupVendor : IModel
    {

        [ModelProperty("ZohoItemGroupVendorId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ZohoItemGroupVendorId { get; set; }

        [ModelProperty("ItemGroupId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ItemGroupId { get; set; }

        [ModelProperty("ZohoContactId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoContactId { get; set; }

    }

}
