/*
 * Defines an item group within an organization, with a name, a profit percentage, a status code
 * and two external category ids. Its ItemGroupId key is what ZohoItemGroupVendor and ZohoRFQItem
 * rows refer to.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoItemGroup", true)]
    public class ZohoItemGroup : IModel
    {

        [ModelProperty("ItemGroupId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ItemGroupId { get; set; }

        [ModelProperty("OrganizationId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationId { get; set; }

        [ModelProperty("GroupName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string GroupName { get; set; }

        /// <summary>
        /// A nullable decimal, so a value such as 12.5 keeps its fraction, and null stays distinct
        /// from 0.
        /// </summary>
        [ModelProperty("ProfitPerc", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? ProfitPerc { get; set; }

        [ModelProperty("eStatus", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eStatus { get; set; }

        [ModelProperty("ZohoCategoryId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoCategoryId { get; set; }

        /// <summary>
        /// Held as a string like ZohoCategoryId; nothing here checks that the parent exists.
        /// </summary>
        [ModelProperty("ZohoParentCategoryId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoParentCategoryId { get; set; }

    }

}
