/*
 * Holds a page of currencies and starts with an empty list. Unlike the others shown, its
 * ModuleName contains a slash, giving a two-part, path-like value.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class CurrencyList
    {
        public CurrencyList()
        {
            currencies = new List<Currency>();
        }
        public string ErrorMessage { get; set; }
        public List<Currency> currencies { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "settings/currencies";
        public string ObjectName = "currencies";
    }
}
