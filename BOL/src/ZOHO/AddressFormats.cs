/*
 * Holds the address layout templates for organizations and customers.
 */
namespace BOL.ZOHO
{
    public class AddressFormats
    {
        public string organization_address_format { get; set; }
        public string customer_address_format { get; set; }
    }
}
