/*
 * One currency amount of a withdrawal, tied to its header by WithDrawalID; Amount and its
 * AmountInWords text are stored independently.
 */
using System;
namespace BOL
{
    public class WithdrawalDetail
    {
        public WithdrawalDetail()
        {
        }
        public long WithDrawalDetailID { get; set; }
        public long WithDrawalID { get; set; }
        public String CurrencyCode { get; set; }
        public decimal Amount { get; set; }
        public string AmountInWords { get; set; }
        public Guid? RowGuid { get; set; }
        //Foreign Keys
        public Withdrawal WithdrawalInfo { get; set; }
        public Currency CurrencyInfo { get; set; }
    }
}
