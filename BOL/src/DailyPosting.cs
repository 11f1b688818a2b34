/*
 * Daily posting header for a journal that records who posted it and when, with its per-currency
 * DailyPostingDetail rows.
 */
using System;
using System.Collections.Generic;
namespace BOL
{
    [Serializable]
    public class DailyPosting
    {
        public DailyPosting()
        {
            // Local time at construction; a caller loading a stored posting must set PostedDate to
            // replace it.
            PostedDate = DateTime.Now;
        }
        public long PostingID { get; set; }
        public string JournalID { get; set; }
        public DateTime? JournalDate { get; set; } 
        public string PostedBy { get; set; }
        public DateTime? PostedDate { get; set; } 
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        /// <summary>
        /// A char, so an unset posting holds '\0' rather than any flag letter.
        /// </summary>
        public char IsAutomaticPosting { get; set; }
        public DateTime? AutomaticPostedDate { get; set; }
        public Guid? RowGuid { get; set; }
        //FK
        public virtual List<DailyPostingDetail> DailyPostingDetails { get; set; }
        public User PostedByUserDetails { get; set; }
        public User ModifiedByUserDetails { get; set; }
    }
}
