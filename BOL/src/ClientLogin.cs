/*
 * Client identity and feature flags for SMS, Advertice and Books, plus an optional eDisplayReport
 * code and the time a report was last displayed.
 */
using System;
namespace BOL
{
    public class ClientLogin
    {
        public int ClientId { get; set; }
        public string ClientName { get; set; }
        public string ImageUrl { get; set; }
        public int DesignationId { get; set; }
        public bool IsSMSClient { get; set; }
        public bool IsAdverticeClient { get; set; }
        public bool IsBooksClient { get; set; }
        public int? eDisplayReport { get; set; }
        public DateTime? LastDisplayReport { get; set; }
    }
}
