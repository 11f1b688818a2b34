/*
 * Describes one cheque as a flat set of nullable properties, each tagged with a ModelProperty
 * attribute whose first argument repeats the property name and whose second lists operations. The
 * local keys (ChequeLeafId, ContactId, ChequeBookId) are int?, while the Zoho-prefixed ids and
 * OrganizationId are strings. The class has no methods or checks, so every value is kept exactly
 * as set.
 */
namespace BOL
{
    using System;

    [ModelAttribute("ChequeLeaf", true)]
    public class ChequeLeaf : IModel
    {

        /// <summary>
        /// This is the only property tagged identity in place of insert; every other property in
        /// this class carries the insert tag.
        /// </summary>
        [ModelProperty("ChequeLeafId", "identity-select-delete-update")]
        public int? ChequeLeafId { get; set; }

        [ModelProperty("ContactId", "insert-select-delete-update")]
        public int? ContactId { get; set; }

        [ModelProperty("ChequeBookId", "insert-select-delete-update")]
        public int? ChequeBookId { get; set; }

        [ModelProperty("ZohoContactId", "insert-select-delete-update")]
        public string ZohoContactId { get; set; }

        [ModelProperty("ZohoPaymentId", "insert-select-delete-update")]
        public string ZohoPaymentId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("PayeeName", "insert-select-delete-update")]
        public string PayeeName { get; set; }

        [ModelProperty("ChequeNumber", "insert-select-delete-update")]
        public string ChequeNumber { get; set; }

        [ModelProperty("ChequeDate", "insert-select-delete-update")]
        public DateTime? ChequeDate { get; set; }

        /// <summary>
        /// Amount is decimal?, so an unset amount reads as null rather than 0.
        /// </summary>
        [ModelProperty("Amount", "insert-select-delete-update")]
        public decimal? Amount { get; set; }

        [ModelProperty("Description", "insert-select-delete-update")]
        public string Description { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }

        [ModelProperty("eChequeType", "insert-select-delete-update")]
        public int? eChequeType { get; set; }

        [ModelProperty("eChequeStatus", "insert-select-delete-update")]
        public int? eChequeStatus { get; set; }

        [ModelProperty("ZohoBillId", "insert-select-delete-update")]
        public string ZohoBillId { get; set; }
    }
}
