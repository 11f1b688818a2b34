/*
 * Holds the credential and token strings one record keeps for reaching the external service, each
 * as a nullable property flagged for the insert, select, delete and update column lists. Client
 * id, secret, grant token and refresh token each appear twice, once with a CRM prefix and once
 * without. Separate access-token strings exist for CRM, Books and Inventory, plus a general
 * AuthToken.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoAuthToken", true)]
    public class ZohoAuthToken : IModel
    {

        /// <summary>
        /// The key carries DataUI.identity where every other property carries DataUI.insert, so it
        /// is the one column left out of the insert flags.
        /// </summary>
        [ModelProperty("AuthTokenId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? AuthTokenId { get; set; }

        /// <summary>
        /// ClientId is an int that matches the ClientId on the other records, while ZohoClientId
        /// below is a separate string value.
        /// </summary>
        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("CRMClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string CRMClientId { get; set; }

        [ModelProperty("CRMClientSecret", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string CRMClientSecret { get; set; }

        [ModelProperty("CRMGrantToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string CRMGrantToken { get; set; }

        [ModelProperty("CRMRefreshToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string CRMRefreshToken { get; set; }

        [ModelProperty("ZohoClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoClientId { get; set; }

        [ModelProperty("ClientSecret", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ClientSecret { get; set; }

        [ModelProperty("GrantToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string GrantToken { get; set; }

        [ModelProperty("RefreshToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string RefreshToken { get; set; }

        [ModelProperty("CRMAccessToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string CRMAccessToken { get; set; }

        [ModelProperty("BooksAuthToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string BooksAuthToken { get; set; }

        [ModelProperty("InventoryAuthToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string InventoryAuthToken { get; set; }

        [ModelProperty("AuthToken", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string AuthToken { get; set; }

        /// <summary>
        /// A plain nullable int; nothing in this class limits its values or ties it to one of the
        /// token sets.
        /// </summary>
        [ModelProperty("eZohoApp", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eZohoApp { get; set; }

    }

}
