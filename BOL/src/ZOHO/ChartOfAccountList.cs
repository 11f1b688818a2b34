/*
 * A page of ChartOfAccount entries with its PageContext; the constructor starts the list empty,
 * and ObjectName matches that list's property name.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class ChartOfAccountList
    {
        public ChartOfAccountList()
        {
            chartofaccounts = new List<ChartOfAccount>();
        }
        public string ErrorMessage { get; set; }
        public List<ChartOfAccount> chartofaccounts { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "chartofaccounts";
        public string ObjectName = "chartofaccounts";
    }
}
