/*
 * Journal record that tracks its date, whether and when it was closed, and its related daily
 * posting.
 */
using System;
namespace BOL
{
    [Serializable]
    public class Journal
    {
        public Journal()
        {
        }
        public String JournalID { get; set; }
        public DateTime? JournalDate { get; set; }
        /// <summary>
        /// False on a new Journal until a caller sets it.
        /// </summary>
        public Boolean IsClosed { get; set; }
        public DateTime? ClosedDate { get; set; }
        public string ClosedRefNo { get; set; }
        public Guid? RowGuid { get; set; }
        public DateTime? ActionDate { get; set; }
        //Fks
        public DailyPosting DailyPosting { get; set; }
    }
}
