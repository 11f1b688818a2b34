/*
 * Holds a page of bank transactions; the constructor creates an empty list, so the transactions
 * are never null even when a response omits them.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class BankTransactionList
    {
        public string ModuleName = "banktransactions";
        public string ObjectName = "banktransactions";
        public BankTransactionList() { banktransactions = new List<BankTransaction>(); }
        public string ErrorMessage { get; set; }
        public List<BankTransaction> banktransactions { get; set; }
        public PageContext page_context { get; set; }
    }
}
