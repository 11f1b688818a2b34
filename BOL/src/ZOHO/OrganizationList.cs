/*
 * Wraps organizations with an error message; the constructor starts an empty list, so it is
 * non-null unless reassigned.
 */
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class OrganizationList
    {
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Unlike LineItem's, these fields have no JsonIgnore, so Json.NET serializes them.
        /// </summary>
        public string ModuleName = "organizations";
        public string ObjectName = "organizations";

        public OrganizationList()
        {
            this.organizations = new List<Organization>();
        }

        public List<Organization> organizations { get; set; }
    }
}
