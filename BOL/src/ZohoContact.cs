/*
 * Stores a contact of an organization with phone numbers, email, a tax number, a postal address as
 * text and a bank account name. Other records refer to a contact by the string ZohoContactId
 * rather than the int ContactId key: ZohoContactDocument, ZohoItemGroupVendor and
 * ZohoRFQItemVendor all hold that string.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoContact", true)]
    public class ZohoContact : IModel
    {

        /// <summary>
        /// The only property flagged DataUI.identity instead of DataUI.insert.
        /// </summary>
        [ModelProperty("ContactId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ContactId { get; set; }

        [ModelProperty("OrganizationId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationId { get; set; }

        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("ContactName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ContactName { get; set; }

        [ModelProperty("MobileNo", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string MobileNo { get; set; }

        [ModelProperty("PhoneNo", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string PhoneNo { get; set; }

        [ModelProperty("Email", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Email { get; set; }

        /// <summary>
        /// Held as free text; nothing here checks its form or length.
        /// </summary>
        [ModelProperty("GSTNo", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string GSTNo { get; set; }

        /// <summary>
        /// City, state and country are plain strings here, while Address stores them as int ids, so
        /// the two shapes do not map directly onto each other.
        /// </summary>
        [ModelProperty("Address", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Address { get; set; }

        [ModelProperty("City", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string City { get; set; }

        [ModelProperty("State", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string State { get; set; }

        [ModelProperty("Country", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Country { get; set; }

        /// <summary>
        /// A string, so a code such as 012345 keeps its leading zero.
        /// </summary>
        [ModelProperty("Pincode", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Pincode { get; set; }

        /// <summary>
        /// A nullable int code; nothing in the class limits it to known values.
        /// </summary>
        [ModelProperty("eContactType", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eContactType { get; set; }

        [ModelProperty("ZohoContactId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoContactId { get; set; }

        /// <summary>
        /// Each status is a separate nullable int, set independently of eContactType.
        /// </summary>
        [ModelProperty("eStatus", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eStatus { get; set; }

        [ModelProperty("BankAccountName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string BankAccountName { get; set; }

    }

}
