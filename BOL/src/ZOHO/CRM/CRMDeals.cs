/*
 * Holds a list of CRMDeal records and an Info object, plus organization and error text.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMDeals
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }

        public List<CRMDeal> data { get; set; }
        public Info info { get; set; }

        /// <summary>
        /// Plain fields with preset values, unlike the properties above.
        /// </summary>
        public String ModuleName = "Deals";
        public String ObjectName = "data";

    }
}
