/*
 * Wraps a page of CRMProduct records under the "data" key with its Info block; ModuleName and
 * ObjectName equal those on CRMProduct.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMProducts
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }

        public List<CRMProduct> data { get; set; }
        public Info info { get; set; }

        public String ModuleName = "Products";
        public String ObjectName = "data";

    }
}
