/*
 * Links a client, by the int ClientId, to an organization on the external service. That
 * organization's string OrganizationId is the value other records here use to name their
 * organization, and its own ZohoOrganizationId is a separate int key. OrgAddressId holds the int
 * key of an Address row.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoOrganization", true)]
    public class ZohoOrganization : IModel
    {

        [ModelProperty("ZohoOrganizationId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ZohoOrganizationId { get; set; }

        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("OrganizationName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationName { get; set; }

        [ModelProperty("OrganizationId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationId { get; set; }

        [ModelProperty("OrgAddressId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? OrgAddressId { get; set; }

    }

}
