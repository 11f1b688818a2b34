/*
 * Models one line of an issue return. It carries IssueReturnId and IssueItemId, which match a
 * return header and an issue line in name and type. Its shape mirrors InwardReturnItem: Quantity,
 * RecQuantity and Short are separate decimal? values, and there are two Zoho-prefixed adjustment
 * id strings.
 */
using System;
namespace BOL
{
    [ModelAttribute("IssueReturnItem", true)]
    public class IssueReturnItem : IModel
    {
        [ModelProperty("IssueReturnItemId", "identity-select-delete-update")]
        public Int32? IssueReturnItemId { get; set; }
        [ModelProperty("IssueReturnId", "insert-select-delete-update")]
        public Int32? IssueReturnId { get; set; }
        [ModelProperty("IssueItemId", "insert-select-delete-update")]
        public Int32? IssueItemId { get; set; }
        [ModelProperty("ItemId", "insert-select-delete-update")]
        public Int32? ItemId { get; set; }
        [ModelProperty("Piece", "insert-select-delete-update")]
        public Int32? Piece { get; set; }
        [ModelProperty("Quantity", "insert-select-delete-update")]
        public Decimal? Quantity { get; set; }
        [ModelProperty("RecQuantity", "insert-select-delete-update")]
        public Decimal? RecQuantity { get; set; }
        /// <summary>
        /// Short, Quantity and RecQuantity are independent stored values that can disagree, because
        /// this class neither computes nor checks any relation between them.
        /// </summary>
        [ModelProperty("Short", "insert-select-delete-update")]
        public Decimal? Short { get; set; }
        [ModelProperty("Rate", "insert-select-delete-update")]
        public Decimal? Rate { get; set; }
        [ModelProperty("Description", "insert-select-delete-update")]
        public String Description { get; set; }
        /// <summary>
        /// The short and return adjustment ids are separate fields, so either one may stay null
        /// while the other is set.
        /// </summary>
        [ModelProperty("ZohoShortAdjustmentId", "insert-select-delete-update")]
        public string ZohoShortAdjustmentId { get; set; }
        [ModelProperty("ZohoReturnAdjustmentId", "insert-select-delete-update")]
        public string ZohoReturnAdjustmentId { get; set; }
    }
}
