/*
 * Holds a notes string and a terms string, both null by default.
 */
using Utility;
using Newtonsoft.Json;


namespace BOL.ZOHO
{
    public class NotesAndTerms
    {
        public string notes { get; set; }
        public string terms { get; set; }
    }
}
