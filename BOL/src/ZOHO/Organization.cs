/*
 * Holds one organization's name, address, contact strings, plan fields and custom fields.
 * OrganizationId and organization_id are separate properties, and nothing here keeps them equal.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class Organization
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string organization_id { get; set; }
        public string name { get; set; }
        public Address address { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string website { get; set; }
        public string plan_name { get; set; }
        public string plan_period { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public string ModuleName = "organizations";
        public string ObjectName = "organization";
    }
}
