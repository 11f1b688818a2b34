/*
 * Models one inward header: an identity key, ClientId, ContactId, a number, a date and a challan
 * string. All are nullable and each carries a ModelProperty tag that repeats its name.
 */
using System;
namespace BOL
{
    [ModelAttribute("Inward", true)]
    public class Inward : IModel
    {
        [ModelProperty("InwardId", "identity-select-delete-update")]
        public Int32? InwardId { get; set; }
        [ModelProperty("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelProperty("InwardNo", "insert-select-delete-update")]
        public Int32? InwardNo { get; set; }
        [ModelProperty("InwardDate", "insert-select-delete-update")]
        public DateTime? InwardDate { get; set; }
        [ModelProperty("ChallanNo", "insert-select-delete-update")]
        public String ChallanNo { get; set; }
        [ModelProperty("ContactId", "insert-select-delete-update")]
        public Int32? ContactId { get; set; }
    }
}
