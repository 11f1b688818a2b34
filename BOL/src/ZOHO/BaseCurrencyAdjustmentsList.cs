/*
 * A page of base currency adjustments: the class is the list itself, and page_context holds the
 * paging.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class BaseCurrencyAdjustmentsList : List<BaseCurrencyAdjustment>
    {
        public PageContext page_context { get; set; }
    }
}
