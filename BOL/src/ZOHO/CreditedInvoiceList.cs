/*
 * A bare List of credited invoices whose empty constructor adds nothing beyond List's own.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;
namespace BOL.ZOHO
{
    public class CreditedInvoiceList : List<CreditedInvoice>
    {
        public CreditedInvoiceList()
        {
        }
    }
}
