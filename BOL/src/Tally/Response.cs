// Tally's XML request/response shapes: the RESPONSE Tally returns for an import (the counters
// and LINEERROR), read with XU.zDeserializeXML<RESPONSE> or as ENVELOPE.RESPONSE.
using System.Xml.Serialization;

namespace BOL.Tally
{
    public class RESPONSE
    {
        public string CREATED { get; set; }
        public string ALTERED { get; set; }
        public string ERRORS { get; set; }
        public string LINEERROR { get; set; }

        [XmlIgnore]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Called after each import. Success means no error and something created or altered.
        /// On an error LINEERROR becomes "ERRORS | " + Tally's text (e.g. "ERRORS | Ledger 'X' does
        /// not exist!"); otherwise it names what happened ("CREATED", "ALTERED"). LINEERROR
        /// is never left null.
        /// </summary>
        public void SetMessage()
        {
            bool IsError = IsCount(ERRORS) || !string.IsNullOrWhiteSpace(LINEERROR);
            IsSuccess = !IsError && (IsCount(CREATED) || IsCount(ALTERED));

            if (IsError)
                LINEERROR = CS.ERRORS + " | " + LINEERROR;
            else if (IsCount(CREATED))
                LINEERROR = CS.CREATED;
            else if (IsCount(ALTERED))
                LINEERROR = CS.ALTERED;
            else
                LINEERROR = LINEERROR ?? "";
        }

        private static bool IsCount(string Value)
        {
            int n;
            return int.TryParse((Value ?? "").Trim(), out n) && n > 0;
        }
    }
}
