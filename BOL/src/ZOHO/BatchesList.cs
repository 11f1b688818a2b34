/*
 * Holds one page of Batches records with its PageContext, plus two fixed strings: a module value
 * and the list's key name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class BatchesList
    {
        public BatchesList()
        {
            batches = new List<Batches>();
        }
        public string ModuleName = "items/batches";
        public string ObjectName = "batches";
        public List<Batches> batches { get; set; }
        public PageContext page_context { get; set; }
    }
}
