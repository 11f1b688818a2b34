/*
 * Represents one line of an inward return. It carries both InwardReturnId and InwardItemId, which
 * match a return header and an inward line in name and type. Quantity, RecQuantity and Short are
 * stored as separate decimal? values. Each line also keeps two distinct Zoho-prefixed adjustment
 * ids.
 */
using System;
namespace BOL
{
    [ModelAttribute("InwardReturnItem", true)]
    public class InwardReturnItem : IModel
    {
        [ModelProperty("InwardReturnItemId", "identity-select-delete-update")]
        public Int32? InwardReturnItemId { get; set; }
        [ModelProperty("InwardReturnId", "insert-select-delete-update")]
        public Int32? InwardReturnId { get; set; }
        [ModelProperty("InwardItemId", "insert-select-delete-update")]
        public Int32? InwardItemId { get; set; }
        [ModelProperty("ItemId", "insert-select-delete-update")]
        public Int32? ItemId { get; set; }
        [ModelProperty("Piece", "insert-select-delete-update")]
        public Int32? Piece { get; set; }
        [ModelProperty("Quantity", "insert-select-delete-update")]
        public Decimal? Quantity { get; set; }
        [ModelProperty("RecQuantity", "insert-select-delete-update")]
        public Decimal? RecQuantity { get; set; }
        /// <summary>
        /// Short is stored, not computed: nothing in this class keeps it in step with Quantity and
        /// RecQuantity.
        /// </summary>
        [ModelProperty("Short", "insert-select-delete-update")]
        public Decimal? Short { get; set; }
        [ModelProperty("Rate", "insert-select-delete-update")]
        public Decimal? Rate { get; set; }
        [ModelProperty("Description", "insert-select-delete-update")]
        public String Description { get; set; }
        /// <summary>
        /// The short and return adjustments each have their own id field, so one can be set while
        /// the other stays null.
        /// </summary>
        [ModelProperty("ZohoShortAdjustmentId", "insert-select-delete-update")]
        public string ZohoShortAdjustmentId { get; set; }
        [ModelProperty("ZohoReturnAdjustmentId", "insert-select-delete-update")]
        public string ZohoReturnAdjustmentId { get; set; }
    }
}
