/*
 * One currency amount of a deposit, tied to its header by DepositID; AmountInWords is stored text
 * and is not derived from Amount here.
 */
using System;
namespace BOL
{
    [Serializable]
    public class DepositDetail
    {
        public DepositDetail()
        {
        }
        public long DepositDetailID { get; set; }
        public long DepositID { get; set; }
        public String CurrencyCode { get; set; }
        public decimal Amount { get; set; }
        public string AmountInWords { get; set; }
        public Guid? RowGuid { get; set; }
        //Foreign Keys
        public Deposit DepositInfo { get; set; }
        public Currency CurrencyInfo { get; set; }
    }
}
