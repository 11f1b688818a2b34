/*
 * Models one issue header with two contact references, ContactId and PurchaseContactId, plus a
 * number, date, challan, bill number and eIssueType. All properties are nullable, so an unset
 * ContactId or eIssueType reads as null rather than 0.
 */
using System;
namespace BOL
{
    [ModelAttribute("Issue", true)]
    public class Issue : IModel
    {
        [ModelProperty("IssueId", "identity-select-delete-update")]
        public Int32? IssueId { get; set; }
        [ModelProperty("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelProperty("IssueNo", "insert-select-delete-update")]
        public Int32? IssueNo { get; set; }
        [ModelProperty("IssueDate", "insert-select-delete-update")]
        public DateTime? IssueDate { get; set; }
        [ModelProperty("ChallanNo", "insert-select-delete-update")]
        public String ChallanNo { get; set; }
        [ModelProperty("ContactId", "insert-select-delete-update")]
        public Int32? ContactId { get; set; }
        [ModelProperty("PurchaseContactId", "insert-select-delete-update")]
        public Int32? PurchaseContactId { get; set; }
        [ModelProperty("BillNo", "insert-select-delete-update")]
        public string BillNo { get; set; }
        /// <summary>
        /// eIssueType is a plain int?, and this class checks no range of values for it.
        /// </summary>
        [ModelProperty("eIssueType", "insert-select-delete-update")]
        public Int32? eIssueType { get; set; }
    }
}
