/*
 * A list of bank transactions that also carries paging context and instrumentation data.
 */
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class MatchingTransactions : List<BankTransaction>
    {

        public PageContext page_context { get; set; }

        public Instrumentation instrumentation { get; set; }

    }
}
