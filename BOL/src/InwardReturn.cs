/*
 * Models one return against an inward record, linked through InwardId. It has its own identity
 * key, number, date, bill number and challan string, and every property is nullable and tagged
 * with a ModelProperty attribute that repeats its name.
 */
using System;
namespace BOL
{
    [ModelAttribute("InwardReturn", true)]
    public class InwardReturn : IModel
    {
        [ModelProperty("InwardReturnId", "identity-select-delete-update")]
        public Int32? InwardReturnId { get; set; }
        [ModelProperty("InwardId", "insert-select-delete-update")]
        public Int32? InwardId { get; set; }
        [ModelProperty("InwardReturnNo", "insert-select-delete-update")]
        public Int32? InwardReturnNo { get; set; }
        [ModelProperty("InwardReturnDate", "insert-select-delete-update")]
        public DateTime? InwardReturnDate { get; set; }
        [ModelProperty("BillNo", "insert-select-delete-update")]
        public string BillNo { get; set; }
        [ModelProperty("ChallanNo", "insert-select-delete-update")]
        public String ChallanNo { get; set; }
    }
}
