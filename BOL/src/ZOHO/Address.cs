/*
 * Holds one postal address as flat string properties, zip and phone included, so nothing is parsed
 * or checked when values are set. Organization, CreditNote, Estimate and Invoice use it for their
 * address fields.
 */
namespace BOL.ZOHO
{
    public class Address
    {
        public string address_id { get; set; }
        public string attention { get; set; }
        public string address { get; set; }
        public string street2 { get; set; }
        public string street_address1 { get; set; }
        public string street_address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string state_code { get; set; }
        public string zip { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        public string fax { get; set; }
    }
}
