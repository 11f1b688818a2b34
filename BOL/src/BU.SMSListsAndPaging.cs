/*
 * Gathers SMS setup logic and common web-form helpers. The SMS code copies the master client's
 * event and templates to a client, keeps one sender-name record per active provider for a
 * requested sender ID, and loads query results or enum values into DataTables. The *ddl methods
 * bind those tables to DropDownLists and can add a caption row at index 0. The pagination code
 * loads the page-size list from a cookie and turns First/Prev/Next/Last/Custom navigation into a
 * page index and a FromRow/ToRow window on a Query. The message code renders alert HTML or startup
 * scripts, and can hold a message in Session until the parameterless ZMessage shows it after a
 * redirect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using BOL;
using System.Web.UI.WebControls;
using BOL.ValidationW;
using System.Security.Cryptography;
using System.Net.Http;
using System.Drawing.Imaging;
using System.Web.UI;
using Utility;

namespace BOL
{
    public partial class BU
    {
        #region User Binding
        #region SMS Related

        //Set Client EventName
        static void SetClientEvent(int ClientId, SMSClientEvent objSMSEvent)
        {
            // Creates or refreshes the client's event for this SMSEventName. It then copies the
            // master client's active templates that the client lacks by TemplateName, and points
            // the event at the client's copy of the master's default template.
            SMSClientEvent ClientEvent = new SMSClientEvent { ClientId = ClientId, SMSEventName = objSMSEvent.SMSEventName };

            List<SMSClientEvent> lst = DX.SelectList<SMSClientEvent>(ClientEvent);
            // An existing event only gets the new date and eStatus 1; its other settings are kept.
            if (lst.Count > 0)
            {
                ClientEvent.SMSDate = objSMSEvent.SMSDate;
                ClientEvent.SMSClientEventId = lst[0].SMSClientEventId;
                ClientEvent.eStatus = 1;
                DX.Update(ClientEvent);
            }
            else
            {
                // A new event gets eAutoWish 1 only when the client's IsAutoEventWish flag is true
                // and the incoming eAutoWish is 1; every other case gives 2. Rows[0] requires the
                // client to exist.
                DataRow drClient = DX.Select(new Client { ClientId = ClientId }, new Client { IsAutoEventWish = false }).Rows[0];
                ClientEvent.SMSDate = objSMSEvent.SMSDate;
                ClientEvent.eStatus = 1;
                ClientEvent.eWishStatus = 1;
                ClientEvent.eAutoWish = Convert.ToBoolean(drClient[CS.IsAutoEventWish]) ? (objSMSEvent.eAutoWish.Value == 1 ? 1 : 2) : 2;
                ClientEvent.SMSTemplateId = 0;
                // The returned id is kept because the copied templates link to it through EventId.
                ClientEvent.SMSClientEventId = DX.Insert(ClientEvent);
            }



            #region Add Templates of all Available Events
            DataTable dtTemplateClient = DX.Select(new Query { ClientId = ClientId, SMSEventName = objSMSEvent.SMSEventName, eStatus = 1 }, eSP.qry_SMSTemplate);
            DataTable dtTemplate = DX.Select(new Query { ClientId = GetMasterClientId(), SMSEventName = objSMSEvent.SMSEventName, eStatus = 1 }, eSP.qry_SMSTemplate);

            List<SMSTemplate> lstSMSTemplate = new List<SMSTemplate>();

            foreach (DataRow dr in dtTemplate.Rows)
            {
                // Skips master templates whose name the client already has. Single quotes are
                // doubled so the name stays valid inside the DataTable.Select filter.
                if (dtTemplateClient.Select(CS.TemplateName + " = '" + dr[CS.TemplateName].ToString().Replace("'", "''") + "'").Length == 0)
                {

                    lstSMSTemplate.Add(new SMSTemplate
                    {
                        ClientId = ClientId,
                        eApprovalStatus = (int)eApprovalStatus.Approved,
                        eSMSLanguage = dr[CS.eSMSLanguage].zToInt(),
                        eStatus = (int)eStatus.Active,
                        eUnicode = dr[CS.eUnicode].zToInt(),
                        EventId = ClientEvent.SMSClientEventId,
                        SMSMemberGroupId = 0,
                        SMSText = dr[CS.SMSText].ToString(),
                        TemplateName = dr[CS.TemplateName].ToString()

                    });
                }
            }
            // All missing templates go into a single DX.Insert call, even when the list is empty.
            DX.Insert(lstSMSTemplate);

            // Reads the master client's event of the same name; Rows[0] throws if the master has
            // none.
            DataRow drMasterClientEvent = DX.Select(new SMSClientEvent { ClientId = GetMasterClientId(), SMSEventName = objSMSEvent.SMSEventName }, new SMSClientEvent { SMSTemplateId = 0 }).Rows[0];

            int? SMSTemplateId = drMasterClientEvent[CS.SMSTemplateId].zToInt();

            // A positive value means the master event has a default template. Its name is found in
            // dtTemplate and matched against the client's templates, which now include the copies.
            // Example: master default id 12 named 'Birthday' resolves to the id of the client's
            // 'Birthday' template, and that id is stored on the client event.
            if (SMSTemplateId > 0)
            {
                SMSTemplate objSMSTemplate = new SMSTemplate { ClientId = ClientId };

                // The master default must be among the active master templates read above, or [0]
                // throws.
                objSMSTemplate.TemplateName = dtTemplate.Select(CS.SMSTemplateId + " = " + drMasterClientEvent[CS.SMSTemplateId].zToInt().ToString())[0][CS.TemplateName].ToString();

                SMSTemplateId = DX.Select(objSMSTemplate, new SMSTemplate { SMSTemplateId = 0 }).Rows[0][CS.SMSTemplateId].zToInt();

                int SMSTempId = SMSTemplateId.Value;
                DX.Update(new SMSClientEvent { SMSClientEventId = ClientEvent.SMSClientEventId, SMSTemplateId = SMSTempId });

            }

            #endregion
        }

        //Sender ID

        //Set Default SenderIdName
        public static void SetDefaultSenderId(int ClientId)
        {
            // Only when the client has no non-deleted record named DefaultSenderId does it add one
            // approved, active DefaultSenderId record for each active provider.
            DataTable dt = GetSMSSenderNameDt(new Query { SenderIdName = DefaultSenderId, ClientId = ClientId, eStatusNot = (int)eStatus.Delete });
            if (dt.Rows.Count == 0)
            {
                DataTable dtProvider = DX.Select(new SMSProvider { eStatus = (int)eStatus.Active }, new SMSProvider { SMSProviderId = 0 });
                foreach (DataRow dr in dtProvider.Rows)
                {
                    DX.InsertAsync(new SMSSenderName
                    {
                        ClientId = ClientId,
                        eApprovalStatus = (int)eApprovalStatus.Approved,
                        eStatus = (int)eStatus.Active,
                        SenderIdName = DefaultSenderId,
                        SMSProviderId = dr[CS.SMSProviderId].zToInt()
                    });
                }
            }

        }

        //Manage SenderId
        public static void ManageSenderId(int? SMSSenderNameId, int ClientId, string SenderIdName, string SenderIdPurpose, ref int InsertCount, ref int UpdateCount)
        {
            // Both counts restart at zero, and each active provider adds one to exactly one of
            // them.
            InsertCount = 0;
            UpdateCount = 0;
            string OldSenderIdName = string.Empty;
            // A null or 0 id means a new sender ID. Otherwise the stored name is read first, so
            // provider rows can be found under the old name and renamed.
            bool IsExistingSenderId = SMSSenderNameId != null && SMSSenderNameId != 0;
            if (IsExistingSenderId)
            {
                OldSenderIdName = DX.SelectList<SMSSenderName>(new SMSSenderName { SMSSenderNameId = SMSSenderNameId })[0].SenderIdName;
            }

            List<SMSProvider> lstSMSProvider = DX.SelectList<SMSProvider>(new SMSProvider { eStatus = (int)eStatus.Active });

            foreach (SMSProvider objSMSProvider in lstSMSProvider)
            {
                 

                // Finds this provider's rows by the upper-cased old name when editing, or the new
                // name when adding. The same object then carries the new upper-cased name and
                // purpose for the insert or update.
                SMSSenderName objSMSSenderName = new SMSSenderName { ClientId = ClientId, SenderIdName = IsExistingSenderId ? OldSenderIdName.ToUpper() : SenderIdName.ToUpper(), SMSProviderId = objSMSProvider.SMSProviderId };
                List<SMSSenderName> lstSMSSenderName = DX.SelectList<SMSSenderName>(objSMSSenderName);

                objSMSSenderName.SenderIdName = SenderIdName.ToUpper();
                objSMSSenderName.SenderIdPurpose = SenderIdPurpose;

                // Counts as pre-approved for this provider when any record with this name, this
                // provider, eApprovalStatus 2 and eStatus 1 exists, or when the provider's
                // IsAutoApproveSenderId is true.
                bool AutoApprovedSenderId = DX.SelectCount(new SMSSenderName { SenderIdName = objSMSSenderName.SenderIdName, eApprovalStatus = 2, eStatus = 1, SMSProviderId = objSMSProvider.SMSProviderId }) > 0 || objSMSProvider.IsAutoApproveSenderId == true;

                // No row for this provider yet: inserts an active record, approved when
                // pre-approved and pending otherwise.
                if (lstSMSSenderName.Count == 0)
                {
                    objSMSSenderName.eStatus = (int)eStatus.Active;
                    objSMSSenderName.eApprovalStatus = AutoApprovedSenderId ? (int)eApprovalStatus.Approved : (int)eApprovalStatus.Pending;
                    DX.InsertAsync(objSMSSenderName);
                    InsertCount++;

                    if (DX.SelectCount(new SMSSenderName { SenderIdName = objSMSSenderName.SenderIdName, SMSProviderId = objSMSProvider.SMSProviderId }) == 0)
                    {
                        string Subject = "Request For SenderId " + objSMSSenderName.SenderIdName.ToUpper();
                        string Message = "UserID : " + objSMSProvider.UserName + " <br>" + " SenderId : " + objSMSSenderName.SenderIdName.ToUpper() + " <br>" + " Purpose : " + objSMSSenderName.SenderIdPurpose.ToUpper();
                    }

                    // For this ProviderCompany value, a background thread calls APICall with a GET
                    // request built from the provider's account values and the sender ID, so the
                    // request does not wait for it.
                    if (objSMSProvider.ProviderCompany == (int)eSMSProvider.MADzSMS)
                        new System.Threading.Thread(new System.Threading.ThreadStart(() => APICall("http://mobileadz.in/SenderidRequest.aspx?username=" + objSMSProvider.UserName + "&password=" + objSMSProvider.Password + "&senderid=" + objSMSSenderName.SenderIdName.ToUpper(), "GET", 600000))).Start();
                }
                else
                {
                    // The new upper-cased name is compared case-sensitively with the stored old
                    // name. When adding, OldSenderIdName is empty, so an existing row for the new
                    // name also becomes pending unless pre-approved. An unchanged name leaves
                    // eApprovalStatus unset on the update object.
                    if (objSMSSenderName.SenderIdName != OldSenderIdName && !AutoApprovedSenderId)
                        objSMSSenderName.eApprovalStatus = (int)eApprovalStatus.Pending;

                    // Only the first matching row for this provider is updated.
                    objSMSSenderName.SMSSenderNameId = lstSMSSenderName[0].SMSSenderNameId;
                    DX.UpdateAsync(objSMSSenderName);
                    UpdateCount++;
                }
            }
        }

        /// <summary>
        /// Returns the first non-empty SenderIdPurpose stored under this sender name for any client
        /// or provider. Returns an empty string when there is none or the lookup throws.
        /// </summary>
        public static string GetSenderIdPurpose(string SenderName)
        {
            try
            {
                return DX.Select(new SMSSenderName { SenderIdName = SenderName }, new SMSSenderName { SenderIdPurpose = string.Empty }).Select(CS.SenderIdPurpose + " <> ''")[0][CS.SenderIdPurpose].ToString();
            }
            catch
            {
                return "";
            }
        }

        //Route Type

        public static DataTable GetRouteTypeDt()
        {
            // Builds an Id/Name table with one row per eRouteType value. Enum.GetValues returns
            // the values sorted by value.
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.RouteTypeId, typeof(int));
            dt.Columns.Add(CS.RouteTypeName, typeof(string));

            foreach (int i in Enum.GetValues(typeof(eRouteType)))
            {
                // The foreach casts each boxed value to int, which requires an int-based enum.
                dt.Rows.Add(Convert.ToInt32(i), ((eRouteType)i).ToString());
            }

            return dt;
        }

        public static void GetRouteTypeddl(ref DropDownList ddl, string Caption)
        {
            // A non-empty Caption is inserted first with value 0. When exactly one real option
            // follows it, that option is preselected. Example: caption 'Select' plus one route
            // type gives two items, so index 1 is selected.
            DataTable dt = GetRouteTypeDt();
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.RouteTypeName] = Caption;
                dr[CS.RouteTypeId] = 0;
                dt.Rows.InsertAt(dr, 0);
            }


            ddl.DataSource = dt;
            ddl.DataValueField = CS.RouteTypeId;
            ddl.DataTextField = CS.RouteTypeName;
            ddl.DataBind();

            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        //SMSStatus

        public static DataTable GetSMSStatusDt()
        {
            // Same Id/Name layout as GetRouteTypeDt, built from eSMSStatus.
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.SMSStatusId, typeof(int));
            dt.Columns.Add(CS.SMSStatusName, typeof(string));

            foreach (int i in Enum.GetValues(typeof(eSMSStatus)))
            {
                dt.Rows.Add(Convert.ToInt32(i), ((eSMSStatus)i).ToString());
            }

            return dt;
        }

        public static void GetSMSStatusddl(ref DropDownList ddl, string Caption)
        {
            // Same caption and single-option preselection rule as GetRouteTypeddl.
            DataTable dt = GetSMSStatusDt();
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.SMSStatusName] = Caption;
                dr[CS.SMSStatusId] = 0;
                dt.Rows.InsertAt(dr, 0);
            }

            ddl.DataSource = dt;
            ddl.DataValueField = CS.SMSStatusId;
            ddl.DataTextField = CS.SMSStatusName;
            ddl.DataBind();

            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        //SMSSource

        public static DataTable GetSMSSourceDt()
        {
            // Same Id/Name layout as GetRouteTypeDt, built from eSMSSource.
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.SMSSourceId, typeof(int));
            dt.Columns.Add(CS.SMSSourceName, typeof(string));

            foreach (int i in Enum.GetValues(typeof(eSMSSource)))
                dt.Rows.Add(Convert.ToInt32(i), ((eSMSSource)i).ToString());


            return dt;
        }

        public static void GetSMSSourceddl(ref DropDownList ddl, string Caption)
        {
            // Same caption and single-option preselection rule as GetRouteTypeddl.
            DataTable dt = GetSMSSourceDt();
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.SMSSourceName] = Caption;
                dr[CS.SMSSourceId] = 0;
                dt.Rows.InsertAt(dr, 0);
            }


            ddl.DataSource = dt;
            ddl.DataValueField = CS.SMSSourceId;
            ddl.DataTextField = CS.SMSSourceName;
            ddl.DataBind();

            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        //SMSProvider

        public static DataTable GetSMSProviderDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSProvider);
        }

        public static void GetSMSProviderddl(ref DropDownList ddl, Query objQuery, string Caption)
        {

            // The caption row is added to the query result, so the result must have
            // CS.SMSProviderId and CS.SMSProviderName columns.
            DataTable dt = GetSMSProviderDt(objQuery);

            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.SMSProviderId] = 0;
                dr[CS.SMSProviderName] = Caption;

                dt.Rows.InsertAt(dr, 0);
            }

            ddl.DataSource = dt;
            ddl.DataValueField = CS.SMSProviderId;
            ddl.DataTextField = CS.SMSProviderName;
            ddl.DataBind();

            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        //SMSPurchas
        public static DataTable GetSMSPurchaseDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSPurchas);
        }

        //SMSSenderName

        public static DataTable GetSMSSenderNameDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSSenderName);
        }

        public static void GetSMSSenderNameddl(ref DropDownList ddl, Query objQuery, string Caption)
        {

            DataTable dt = GetSMSSenderNameDt(objQuery);
            // A sender name can appear once per provider, so only distinct names are kept. The
            // name serves as both value and text, and the caption row sets only that column.
            dt = dt.DefaultView.ToTable(true, CS.SenderIdName);

            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.SenderIdName] = Caption;

                dt.Rows.InsertAt(dr, 0);
            }

            ddl.DataSource = dt;
            ddl.DataValueField = CS.SenderIdName;
            ddl.DataTextField = CS.SenderIdName;
            ddl.DataBind();

            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        //SMSSubscription

        public static DataTable GetSMSSubscriptionDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSSubscription);
        }

        //SMSMemberGroup

        public static DataTable GetSMSMemberGroupDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSMemberGroup);
        }

        public static void GetSMSMemberGroupddl(ref DropDownList ddl, Query objQuery, string Caption)
        {

            // Unlike the other lists, nothing is preselected when a single group follows the
            // caption.
            DataTable dt = GetSMSMemberGroupDt(objQuery);

            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.SMSMemberGroupId] = 0;
                dr[CS.SMSMemberGroupName] = Caption;

                dt.Rows.InsertAt(dr, 0);
            }

            ddl.DataSource = dt;
            ddl.DataValueField = CS.SMSMemberGroupId;
            ddl.DataTextField = CS.SMSMemberGroupName;
            ddl.DataBind();
        }

        //SMSMember
        public static DataTable GetSMSMemberDt(Query objQuery)
        {

            return DX.Select(objQuery, eSP.qry_SMSMember);
        }

        //SMSGroupDetail
        public static DataTable GetSMSGroupDetailMasterDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSGroupDetailMaster);
        }

        //SMSGroupDetail
        public static DataTable GetSMSGroupDetailDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSGroupDetail);
        }


        //SMSTemplate

        public static DataTable GetSMSTemplateDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSTemplate);
        }

        public static DataTable GetSMSLogDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSLog);
        }
        public static DataTable GetSMSLogCompactDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSLogCompact);
        }
        public static DataTable GetSMSAutoLogCompactDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSAutoLogCompact);
        }

        public static DataTable GetSMSAutoLogDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSAutoLog);
        }

        public static void GetSMSTemplateddl(ref DropDownList ddl, Query objQuery, string Caption, string DataValueField)
        {

            // An empty DataValueField falls back to CS.SMSTemplateId. The caption's 0 is written
            // to the same column that the list uses for values.
            DataTable dt = GetSMSTemplateDt(objQuery);

            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[DataValueField.zIsNullOrEmpty() ? CS.SMSTemplateId : DataValueField] = 0;
                dr[CS.TemplateName] = Caption;

                dt.Rows.InsertAt(dr, 0);
            }

            ddl.DataSource = dt;
            ddl.DataValueField = DataValueField.zIsNullOrEmpty() ? CS.SMSTemplateId : DataValueField;
            ddl.DataTextField = CS.TemplateName;
            ddl.DataBind();

            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        //SMSDeliveryResponse
        public static DataTable GetSMSResponseDt(SMSDeliveryResponse objSMSDeliveryResponse)
        {
            // The response object itself is the filter passed to DX.Select.
            return DX.Select(objSMSDeliveryResponse);
        }

        public static void GetSMSResponseddl(ref DropDownList ddl, SMSDeliveryResponse objSMSDeliveryResponse, string Caption)
        {

            DataTable dt = GetSMSResponseDt(objSMSDeliveryResponse);
            // Keeps distinct response names, which serve as both value and text.
            dt = dt.DefaultView.ToTable(true, CS.DeliveryResponseName);


            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.DeliveryResponseName] = Caption;

                dt.Rows.InsertAt(dr, 0);
            }

            ddl.DataSource = dt;
            ddl.DataValueField = CS.DeliveryResponseName;
            ddl.DataTextField = CS.DeliveryResponseName;
            ddl.DataBind();

            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        //SMSSubscriptionLog

        public static DataTable GetSMSSubscriptionLogDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSSubscriptionLog);
        }

        //SMSClientEvent

        public static void GetSMSEventddl(ref DropDownList ddl, Query objQuery, string Caption)
        {

            // The caption row is added before the distinct projection. ToTable keeps the first
            // occurrence of each name, so the caption stays first and an event of the same name
            // merges into it.
            DataTable dt = GetSMSClientEventDt(objQuery);

            if (!Caption.zIsNullOrEmpty())
            {
                DataRow dr = dt.NewRow();
                dr[CS.SMSEventName] = Caption;

                dt.Rows.InsertAt(dr, 0);
            }

            ddl.DataSource = new DataView(dt).ToTable(true, CS.SMSEventName);
            ddl.DataValueField = CS.SMSEventName;
            ddl.DataTextField = CS.SMSEventName;
            ddl.DataBind();
        }

        public static DataTable GetSMSClientEventDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSClientEvent);
        }

        //SMSFiles
        public static DataTable GetSMSFilesDt(Query objQuery)
        {
            return DX.Select(objQuery, eSP.qry_SMSFiles);
        }
        #endregion
        #region Pagination

        //Load Display Per Page
        public static void LoadDisplayPerPage(ref DropDownList ddlRecordPerPage, bool SetAllOption = true, bool IsSelectAll = false)
        {
            // Offers 25, 50, 100, 200 and, with SetAllOption, 0 labelled All. GetPageIndex treats
            // 0 as no paging.
            DataTable dt = new DataTable();
            dt.Columns.Add("RecordPerPage", typeof(int));
            dt.Columns.Add("RecordPerPageName", typeof(string));
            dt.Rows.Add("25", "25");
            dt.Rows.Add("50", "50");
            dt.Rows.Add("100", "100");
            dt.Rows.Add("200", "200");
            if (SetAllOption)
            {
                dt.Rows.Add("0", "All");
            }

            ddlRecordPerPage.DataSource = dt;
            ddlRecordPerPage.DataValueField = "RecordPerPage";
            ddlRecordPerPage.DataTextField = "RecordPerPageName";
            ddlRecordPerPage.DataBind();
            // When the request has no RecordPerPage cookie, the response sets it to 50.
            if (HttpContext.Current.Request.Cookies[CS.RecordPerPage] == null)
                HttpContext.Current.Response.Cookies[CS.RecordPerPage].Value = "50";

            try
            {
                // IsSelectAll selects 0, otherwise the cookie value is selected. A value missing
                // from the list, such as 0 without the All option, makes the setter throw, and
                // that error is ignored.
                ddlRecordPerPage.SelectedValue = IsSelectAll ? "0" : HttpContext.Current.Request.Cookies[CS.RecordPerPage].Value.ToString();
            }
            catch
            {
                // ignored
            }
        }

        //Get page index on bases of ePageIndex
        public static void GetPageIndex(ePageIndex ePageIndex, int RecordPerPage, ref int PageIndex, ref Query objQuery, ref TextBox txtCurrent, ref Label lblTotalRecord)
        {
            // Paging applies only with a non-zero page size and a request other than AllPage.
            // Otherwise PageIndex becomes 1 and objQuery keeps its previous window.
            if (RecordPerPage != 0 && ePageIndex != BOL.ePageIndex.AllPage)
            {
                try
                {
                    // The last page is the record count read from lblTotalRecord, divided by the
                    // page size and rounded up, with a minimum of 1. Example: 101 records at 25
                    // per page gives ceil(4.04) = 5. Non-numeric label text throws, and the catch
                    // keeps the current PageIndex.
                    int lastPageIndex = (int)Math.Ceiling(lblTotalRecord.zToInt().Value / ((RecordPerPage) * 1.0));
                    if (lastPageIndex == 0)
                        lastPageIndex = 1;

                    // Last jumps to the final page. Next and Prev move one step within 1..last.
                    // Custom takes the typed page only when it lies within 1..last. Any other
                    // request resets to page 1, including Prev on page 1 and Custom with
                    // non-numeric text.
                    if (ePageIndex == BOL.ePageIndex.Last)
                        PageIndex = lastPageIndex;
                    else if (ePageIndex == BOL.ePageIndex.Next)
                    {
                        if (PageIndex < lastPageIndex)
                            PageIndex = PageIndex + 1;
                    }
                    else if (ePageIndex == BOL.ePageIndex.Prev && PageIndex > 1)
                        PageIndex = PageIndex - 1;
                    else if (ePageIndex == BOL.ePageIndex.Custom && txtCurrent.zIsNumber())
                    {
                        if (txtCurrent.zToInt().Value <= lastPageIndex && txtCurrent.zToInt().Value >= 1)
                            PageIndex = txtCurrent.zToInt().Value;
                    }
                    else
                        PageIndex = 1;
                }
                catch
                {
                }

                // The window is 1-based and inclusive. Example: page 3 at 50 per page gives
                // FromRow 101 and ToRow 150.
                objQuery.FromRow = ((PageIndex - 1) * RecordPerPage) + 1;
                objQuery.ToRow = (PageIndex * RecordPerPage);
            }
            else
            {
                PageIndex = 1;
            }
        }

        //Page change for Zoho Like 


        public static void GetPageIndexZoho(ePageIndex ePageIndex, int RecordPerPage, ref int PageIndex, ref TextBox txtGotoPageNo)
        {
            // Follows the same navigation rules as GetPageIndex, but the last page is fixed at
            // 50000 and no row window is set. The no-paging case sets PageIndex to 0, not 1.
            if (RecordPerPage != 0 && ePageIndex != BOL.ePageIndex.AllPage)
            {
                try
                {
                    int lastPageIndex = 50000;
                    if (lastPageIndex == 0)
                        lastPageIndex = 1;

                    if (ePageIndex == BOL.ePageIndex.Last)
                        PageIndex = lastPageIndex;
                    else if (ePageIndex == BOL.ePageIndex.Next)
                    {
                        if (PageIndex < lastPageIndex)
                            PageIndex = PageIndex + 1;
                    }
                    else if (ePageIndex == BOL.ePageIndex.Prev && PageIndex > 1)
                        PageIndex = PageIndex - 1;
                    else if (ePageIndex == BOL.ePageIndex.Custom && txtGotoPageNo.zIsNumber())
                    {
                        if (txtGotoPageNo.zToInt().Value <= lastPageIndex && txtGotoPageNo.zToInt().Value >= 1)
                            PageIndex = txtGotoPageNo.zToInt().Value;
                    }
                    else
                        PageIndex = 1;
                }
                catch
                {
                }


            }
            else
            {
                PageIndex = 0;
            }
        }

        public static string PageRecordString(int TotalRecord, int TotalDisplay, LinkButton lnkFirst, LinkButton lnkPrev, TextBox txtGotoPageNo, LinkButton lnkNext, LinkButton lnkLast)
        {

            // Page count is records divided by page size, rounded up, or 1 when the page size is
            // 0. Example: 120 records at 50 per page gives 3.
            int PageCount = (int)(TotalDisplay == 0 ? 1 : Math.Ceiling((float)TotalRecord / (float)TotalDisplay));

            // All navigation controls share one state: enabled only when there is more than one
            // page.
            lnkNext.Enabled = lnkLast.Enabled = PageCount > 1 ? true : false;
            txtGotoPageNo.Enabled = lnkNext.Enabled;
            lnkPrev.Enabled = txtGotoPageNo.Enabled;
            lnkFirst.Enabled = txtGotoPageNo.Enabled;

            // Shows the total records and the page count in bold, or 'No Record' when the total is
            // 0 or less.
            if (TotalRecord > 0)
                return "<b>" + TotalRecord.ToString() + "</b> / <b>" + PageCount.ToString() + "</b>";
            else
                return "No Record";

        }

     
        #endregion
        #region Control Message

        public static string ZMessage(string Message, eMsgType MsgType)
        {
            // Error messages get 'danger' styling and every other type gets 'success'. Message is
            // inserted into the div as raw HTML.
            string Output = string.Empty;
            string Class = "success";
            if (MsgType == eMsgType.Error)
                Class = "danger";

            Output = Output + "<div class='alert alert-" + Class + "'>";
            Output = Output + "    <button type='button' class='close' data-dismiss='alert' aria-hidden='true'>×</button>";
            Output = Output + Message;
            Output = Output + "    </div>";

            return Output;
        }

        public static void ZMessage(eMsgType MsgType, string Title, string Message)
        {
            // Passes 3000 as DisplaySecond.
            ZMessage(MsgType, Title, Message, 3000);
        }

        public static void ZMessage(eMsgType MsgType, string Title, string Message, int DisplaySecond)
        {
            // Outside a web request the call does nothing.
            if (HttpContext.Current != null)
            {
                // A DisplaySecond of 0 is replaced by 100000000 before it reaches AlertMsg.
                if (DisplaySecond == 0)
                    DisplaySecond = 100000000;

                // Success and any type not listed below keep the success class.
                string Class = "with-icon check-circle success";
                if (MsgType == eMsgType.Error)
                    Class = "with-icon times-circle danger";
                else if (MsgType == eMsgType.Info)
                    Class = "with-icon question-circle primary";
                else if (MsgType == eMsgType.Warning)
                    Class = "with-icon exclamation-circle warning";

                // Converts every line-break form to </br> and single quotes to spaces. An empty
                // Title falls back to the type name, and both strings are JavaScript-encoded in
                // the script call.
                Message = Message.Replace("\r\n", "</br>").Replace("\n", "</br>").Replace("\r", "</br>").Replace("'", " ");
                Title = string.IsNullOrEmpty(Title) ? MsgType.ToString() : Title;

                Page objPage = HttpContext.Current.Handler as Page;
                // Uses the key 'OpenWindow', the same key as OpenCustomeReport. ScriptManager
                // emits only one startup script per type and key in a request.
                ScriptManager.RegisterStartupScript(objPage, typeof(Page), "OpenWindow", "AlertMsg('" + HttpUtility.JavaScriptStringEncode(Title) + "'," + DisplaySecond.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(Message) + "','" + Class + "');", true);
            }
        }

        public static void ZMessage(eMsgType MsgType, string Title, string Message, bool IsRedirecting)
        {
            if (HttpContext.Current != null)
            {
                // A redirecting caller cannot show the message on this page, so it is saved in
                // Session under 'ZMessage'. The parameterless ZMessage shows it on a later
                // request; otherwise the message is displayed now.
                if (IsRedirecting)
                {
                    int DisplaySecond = 10000;

                    string Class = "with-icon check-circle success";
                    if (MsgType == eMsgType.Error)
                        Class = "with-icon times-circle danger";
                    else if (MsgType == eMsgType.Info)
                        Class = "with-icon question-circle primary";
                    else if (MsgType == eMsgType.Warning)
                        Class = "with-icon exclamation-circle warning";

                    // Only '\n' is converted here; the stored text goes through the display
                    // overload again when it is shown.
                    Message = Message.Replace("\n", "</br>").Replace("'", " ");
                    Title = string.IsNullOrEmpty(Title) ? MsgType.ToString() : Title;

                    HttpContext.Current.Session["ZMessage"] = new ZMessage { MsgType = MsgType, Title = Title, Message = Message, DisplaySecond = DisplaySecond, Class = Class };
                }
                else
                {
                    ZMessage(MsgType, Title, Message);
                }
            }
        }

        public static void ZMessage()
        {
            // Shows and clears a message held in Session by the redirecting overload. The stored
            // DisplaySecond and Class are not used, because the three-argument overload applies
            // 3000 and recomputes the class. Errors such as a missing session are swallowed.
            try
            {
                if (HttpContext.Current.Session["ZMessage"] != null)
                {
                    ZMessage objZMessage = (ZMessage)HttpContext.Current.Session["ZMessage"];
                    ZMessage(objZMessage.MsgType, objZMessage.Title, objZMessage.Message);
                    HttpContext.Current.Session["ZMessage"] = null;
                }
            }
            catch
            {
            }

        }



        #endregion

        #endregion



    }
}
