/*
 * Wraps a page of LineItem entries in items, which the constructor starts empty, with a
 * PageContext and an ErrorMessage. ModuleName and ObjectName are both "items".
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class ItemList
    {
        public ItemList()
        {
            items = new List<LineItem>();
        }
        public string ErrorMessage { get; set; }
        public List<LineItem> items { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "items";
        public string ObjectName = "items";
    }
}
