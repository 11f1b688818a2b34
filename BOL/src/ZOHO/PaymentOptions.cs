/*
 * Response holding a numeric code, a message and a list of payment gateways that stays null unless
 * set.
 */
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class PaymentOptions
    {
        public int code { get; set; }
        public string message { get; set; }
        public List<PaymentGateway> payment_gateways { get; set; }
    }
}
