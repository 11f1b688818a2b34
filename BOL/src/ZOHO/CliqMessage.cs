/*
 * Builds the body of a chat message from plain text, an optional bot identity, a card header and
 * slides. JsonIgnore keeps the error, organization, URL-parent and module fields out of the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BOL.ZOHO
{
    public class CliqMessage
    {
        [JsonIgnore]
        public string ErrorMessage { get; set; }

        [JsonIgnore]
        public string OrganizationId { get; set; }

        [JsonIgnore]
        public string OrganizationName { get; set; }

        [JsonIgnore]
        public string URLParentId { get; set; }
        [JsonIgnore]
        public string URLParentName { get; set; }

        public string text { get; set; }
        public Bot bot { get; set; }
        public Card card { get; set; }

        /// <summary>
        /// Each slide's data is typed object and is written as whatever instance it holds.
        /// TableData is one such shape, a header list with row objects.
        /// </summary>
        public List<Slide> slides { get; set; }

    
        [JsonIgnore]
        public string ModuleName = "message";

    }
    public class Bot
    {
        public string name { get; set; }
        public string image { get; set; }
    }
    public class Card {
        public string title { get; set; }
        public string thumbnail { get; set; }
        public string theme { get; set; }
    }
    public class Slide
    {
        public string type { get; set; }
        public string title { get; set; }
        public object data { get; set; }
    }
    public class TableData
    {
        public List<string> headers { get; set; }
        public List<object> rows { get; set; }
    }
}
