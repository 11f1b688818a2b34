/*
 * Stores a postal address as int ids for country, state, city and area, plus a pincode, two
 * free-text lines and a position. ZohoOrganization refers to a row by its AddressId through
 * OrgAddressId.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("Address", true)]
    public class Address : IModel
    {

        [ModelProperty("AddressId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? AddressId { get; set; }

        /// <summary>
        /// Each location id is nullable and set independently, so nothing here keeps a city inside
        /// its state.
        /// </summary>
        [ModelProperty("CountryId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? CountryId { get; set; }

        [ModelProperty("StateId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? StateId { get; set; }

        [ModelProperty("CityId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? CityId { get; set; }

        [ModelProperty("AreaId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? AreaId { get; set; }

        /// <summary>
        /// Held as an int, so a code written as 012345 is kept as 12345.
        /// </summary>
        [ModelProperty("Pincode", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? Pincode { get; set; }

        [ModelProperty("Address1", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Address1 { get; set; }

        [ModelProperty("Address2", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Address2 { get; set; }

        /// <summary>
        /// Latitude and longitude are text; this class neither parses them nor checks their range.
        /// </summary>
        [ModelProperty("Latitude", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Latitude { get; set; }

        [ModelProperty("Longitude", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Longitude { get; set; }

    }

}
