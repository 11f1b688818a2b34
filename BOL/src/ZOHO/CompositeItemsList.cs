/*
 * A page of CompositeItem entries with its PageContext; composite_items starts as an empty list,
 * and ObjectName matches that property's name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class CompositeItemsList
    {
        public CompositeItemsList()
        {
            composite_items = new List<CompositeItem>();
        }
        public string ErrorMessage { get; set; }
        public List<CompositeItem> composite_items { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "compositeitems";
        public string ObjectName = "composite_items";
    }
}
