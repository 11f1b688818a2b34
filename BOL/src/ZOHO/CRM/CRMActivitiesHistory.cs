/*
 * Wraps activity-history records in an IList under "data", which Json.NET fills with a List;
 * ModuleName matches CRMActivityHistory's, and the URLParent fields start as empty strings rather
 * than null.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMActivitiesHistory
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }

        public IList<CRMActivityHistory> data { get; set; }
        public Info info { get; set; }

        public String ModuleName = "Activities_History";
        public String ObjectName = "data";
        public String URLParentId = String.Empty;
        public String URLParentName = String.Empty;

    }
}
