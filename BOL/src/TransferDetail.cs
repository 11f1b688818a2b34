/*
 * One currency amount of a transfer, tied to its header by TransferID, with optional loaded
 * Transfer and Currency objects; AmountInWords is not derived here.
 */
using System;
namespace BOL
{
    public class TransferDetail
    {
        public TransferDetail()
        {
        }
        public long TransferDetailID { get; set; }
        public long TransferID { get; set; }
        public String CurrencyCode { get; set; }
        public decimal Amount { get; set; }
        public string AmountInWords { get; set; }
        public Guid? RowGuid { get; set; }
        //Foreign Keys
        public Transfer TransferInfo { get; set; }
        public Currency CurrencyInfo { get; set; }
    }
}
