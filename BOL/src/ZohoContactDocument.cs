/*
 * Records a document held against a contact, with a document type code, a document number and an
 * extension. The contact is named by the string ZohoContactId, the same type as
 * ZohoContact.ZohoContactId, not by its int ContactId.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoContactDocument", true)]
    public class ZohoContactDocument : IModel
    {

        [ModelProperty("ZohoContactDocumentId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ZohoContactDocumentId { get; set; }

        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("ZohoContactId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoContactId { get; set; }

        /// <summary>
        /// A plain nullable int; nothing here limits which codes are stored.
        /// </summary>
        [ModelProperty("eDocumentType", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eDocumentType { get; set; }

        [ModelProperty("DocumentNo", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string DocumentNo { get; set; }

        [ModelProperty("Extention", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Extention { get; set; }

    }

}
