/*
 * Holds a page of price books with the response code and message; the pricebooks list is not
 * created up front and stays null when absent.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class PriceList
    {
        public string ModuleName = "pricebooks";
        public string ObjectName = "pricebooks";
        public string ErrorMessage { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<Pricebook> pricebooks { get; set; }
        public PageContext page_context { get; set; }
    }
}
