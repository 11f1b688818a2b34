/*
 * Withdrawal header for an account, with per-currency WithdrawalDetail lines and an optional
 * loaded Customer.
 */
using System;
using System.Collections.Generic;
namespace BOL
{
    public class Withdrawal : CommonModel
    {
        public Withdrawal()
        {
            // Local time at creation; a caller loading a stored withdrawal must overwrite it.
            WithDrawalDate = DateTime.Now;
        }
        public long WithDrawalID { get; set; }
        public DateTime? WithDrawalDate { get; set; }
        public long AccountNo { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Defaults to ActionType.Normal, value 0, when not set.
        /// </summary>
        public ActionType ActionType { get; set; }
        public Guid? RowGuid { get; set; }
        //Foreign Keys
        public Customer AccountDetails { get; set; }
        public List<WithdrawalDetail> WithdrawalDetails { get; set; }
    }
}
