/*
 * Holds a page of customer payments, its page context and an error message; payments starts empty,
 * and Json.NET by default fills that existing list rather than replacing it.
 */
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class PaymentList
    {
        public string ErrorMessage { get; set; }

        public string ModuleName = "payments";
        public string ObjectName = "payments";

        public PaymentList()
        {
            this.payments = new List<CustomerPayment>();
        }

        public List<CustomerPayment> payments { get; set; }

        public PageContext page_context { get; set; }
    }
}
