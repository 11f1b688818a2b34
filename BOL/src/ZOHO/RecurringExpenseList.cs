/*
 * A list of RecurringExpense items that also carries a PageContext property.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class RecurringExpenseList : List<RecurringExpense>
    {
        public PageContext page_context { get; set; }
        public RecurringExpenseList()
        {
        }
    }
}
