/*
 * The add-on server's sign-in reply (API/ZOHO/OrgAuth.aspx): the user's organizations, Zoho
 * tokens and branches, and what the user may do.
 */
using System.Collections.Generic;

namespace BOL
{
    public class OrgAuth
    {
        public string Success { get; set; }
        public string Message { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsAllowZBtoTally { get; set; }
        public bool IsAllowTallytoZB { get; set; }
        public List<ZohoOrganization> lstZohoOrganization { get; set; }
        public List<ZohoAuthToken> lstZohoAuthToken { get; set; }
        public List<ZOHO.Branches> lstZohoBranches { get; set; }
    }
}
