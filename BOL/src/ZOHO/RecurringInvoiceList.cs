/*
 * A list of RecurringInvoice items that also carries a PageContext property.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class RecurringInvoiceList : List<RecurringInvoice>
    {
        public PageContext page_context { get; set; }
        public RecurringInvoiceList()
        {
        }
    }
}
