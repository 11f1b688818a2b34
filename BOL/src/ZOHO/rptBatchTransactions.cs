/*
 * Holds one page of the batch transactions report: a code, a message and rptBatch rows in a list
 * that starts empty. Derived fields on each row stay null until its SetValue runs.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class rptBatchTransactions
    {
        public rptBatchTransactions()
        {
            batch_transactions = new List<rptBatch>();
        }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<rptBatch> batch_transactions { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "reports/batchtransactions";
        public string ObjectName = "batch_transactions";
    }
}
