/*
 * Describes one branch of an organization as the service returns it, with an error message and the
 * organization's id and name carried alongside. The two public fields name the page the branch is
 * read from and the key its object sits under.
 */
namespace BOL.ZOHO
{
    public class Branches
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string contact_name { get; set; }
        public string email { get; set; }
        public string fax { get; set; }
        public string phone { get; set; }
        public string tax_reg_no { get; set; }
        public string tax_settings_id { get; set; }
        public string website { get; set; }
        /// <summary>
        /// These flags are non-nullable, so a response that omits them reads as false.
        /// </summary>
        public bool is_branch_active { get; set; }
        public bool is_primary_branch { get; set; }
        public string autonumbergenerationgroup_id { get; set; }
        public string autonumbergenerationgroup_name { get; set; }
        public Address address { get; set; }

        public string ModuleName = "branches/editpage";
        public string ObjectName = "branch";
    }
}
