/*
 * Holds an analytics reply. AnalyticDataTable wraps a Response carrying uri, action and criteria
 * plus either a Result table or an error. ZAResponseV2 carries status, summary and a ZADataV2 with
 * a code and message.
 */
using System.Collections.Generic;
using System.Web;

namespace BOL.ZOHO.Analytics
{
    public class AnalyticDataTable
    {
        public string ErrorMessage { get; set; }
        public Response response { get; set; }
    }

    public class Result
    {
        public List<string> column_order { get; set; }
        /// <summary>
        /// Each row is a list of strings with no column names, so a cell's column is known only by
        /// its position. Numbers and dates must be parsed by the reader.
        /// </summary>
        public List<List<string>> rows { get; set; }
    }

    public class Response
    {
        public string uri { get; set; }
        public string action { get; set; }
        public string criteria { get; set; }
        public Result result { get; set; }
        public Errors error { get; set; }
    }

    public class ZADataV2
    {
        public int errorCode { get; set; }
        public string errorMessage { get; set; }
    }

    public class ZAResponseV2
    {
        public string ErrorMessage { get; set; }
        public string status { get; set; }
        public string summary { get; set; }
        public ZADataV2 data { get; set; }
    }
}
