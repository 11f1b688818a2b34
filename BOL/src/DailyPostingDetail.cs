/*
 * Per-currency line of a daily posting, linked back by PostingID, holding the last balance, cash
 * in, cash out and closing balance.
 */
using System;
namespace BOL
{
    [Serializable]
    public class DailyPostingDetail
    {
        public DailyPostingDetail()
        {
        }
        public long DetailID { get; set; }
        public long PostingID { get; set; }
        public String CurrencyCode { get; set; }
        public decimal LastBalance { get; set; }
        public decimal CashIn { get; set; }
        public decimal CashOut { get; set; }
        /// <summary>
        /// Stored as given; nothing here derives it from LastBalance, CashIn and CashOut, and
        /// nothing fills ClosingBalanceInWords.
        /// </summary>
        public decimal ClosingBalance { get; set; }
        public string ClosingBalanceInWords { get; set; }
        public Guid? RowGuid { get; set; }
        //FK
        public DailyPosting DailyPostingInfo { get; set; }
        public Currency CurrencyInfo { get; set; }
    }
}
