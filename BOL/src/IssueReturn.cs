/*
 * Represents one return against an issue record, linked by IssueId. It has its own identity key,
 * number, date, bill number, challan and mill lot strings, and it mirrors InwardReturn apart from
 * the added MillLotNo.
 */
using System;
namespace BOL
{
    [ModelAttribute("IssueReturn", true)]
    public class IssueReturn : IModel
    {
        [ModelProperty("IssueReturnId", "identity-select-delete-update")]
        public Int32? IssueReturnId { get; set; }
        [ModelProperty("IssueId", "insert-select-delete-update")]
        public Int32? IssueId { get; set; }
        [ModelProperty("IssueReturnNo", "insert-select-delete-update")]
        public Int32? IssueReturnNo { get; set; }
        [ModelProperty("IssueReturnDate", "insert-select-delete-update")]
        public DateTime? IssueReturnDate { get; set; }
        [ModelProperty("BillNo", "insert-select-delete-update")]
        public string BillNo { get; set; }
        [ModelProperty("ChallanNo", "insert-select-delete-update")]
        public String ChallanNo { get; set; }
        /// <summary>
        /// MillLotNo is a free string, and no format is enforced on it here.
        /// </summary>
        [ModelProperty("MillLotNo", "insert-select-delete-update")]
        public String MillLotNo { get; set; }
    }
}
