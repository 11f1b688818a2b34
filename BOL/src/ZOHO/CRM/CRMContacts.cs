/*
 * Wraps a list of CRMContact records in data alongside an Info object, with ModuleName and
 * ObjectName preset to Contacts and data.
 */
using System.Collections.Generic;
using System.Web;

namespace BOL.ZOHO.CRM
{
    public class CRMContacts
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMContact> data { get; set; }
        public Info info { get; set; }

        public string ModuleName = "Contacts";
        public string ObjectName = "data";
    }
}
