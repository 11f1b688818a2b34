/*
 * Wraps a bill list or a credited-invoice list for applying a payment or credit.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
   public class ApplyToBills
    {
        public List<Bill> bills { get; set; }
    }
    public class ApplyToInvoices
    {
        public List<CreditedInvoice> invoices { get; set; }
    }
}
