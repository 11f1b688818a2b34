/*
 * Dashboard totals with fixed USD and ZAR columns; ActionType is a plain string here, unlike the
 * ActionType enum on Deposit and Withdrawal.
 */
using System;
namespace BOL
{
    [Serializable]
    public class Dashboard
    {
        public string ActionType { get; set; }
        public decimal USD { get; set; }
        public decimal ZAR { get; set; }
        public decimal DepositsInUSD { get; set; }
        public decimal DepositsInZAR { get; set; }
        public decimal WithdrawalsInUSD { get; set; }
        public decimal WithdrawalsInZAR { get; set; }
    }
}
