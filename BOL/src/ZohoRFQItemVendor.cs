/*
 * Holds one vendor's reply to a single item of a quotation request, with the quoted rate, delivery
 * days, a note and two status codes. RFQItemId points at the ZohoRFQItem row and ZohoContactId at
 * the vendor contact.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoRFQItemVendor", true)]
    public class ZohoRFQItemVendor : IModel
    {

        [ModelProperty("RFQItemVendorId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RFQItemVendorId { get; set; }

        [ModelProperty("RFQItemId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RFQItemId { get; set; }

        [ModelProperty("ZohoContactId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoContactId { get; set; }

        /// <summary>
        /// Nullable, so a row with no rate yet keeps null, which stays distinct from a quoted rate
        /// of 0.
        /// </summary>
        [ModelProperty("VendorRate", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? VendorRate { get; set; }

        [ModelProperty("eVendorResponse", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eVendorResponse { get; set; }

        /// <summary>
        /// A whole number of days held as an int, unlike the DeliveryDate on ZohoRFQItem.
        /// </summary>
        [ModelProperty("DeliveryDay", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? DeliveryDay { get; set; }

        [ModelProperty("Note", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Note { get; set; }

        [ModelProperty("eAccepted", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eAccepted { get; set; }

    }

}
