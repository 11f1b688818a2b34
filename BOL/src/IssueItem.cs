/*
 * Describes one line of an issue record. Besides IssueId it carries InwardId, which matches
 * Inward's key in name and type, so a line can refer to an inward record as well as to its issue.
 * Piece, Quantity and Rate are stored as set, and ZohoAdjustmentId is a string id.
 */
using System;
namespace BOL
{
    [ModelAttribute("IssueItem", true)]
    public class IssueItem : IModel
    {
        [ModelProperty("IssueItemId", "identity-select-delete-update")]
        public Int32? IssueItemId { get; set; }
        [ModelProperty("IssueId", "insert-select-delete-update")]
        public Int32? IssueId { get; set; }
        [ModelProperty("InwardId", "insert-select-delete-update")]
        public Int32? InwardId { get; set; }
        [ModelProperty("ItemId", "insert-select-delete-update")]
        public Int32? ItemId { get; set; }
        [ModelProperty("Piece", "insert-select-delete-update")]
        public Int32? Piece { get; set; }
        [ModelProperty("Quantity", "insert-select-delete-update")]
        public Decimal? Quantity { get; set; }
        [ModelProperty("Rate", "insert-select-delete-update")]
        public Decimal? Rate { get; set; }
        [ModelProperty("Description", "insert-select-delete-update")]
        public String Description { get; set; }
        [ModelProperty("ZohoAdjustmentId", "insert-select-delete-update")]
        public string ZohoAdjustmentId { get; set; }
    }
}
