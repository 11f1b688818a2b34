/*
 * Maps estimate records of the module that ModuleName names. CRMEstimates wraps a page of them
 * under "data" with its Info block, and CRMEstimate holds one record with decimal money amounts
 * and non-nullable dates. Both classes carry the same ModuleName, so any change to it must be made
 * in both.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;

namespace BOL.ZOHO.CRM
{
    public class CRMEstimates
    {
        public List<CRMEstimate> data { get; set; }
        public Info info { get; set; }

        public String ModuleName = "CustomModule5002";
        public String ObjectName = "data";
    }

    public class CRMEstimate
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public Int32 Discount_Percentage { get; set; }
        public Owner Owner { get; set; }
        /// <summary>
        /// ExchangeRate and Exchange_Rate bind different JSON keys because the underscore is part
        /// of the name; whichever key the payload omits stays 0.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Expiry_Date, Estimate_Date and the timestamps are non-nullable, so a JSON null in any of
        /// them makes Json.NET throw.
        /// </summary>
        public DateTime Expiry_Date { get; set; }
        public decimal Shipping_Charges { get; set; }
        public string Reference_Number { get; set; }
        public decimal Adjustments { get; set; }
        public string Name { get; set; }
        public DateTime Last_Activity_Time { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public decimal Exchange_Rate { get; set; }
        public string Currency { get; set; }
        public string Account_Name { get; set; }
        public string id { get; set; }
        public decimal Discount_Amount { get; set; }
        public string Status { get; set; }
        public decimal Grand_Total { get; set; }
        public DateTime Modified_Time { get; set; }
        public bool Client_Viewed { get; set; }
        public DateTime Created_Time { get; set; }
        public string Terms_and_Conditions { get; set; }
        public decimal Sub_Total { get; set; }
        public ContactName Contact_Name { get; set; }
        public string Sales_Person { get; set; }
        public CreatedBy Created_By { get; set; }
        public DateTime Estimate_Date { get; set; }
        public String ModuleName = "CustomModule5002";
        public String ObjectName = "data";

    }
}
