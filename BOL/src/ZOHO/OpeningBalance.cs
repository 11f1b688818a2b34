/*
 * An opening balance record: id, date, per-account list, price precision and total, with accounts
 * null until assigned.
 */
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;


namespace BOL.ZOHO
{
    public class OpeningBalance
    {
        public string opening_balance_id { get; set; }
        public string date { get; set; }
        public List<Account> accounts { get; set; }
        public int price_precision { get; set; }
        public double total { get; set; }
    }
}
