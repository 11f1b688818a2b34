/*
 * Holds tax data: Tax for one tax, with percentage and amount as doubles and an is_selected flag;
 * ItemTaxPreference for an item's tax, with tax_type as an int; and TaxExemption, which has no
 * members. Tax is also the element type of the tax lists in invoices, estimates, credit notes,
 * expenses and journals.
 */
namespace BOL.ZOHO
{
    public class Tax
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string tax_id { get; set; }
        public string tax_name { get; set; }
        public double tax_percentage { get; set; }
        public double tax_amount { get; set; }
        public string tax_specific_type { get; set; }
        public bool is_selected { get; set; }
        public string ModuleName = "settings/taxes";
        public string ObjectName = "tax";
    }

    public class ItemTaxPreference
    {
        public string tax_id { get; set; }
        public string tax_name { get; set; }
        public double tax_percentage { get; set; }
        public int tax_type { get; set; }
    }

    public class TaxExemption
    {
    }
}
