/*
 * Maps stage-history rows. CRMStageHistories wraps them under "data" with its Info block and
 * URLParent fields that start as empty strings, and CRMStageHistory holds one stage entry with its
 * amount, revenue, probability and duration.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMStageHistories
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }

        public IList<CRMStageHistory> data { get; set; }
        public Info info { get; set; }

        public String ModuleName = "Stage_History";
        public String ObjectName = "data";
        public String URLParentId = String.Empty;
        public String URLParentName = String.Empty;

    }

    public class CRMStageHistory
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        /// <summary>
        /// duration_days is nullable and stays null when the payload sends null, whereas
        /// probability, Amount and Expected_Revenue fall back to 0 when their keys are absent.
        /// </summary>
        public Int32? duration_days { get; set; }
        public Int32 probability { get; set; }
        public double Expected_Revenue { get; set; }
        public double Amount { get; set; }
        public DateTime Last_Modified_Time { get; set; }
        public ModifiedBy modified_by { get; set; }
        public String Stage { get; set; }
        public String id { get; set; }
        public String Close_Date { get; set; }

        public String ModuleName = "Stage_History";
        public String ObjectName = "data";

    }

}
