/*
 * Maps one vendor record, binding its owner, creator and modifier to CRMNameId and its address,
 * tax and contact details to strings. A "data" list of CRMErrors sits beside the vendor fields,
 * under the key that ObjectName names. Exchange_Rate, Demand_YNF_PR and the two timestamps are
 * non-nullable, so they take default values when absent.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;

namespace BOL.ZOHO.CRM
{
    public class CRMVendor
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public String id { get; set; }
        public String Vendor_Name { get; set; }
        public String Vendor_Number { get; set; }
        public CRMNameId Owner { get; set; }
        public String Email { get; set; }
        public String Category { get; set; }
        public String Description { get; set; }
        public String Website { get; set; }
        /// <summary>
        /// Exchange_Rate is an Int32 here, so it holds whole-number rates only and reads as 0 when
        /// the key is missing.
        /// </summary>
        public Int32 Exchange_Rate { get; set; }
        public String Phone { get; set; }
        public String GL_Account { get; set; }
        public String Currency { get; set; }
        public String Country { get; set; }
        public String State { get; set; }
        public String City { get; set; }
        public String Street { get; set; }
        public String Zip_Code { get; set; }
        public Boolean Demand_YNF_PR { get; set; }
        public String Vendor_Link { get; set; }
        public String TDS { get; set; }
        public Object Record_Image { get; set; }
        public CRMNameId Modified_By { get; set; }
        public DateTime Modified_Time { get; set; }
        public DateTime Created_Time { get; set; }
        public CRMNameId Created_By { get; set; }
        public List<Object> Tag { get; set; }
        public String GSTIN { get; set; }
        public String GST_Treatment { get; set; }

        public List<CRMErrors> data { get; set; }

        public String ModuleName = "Vendors";
        public String ObjectName = "data";

    }
}
