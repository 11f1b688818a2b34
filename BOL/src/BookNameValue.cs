/*
 * Stores one lookup value for a client and organization, with rows of the same group sharing the
 * int BookNameId. BookValueId and BookValue are strings. The organization is held as OrgId rather
 * than OrganizationId as in other records.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("BookNameValue", true)]
    public class BookNameValue : IModel
    {

        [ModelProperty("BookNameValueId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? BookNameValueId { get; set; }

        [ModelProperty("BookNameId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? BookNameId { get; set; }

        /// <summary>
        /// Nothing here stops the same value id from being stored twice under one BookNameId.
        /// </summary>
        [ModelProperty("BookValueId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string BookValueId { get; set; }

        [ModelProperty("BookValue", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string BookValue { get; set; }

        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("OrgId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrgId { get; set; }

    }

}
