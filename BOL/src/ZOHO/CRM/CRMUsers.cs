/*
 * Wraps CRMUser records under the "users" key, which ObjectName names instead of "data", with the
 * same ModuleName as CRMUser.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMUsers
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }

        public List<CRMUser> users { get; set; }
        public Info info { get; set; }

        public String ModuleName = "users";
        public String ObjectName = "users";   
    }
}
