/*
 * Currency record with audit fields; its CurrencyCode is the same string type as the CurrencyCode
 * on the detail classes.
 */
using System;
namespace BOL
{
    public class Currency : CommonModel
    {
        public Currency()
        {
        }
        public String CurrencyCode { get; set; }
        public string CurrencyName { get; set; }
        public string Remarks { get; set; }
        public Guid? RowGuid { get; set; }
    }
}
