/*
 * Keeps only the subject and status of an activity-history record; Json.NET's default
 * missing-member handling ignores the payload's other keys.
 */
using System;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMActivityHistory
    {
        
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public String Subject { get; set; }
        public String Status { get; set; }
        
        public String ModuleName = "Activities_History";
        public String ObjectName = "data";

    }
}
