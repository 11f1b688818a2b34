/*
 * Fetches analytics data for one workspace and view and returns it as a JSON string. A first
 * GetList call returns either the data itself or, for bulkdata, an export job whose jobId is then
 * polled with further GetList calls until the reply stops reporting a failure status or the retry
 * limit is reached. For datasources the nested dataSources member is returned instead of data. Any
 * exception sends an alert mail with the request context and runs the whole method once more; a
 * second failure returns "[]".
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.NetworkInformation;
using System.Web.UI.HtmlControls;
using BOL.ZOHO;
using System.Web.Script.Serialization;

namespace BOL
{
    public static partial class ZU
    {
        public static string SelectZAV2JSon(int ClientId, string WorkspaceId, string BulkViewId, string Criteria, string ZAOrgId, eZAModuleName ZAModuleName = eZAModuleName.reportdata, int RefetchCount = 0)
        {
            // RefetchCount counts runs of this method: the first call raises it from 0 to 1, and
            // the recursive retry passes it on, so the retry sees 2 and a failure there stops
            // recursing.
            RefetchCount++;
            BOL.ZOHO.ZPara zPara = new BOL.ZOHO.ZPara
            {
                WorkspaceId = WorkspaceId,
                BulkViewId = BulkViewId,
                criteria = Criteria,
                ZAnalyticsOrgId = ZAOrgId,
                ModuleName = ZAModuleName.ToString()
            };

            // For bulkdata this reply holds the export job details rather than the rows, and its
            // data.jobId is read below.
            var lstGetAnalyticJob = GetList<dynamic>(zPara, ZAOrgId, false, "", "", 0, 5000, eZohoApp.ZohoAnalyticsV2, true, ClientId);

            var lstGetAnalyticData = lstGetAnalyticJob;

            int RetryCount = 0;
            var joJobDetails = lstGetAnalyticJob.data;
            try
            {
                if (ZAModuleName == eZAModuleName.datasources) joJobDetails = joJobDetails.dataSources;
                if (ZAModuleName == eZAModuleName.bulkdata)
                {
                    zPara.ExportJobId = joJobDetails.jobId;
                    // The polling requests below carry ExportJobId with an empty view id and
                    // criteria.
                    zPara.BulkViewId = "";
                    zPara.criteria = "";

                    System.Threading.Thread.Sleep(3000);
                    lstGetAnalyticData = GetList<dynamic>(zPara, ZAOrgId, false, "", "", 0, 5000, eZohoApp.ZohoAnalyticsV2, true, ClientId);
                    string JSonGetAnalyticData = JsonConvert.SerializeObject(lstGetAnalyticData); int RetryCountThreshold = 60;

                    // Polling continues while the reply is null or its serialized text contains
                    // both "status" and "failure". RetryCount starts at 0 and the check is <= 60,
                    // so up to 61 more polls run, 4 seconds apart: about 244 seconds after the
                    // first 3-second wait.
                    while (RetryCount <= RetryCountThreshold && (lstGetAnalyticData == null ||
                        (JSonGetAnalyticData.Contains("status") && 
                        JSonGetAnalyticData.Contains("failure"))))
                    {
                        System.Threading.Thread.Sleep(4000);
                        lstGetAnalyticData = GetList<dynamic>(zPara, ZAOrgId, false, "", "", 0, 5000, eZohoApp.ZohoAnalyticsV2, true, ClientId);
                        JSonGetAnalyticData = JsonConvert.SerializeObject(lstGetAnalyticData);
                        RetryCount++;
                    }
                    // If the retry limit is reached while the reply still reports failure, that
                    // reply's data is serialized and returned as it is.
                    joJobDetails = lstGetAnalyticData.data;
                }
                
                return JsonConvert.SerializeObject(joJobDetails);

            }
            catch (Exception ex)
            {
                // The alert is wrapped in its own try so that a failed client lookup or mail send
                // cannot stop the refetch below.
                try
                {
                    string mErr = "";
                    var cClient = DX.SelectList<Client>(new Client { ClientId = ClientId });
                    string AlertSubject = "ZA Fetch Data (SelectZAV2JSon) | ClientId:" + ClientId;
                    if (cClient.Count > 0) AlertSubject += " | Client:" + cClient[0].ClientName;

                    string AlertBody = "Error:" + ex.Message + "\n\nlstGetAnalyticJob:" + JsonConvert.SerializeObject(lstGetAnalyticJob)
                        + "\n\n\nlstGetAnalyticData: " + JsonConvert.SerializeObject(lstGetAnalyticData)
                        + "\n\nWorkspaceId: "+ WorkspaceId + "\n\nReportViewId: "+ BulkViewId 
                        + "\n\nRetryCount: " + RetryCount;

                    BOL.BU.SendMail("alerts@mail.example", AlertSubject,
                        AlertBody, "", false, ref mErr, "0", eMailBoxFor.Personal, "");
                }
                catch { }

                // Example: the first run fails with RefetchCount 1, so it recurses; the retry
                // fails with RefetchCount 2 and returns "[]".
                if (!(RefetchCount > 1))
                {
                    return SelectZAV2JSon(ClientId, WorkspaceId, BulkViewId, Criteria, ZAOrgId, ZAModuleName, RefetchCount);
                }
                else
                {
                    return "[]";
                }
            }
        }

    }
 
}
