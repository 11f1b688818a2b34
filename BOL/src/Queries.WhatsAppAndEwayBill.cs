/*
 * Holds SQL text for RFQ mail scheduling, client lookups, mail templates, cheque settings, the
 * WhatsApp message queue and E-way bill subscriptions. Each method only returns a query string;
 * the caller binds the named parameters and runs it. Most filters use the form "@X IS NULL OR
 * column = @X", so a null parameter turns that filter off. Yet every parameter the text names must
 * still be supplied, even as null. The list queries first fill a #SM temp table with a ROW_NUMBER
 * RowIndex, then select one page from it, with TotalRecord giving the count before paging.
 */
namespace BOL
{
    public partial class Queries
    {
        /// <summary>
        /// Returns one row per RFQ with vendor counts, plus a derived RFQStatus. Only RFQs with at
        /// least one vendor row still pending (response null, 0 or 3) are kept.
        /// </summary>
        public static string qry_ZohoRFQ_For_ScheduleMail()
        {
            // The CASE is first-match, so its order sets the status. With TotalItem 3 and
            // TotalAcceptedVendor 1, the first test (3 <= 1) fails and the second gives 5. With 2
            // items and 2 accepted, it gives 6. With 4 vendors, none accepted and 4 refused, it
            // gives 7, because acceptance is checked before refusal. TotalRefusedVendor and
            // RefusedResponse count the same rows (eVendorResponse = 1). The TOP 1 subquery joins
            // at most one ZohoOrganization row per RFQ, and GROUP BY RFQId keeps one row each.
            return @"
SELECT
	ZohoRFQ.RFQId,

    (SELECT COUNT(1) FROM ZohoRFQItem WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId) as TotalItem, 
	(SELECT COUNT(1) FROM ZohoRFQItemVendor INNER JOIN  ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId) as TotalVendor,
	(SELECT COUNT(1) FROM ZohoRFQItemVendor INNER JOIN  ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eAccepted = 1) as TotalAcceptedVendor,
	(SELECT COUNT(1) FROM ZohoRFQItemVendor INNER JOIN  ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.VendorRate > 0) as TotalRateedVendor,
    (SELECT COUNT(1) FROM ZohoRFQItemVendor INNER JOIN  ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eVendorResponse = 1) as TotalRefusedVendor,

    (SELECT COUNT(1) FROM ZohoRFQItemVendor 
							INNER JOIN ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId 
						WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND (ZohoRFQItemVendor.eVendorResponse IS NULL OR ZohoRFQItemVendor.eVendorResponse = 0)) as PendingResponse,

	(SELECT COUNT(1) FROM ZohoRFQItemVendor 
							INNER JOIN ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId 
						WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eVendorResponse = 1) as RefusedResponse,

	(SELECT COUNT(1) FROM ZohoRFQItemVendor 
							INNER JOIN ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId 
						WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eVendorResponse = 2) as AcceptedResponse,

	(SELECT COUNT(1) FROM ZohoRFQItemVendor 
							INNER JOIN ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId 
						WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eVendorResponse = 3) as AttemptLaterResponse

INTO #SM
From ZohoRFQ
    LEFT JOIN Client ON Client.ClientId = ZohoRFQ.ClientId
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZohoRFQ.OrganizationId)
      
WHERE
	(@RFQId	            IS NULL OR ZohoRFQ.RFQId = @RFQId)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)

AND (@FromDate          IS NULL OR ZohoRFQ.RFQDate   >= @FromDate)
AND (@ToDate		    IS NULL OR ZohoRFQ.RFQDate   <= @ToDate)

AND (@eStatus 	 IS NULL OR ZohoRFQ.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoRFQ.eStatus <> @eStatusNot)

AND ((SELECT COUNT(1) FROM ZohoRFQItemVendor
				INNER JOIN ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId 
				WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId 
				AND (ZohoRFQItemVendor.eVendorResponse IS NULL OR ZohoRFQItemVendor.eVendorResponse = 0 OR ZohoRFQItemVendor.eVendorResponse = 3)) > 0)

Group By
    ZohoRFQ.RFQId

SELECT 
	#SM.*,
    CASE WHEN #SM.TotalItem <= #SM.TotalAcceptedVendor THEN 6
	     WHEN #SM.TotalAcceptedVendor > 0 THEN 5 
		 WHEN (#SM.TotalVendor > 0 AND #SM.TotalRefusedVendor = #SM.TotalVendor) THEN 7
	     WHEN (#SM.TotalVendor > 0 AND #SM.TotalRateedVendor = #SM.TotalVendor) THEN 4
	     WHEN #SM.TotalRateedVendor > 0 THEN 3
	     WHEN #SM.TotalVendor > 0 THEN 2
		 Else 1 END As RFQStatus
FROM #SM
";
        }

        /// <summary>
        /// Lists clients joined to the given organization with the given status, for picking an
        /// authority holder.
        /// </summary>
        public static string qry_Client_For_Authority()
        {
            // Unlike the other filters, both conditions use IS NOT NULL AND. If @OrganizationId or
            // @eStatus is null, no row is returned. Under SQL Server's default null handling,
            // ClientFullName is null when Email is null, because + with a null operand yields
            // null.
            return @"
SELECT
	Client.ClientId,
	Client.ClientName,
	Client.ClientName +' ('+ Client.Email +')' AS ClientFullName

FROM Client
	INNER JOIN ZohoOrganization Org ON Org.ClientId = Client.ClientId
WHERE 
	(@OrganizationId IS NOT NULL AND Org.OrganizationId = @OrganizationId)
AND (@eStatus IS NOT NULL AND Client.eStatus = @eStatus)
";
        }

        /// <summary>
        /// Lists clients for the WhatsApp screens. Both filters are optional, and each client
        /// appears once.
        /// </summary>
        public static string qry_Client_For_WA()
        {
            // The LEFT JOIN keeps clients that have no organization, as long as @OrganizationId is
            // null. GROUP BY collapses the repeated rows of a client linked to several
            // organizations into one row.
            return @"
SELECT
	Client.ClientId,
	Client.ClientName,
	Client.ClientName +' ('+ Client.Email +')' AS ClientFullName

FROM Client
    LEFT JOIN ZohoOrganization Org ON Org.ClientId = Client.ClientId
WHERE 
	(@OrganizationId IS NULL OR Org.OrganizationId = @OrganizationId)
AND (@eStatus IS NULL OR Client.eStatus = @eStatus)
GROUP BY
    Client.ClientId,
	Client.ClientName,
    Client.Email
";
        }

        /// <summary>
        /// Returns mail templates with their organization, filtered by id, organization, purpose,
        /// status and a free-text search.
        /// </summary>
        public static string qry_MailTemplate()
        {
            // @MasterSearch matches a substring of either TemplateName or MailSubject. The GROUP
            // BY covers every selected column, so identical rows collapse to one. Results are
            // sorted by eMailTemplateFor first and then by subject, so templates for the same
            // purpose sit together.
            return @"
SELECT	
    MailTemplate.MailTemplateId,
    MailTemplate.TemplateName,
    MailTemplate.eMailTemplateFor,
    MailTemplate.MailSubject,
    MailTemplate.MailBody,
    MailTemplate.eStatus,
    MailTemplate.IsDefault,

	ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

From MailTemplate
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = MailTemplate.OrganizationId)

WHERE
	(@MailTemplateId	IS NULL OR MailTemplate.MailTemplateId = @MailTemplateId)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)
AND	(@eMailTemplateFor	IS NULL OR MailTemplate.eMailTemplateFor = @eMailTemplateFor)

AND (@eStatus 			IS NULL OR MailTemplate.eStatus = @eStatus)
AND (@eStatusNot		IS NULL OR MailTemplate.eStatus <> @eStatusNot)

AND	(@MasterSearch		IS NULL OR MailTemplate.TemplateName LIKE '%' + @MasterSearch +'%'
                                OR MailTemplate.MailSubject LIKE '%' + @MasterSearch +'%')

GROUP BY
    MailTemplate.MailTemplateId,
    MailTemplate.TemplateName,
    MailTemplate.eMailTemplateFor,
    MailTemplate.MailSubject,
    MailTemplate.MailBody,
    MailTemplate.eStatus,
    MailTemplate.IsDefault,

	ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

ORDER BY MailTemplate.eMailTemplateFor, MailTemplate.MailSubject

";
        }

        /// <summary>
        /// Returns id, bank account id and name of cheque settings for a drop-down list.
        /// </summary>
        public static string qry_ChequeSetting_ddl()
        {
            // The last condition drops settings whose ZohoBankAccountId is null or empty: ISNULL
            // turns null into '', and '' fails the != '' test. All other filters are optional.
            return @"
--qry_ChequeSetting_ddl

SELECT
	ChequeSetting.ChequeSettingId,
	ChequeSetting.ZohoBankAccountId,
	ChequeSetting.SettingName

FROM ChequeSetting
WHERE
	(@ChequeSettingId	IS NULL OR ChequeSetting.ChequeSettingId    = @ChequeSettingId)
AND	(@OrganizationId    IS NULL OR ChequeSetting.OrganizationId     = @OrganizationId)
AND	(@ClientId			IS NULL OR ChequeSetting.ClientId           = @ClientId)
AND (@eStatus 			IS NULL OR ChequeSetting.eStatus            = @eStatus)
AND (@eStatusNot 		IS NULL OR ChequeSetting.eStatus            != @eStatusNot)
AND (ISNULL(ChequeSetting.ZohoBankAccountId,'') != '')
";
        }

        /// <summary>
        /// Fetches queued WhatsApp messages that are due to be sent, in send order, one page at a
        /// time.
        /// </summary>
        public static string qry_Get_ZohoWhatsAppMsg_for_SentAPI()
        {
            // The text from GetINQuery goes before the SELECT because the filters read
            // #eWhatsAppStatusNotIn and #ClientIdIn, each matched on its Id column. RowIndex
            // orders by ScheduleTime and then InsertTime. SQL Server sorts nulls first in
            // ascending order, so unscheduled messages come before scheduled ones. Messages with a
            // ScheduleTime later than GETDATE() are left out. @MobileNo matches a substring of
            // either the number or the group id or name. Example: 25 rows match, @FromRow is 11
            // and @ToRow is 20, so rows 11 to 20 come back, each with TotalRecord 25.
            return GetINQuery("eWhatsAppStatusNotIn") + GetINQuery("ClientIdIn") + @"
SELECT CONVERT(int, ROW_NUMBER() OVER (ORDER BY ZBMsg.ScheduleTime, ZBMsg.InsertTime)) as RowIndex,
	ZBMsg.ZohoWhatsAppMsgId,
	ZBMsg.OrganizationId,
	ZBMsg.MobileNo,
    ZBMsg.WAGroupIdOrName,
	ZBMsg.NotificationText,
	ZBMsg.ModuleId,
	ZBMsg.eModule,
	ZBMsg.InsertTime,
	ZBMsg.LastUpdateTime,
	ZBMsg.eWhatsAppStatus,
	ZBMsg.SentTime,
	ZBMsg.TryCount,
    ZBMsg.eDownloadPDF,
    ZBMsg.ZPara,
	ZBMsg.ClientId,
	ZBMsg.ScheduleTime
INTO #SM
FROM ZohoWhatsAppMsg ZBMsg
WHERE
	(@ZohoWhatsAppMsgId IS NULL OR ZBMsg.ZohoWhatsAppMsgId = @ZohoWhatsAppMsgId)
AND (@OrganizationId	IS NULL OR ZBMsg.OrganizationId = @OrganizationId)
AND (@ClientId			IS NULL OR ZBMsg.ClientId = @ClientId)
AND	(@ClientIdIn        IS NULL OR ZBMsg.ClientId IN (SELECT #ClientIdIn.Id FROM #ClientIdIn))
AND (@eModule			IS NULL OR ZBMsg.eModule = @eModule)
AND (@ModuleId			IS NULL OR ZBMsg.ModuleId = @ModuleId)
AND (@eWhatsAppStatus	IS NULL OR ZBMsg.eWhatsAppStatus = @eWhatsAppStatus)
AND (@eWhatsAppStatusNot IS NULL OR ZBMsg.eWhatsAppStatus <> @eWhatsAppStatusNot)
AND	(@eWhatsAppStatusNotIn  IS NULL OR ZBMsg.eWhatsAppStatus NOT IN (SELECT #eWhatsAppStatusNotIn.Id FROM #eWhatsAppStatusNotIn))

AND	(@MobileNo		    IS NULL OR ZBMsg.MobileNo        LIKE '%' + @MobileNo +'%'
                                OR ZBMsg.WAGroupIdOrName LIKE '%' + @MobileNo +'%')

AND (@FromDate          IS NULL OR ZBMsg.InsertTime >= @FromDate)
AND (@ToDate            IS NULL OR ZBMsg.InsertTime <= @ToDate)
AND (ZBMsg.ScheduleTime IS NULL OR ZBMsg.ScheduleTime <= GETDATE())

ORDER BY ZBMsg.ScheduleTime, ZBMsg.InsertTime
SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM
WHERE 
    (@FromRow Is NULL OR RowIndex >= @FromRow)
AND (@ToRow   Is NULL OR RowIndex <= @ToRow)
";
        }

        /// <summary>
        /// Pages through the WhatsApp message log, newest first, with readable time columns and
        /// organization and client names.
        /// </summary>
        public static string qry_Get_ZohoWhatsAppMsg_for_Log()
        {
            // The date block requires at least one complete window. Each branch needs its From
            // value to be non-null and also compares against its To value. If all three From
            // values are null, or a From is given without its To, that branch matches nothing.
            // @MobileNoIn needs an exact match on either the number or the group column.
            // Org_ClientName wraps only the organization name in IsNull, so a missing client still
            // yields null. The FORMAT columns give text such as 05-03-2024 14:07:09.
            return GetINQuery("MobileNoIn") + @"
SELECT CONVERT(int, ROW_NUMBER() OVER (ORDER BY ZBMsg.InsertTime DESC)) as RowIndex,
	ZBMsg.ZohoWhatsAppMsgId,
	ZBMsg.OrganizationId,
	ZBMsg.MobileNo,
    ZBMsg.WAGroupIdOrName,
	ZBMsg.NotificationText,
	ZBMsg.ModuleId,
	ZBMsg.eModule,
	ZBMsg.eWhatsAppStatus,
    ZBMsg.TryCount,
    ZBMsg.eDownloadPDF,
    ZBMsg.ZPara,
    ZBMsg.InsertTime,
    FORMAT(ZBMsg.InsertTime,'dd-MM-yyyy HH:mm:ss') InsertTimeFormatted,
    ZBMsg.LastUpdateTime,
    FORMAT(ZBMsg.LastUpdateTime,'dd-MM-yyyy HH:mm:ss') LastUpdateTimeFormatted,
    ZBMsg.SentTime,
    FORMAT(ZBMsg.SentTime,'dd-MM-yyyy HH:mm:ss') SentTimeFormatted,
    ZBMsg.ScheduleTime,
    FORMAT(ZBMsg.ScheduleTime,'dd-MM-yyyy HH:mm:ss') ScheduleTimeFormatted,
    ZOrg.OrganizationName,
    Client.ClientName ClientName,
    IsNull(ZOrg.OrganizationName,'') + ' (' + Client.ClientName + ')' Org_ClientName
INTO #SM
FROM ZohoWhatsAppMsg ZBMsg
    LEFT JOIN ZohoOrganization ZOrg ON ZOrg.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZBMsg.OrganizationId)
    LEFT JOIN Client Client ON Client.ClientId = ZBMsg.ClientId
WHERE
	(@ZohoWhatsAppMsgId IS NULL OR ZBMsg.ZohoWhatsAppMsgId = @ZohoWhatsAppMsgId)
AND (@OrganizationId	IS NULL OR ZBMsg.OrganizationId = @OrganizationId)
AND (@ClientId			IS NULL OR ZBMsg.ClientId = @ClientId)
AND (@eModule			IS NULL OR ZBMsg.eModule = @eModule)
AND (@ModuleId			IS NULL OR ZBMsg.ModuleId = @ModuleId)
AND (@eWhatsAppStatus	IS NULL OR ZBMsg.eWhatsAppStatus = @eWhatsAppStatus)
AND (@eWhatsAppStatusNot IS NULL OR ZBMsg.eWhatsAppStatus <> @eWhatsAppStatusNot)
AND	(@MobileNo		    IS NULL OR ZBMsg.MobileNo    LIKE '%' + @MobileNo +'%'
                                OR ZBMsg.WAGroupIdOrName LIKE '%' + @MobileNo +'%')
AND	(@MobileNoIn        IS NULL OR ZBMsg.MobileNo IN (SELECT #MobileNoIn.Id FROM #MobileNoIn)
                                OR ZBMsg.WAGroupIdOrName IN (SELECT #MobileNoIn.Id FROM #MobileNoIn))

AND ((@FromDate IS NOT NULL AND ZBMsg.InsertTime >= @FromDate AND ZBMsg.InsertTime <= @ToDate)
OR (@FromSentTime IS NOT NULL AND ZBMsg.SentTime >= @FromSentTime AND ZBMsg.SentTime <= @ToSentTime)
OR (@FromScheduleTime IS NOT NULL AND ZBMsg.ScheduleTime >= @FromScheduleTime AND ZBMsg.ScheduleTime <= @ToScheduleTime))

AND	(@MasterSearch		IS NULL OR ZBMsg.NotificationText LIKE '%' + @MasterSearch +'%'
                                OR ZBMsg.MobileNo LIKE '%' + @MasterSearch +'%'
                                OR ZBMsg.WAGroupIdOrName LIKE '%' + @MasterSearch +'%')

ORDER BY ZBMsg.InsertTime DESC, ZBMsg.ScheduleTime DESC
SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE 
    (@FromRow Is NULL OR RowIndex >= @FromRow)
AND (@ToRow   Is NULL OR RowIndex <= @ToRow)
";
        }

        /// <summary>
        /// Counts pending messages (eWhatsAppStatus = 1) that are due now, filtered by one or many
        /// organizations or clients.
        /// </summary>
        public static string qry_Count_ZohoWhatsAppMsg_OrgWise()
        {
            // The two GetINQuery results supply the #OrganizationIdIn and #ClientIdIn tables used
            // by the IN filters. Messages scheduled later than GETDATE() are not counted, the same
            // due test used by the send query.
            return GetINQuery("OrganizationIdIn") + GetINQuery("ClientIdIn") + @"
SELECT COUNT(1) TotalPending FROM ZohoWhatsAppMsg
WHERE
    (ZohoWhatsAppMsg.eWhatsAppStatus = 1)
AND	(@OrganizationId	IS NULL OR ZohoWhatsAppMsg.OrganizationId = @OrganizationId)
AND	(@OrganizationIdIn  IS NULL OR ZohoWhatsAppMsg.OrganizationId IN(SELECT #OrganizationIdIn.Id FROM #OrganizationIdIn))
AND (@ClientId			IS NULL OR ZohoWhatsAppMsg.ClientId = @ClientId)
AND	(@ClientIdIn        IS NULL OR ZohoWhatsAppMsg.ClientId IN(SELECT #ClientIdIn.Id FROM #ClientIdIn))
AND (ZohoWhatsAppMsg.ScheduleTime IS NULL OR ZohoWhatsAppMsg.ScheduleTime <= GETDATE())
";
        }

        /// <summary>
        /// Returns one light row per message (id, status, try count, owner) for building log
        /// summaries, with no paging.
        /// </summary>
        public static string qry_Get_ZohoWhatsAppMsg_for_LogSummary()
        {
            // When no ZohoOrganization row matches, OrganizationId and OrganizationName fall back
            // to the client's id and name. A caller grouping by these columns therefore mixes
            // organization and client keys. The date block behaves as in the log query: at least
            // one complete window is required. Here @MobileNo and @MasterSearch search only
            // MobileNo and NotificationText, not the group column.
            return @"
SELECT
	ZBMsg.ZohoWhatsAppMsgId,
	ZBMsg.eWhatsAppStatus,
	ZBMsg.TryCount,
	
    ISNULL(ZOrg.OrganizationId,Client.ClientId) OrganizationId,
    ISNULL(ZOrg.OrganizationName,Client.ClientName) OrganizationName

FROM ZohoWhatsAppMsg ZBMsg
    LEFT JOIN ZohoOrganization ZOrg ON ZOrg.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZBMsg.OrganizationId)
    LEFT JOIN Client ON Client.ClientId = ZBMsg.ClientId
WHERE
	(@ZohoWhatsAppMsgId IS NULL OR ZBMsg.ZohoWhatsAppMsgId = @ZohoWhatsAppMsgId)
AND (@OrganizationId	IS NULL OR ZBMsg.OrganizationId = @OrganizationId)
AND (@ClientId			IS NULL OR ZBMsg.ClientId = @ClientId)
AND (@eModule			IS NULL OR ZBMsg.eModule = @eModule)
AND (@ModuleId			IS NULL OR ZBMsg.ModuleId = @ModuleId)
AND (@eWhatsAppStatus	IS NULL OR ZBMsg.eWhatsAppStatus = @eWhatsAppStatus)
AND (@eWhatsAppStatusNot IS NULL OR ZBMsg.eWhatsAppStatus <> @eWhatsAppStatusNot)
AND	(@MobileNo		    IS NULL OR ZBMsg.MobileNo    LIKE '%' + @MobileNo +'%')

AND ((@FromDate IS NOT NULL AND ZBMsg.InsertTime >= @FromDate AND ZBMsg.InsertTime <= @ToDate)
OR (@FromSentTime IS NOT NULL AND ZBMsg.SentTime >= @FromSentTime AND ZBMsg.SentTime <= @ToSentTime)
OR (@FromScheduleTime IS NOT NULL AND ZBMsg.ScheduleTime >= @FromScheduleTime AND ZBMsg.ScheduleTime <= @ToScheduleTime))

AND	(@MasterSearch		IS NULL OR ZBMsg.NotificationText LIKE '%' + @MasterSearch +'%'
                                OR ZBMsg.MobileNo LIKE '%' + @MasterSearch +'%')
";
        }

        /// <summary>
        /// Returns active clients (eStatus = 1) linked to the given organization or organizations,
        /// with their contact details.
        /// </summary>
        public static string qry_Get_Client_For_WA()
        {
            // The INNER JOIN drops clients with no organization row. There is no GROUP BY, so a
            // client linked to several matching organizations appears once per link.
            return GetINQuery("OrganizationIdIn") + @"
SELECT 
    Client.ClientId,
    Client.ClientName,
    Client.MobileNo,
    Client.Email
    	
From Client 
	INNER JOIN ZohoOrganization ZOrg ON ZOrg.ClientId = Client.ClientId
WHERE
	(@ClientId			IS NULL OR Client.ClientId  = @ClientId)
AND (@OrganizationId	IS NULL OR ZOrg.OrganizationId = @OrganizationId)
AND	(@OrganizationIdIn  IS NULL OR ZOrg.OrganizationId IN(SELECT #OrganizationIdIn.Id FROM #OrganizationIdIn))
AND (Client.eStatus		= 1)
";
        }

        /// <summary>
        /// Returns the authority rows of the given clients, limited to one fixed eAuthority value
        /// and to rows where IsAllowView is set.
        /// </summary>
        public static string qry_Get_ClientAuthority_For_WA()
        {
            // #ClientIdIn comes from the prepended GetINQuery text. The eAuthority and IsAllowView
            // conditions always apply, whatever parameters are passed.
            return GetINQuery("ClientIdIn") + @"
SELECT 
    CA.ClientAuthorityId,
    CA.ClientId,
    CA.eAuthority,
    CA.ExpiryDate
    	
From ClientAuthority CA
WHERE
	(@ClientId	 IS NULL OR CA.ClientId  = @ClientId)
AND	(@ClientIdIn IS NULL OR CA.ClientId IN(SELECT #ClientIdIn.Id FROM #ClientIdIn))
AND	(CA.eAuthority  = 301)
AND	(CA.IsAllowView  = 1)
";
        }

        /// <summary>
        /// Returns each distinct ClientId that has pending messages due now or soon.
        /// </summary>
        public static string qry_Pending_WhatsAppMsg_Client()
        {
            // This due test looks ahead: it adds 3 minutes to GETDATE(), while the send and count
            // queries use GETDATE() itself. A message scheduled 2 minutes from now counts here but
            // is not yet fetched for sending. A null ClientId forms its own group.
            return @"
SELECT ZohoWhatsAppMsg.ClientId
FROM ZohoWhatsAppMsg
WHERE
    (ZohoWhatsAppMsg.eWhatsAppStatus = 1)
AND (ZohoWhatsAppMsg.ScheduleTime IS NULL OR ZohoWhatsAppMsg.ScheduleTime <= DATEADD(minute,3,GETDATE()))
GROUP BY ZohoWhatsAppMsg.ClientId
";
        }

        public static string qry_EwayBillSubscription_Running()
        {
            // Both date bounds are inclusive. Every matching row is returned, so a caller wanting
            // one subscription takes the first row. Null balances come back as 0. If @TodayTime is
            // null, the date check is skipped entirely.
            return @"
SELECT
    --TOP 1
    EwayBillSubscription.EwayBillSubscriptionId,
	EwayBillSubscription.OrganizationId,
	EwayBillSubscription.StartDate,
	EwayBillSubscription.EndDate,
	ISNULL(EwayBillSubscription.AssignBalance,0) AS AssignBalance,
    ISNULL(EwayBillSubscription.UsedBalance,0) AS UsedBalance

FROM EwayBillSubscription 
WHERE 
    EwayBillSubscription.eStatus = 1
AND (@OrganizationId 	IS NULL OR EwayBillSubscription.OrganizationId	    = @OrganizationId)
AND (@TodayTime         IS NULL OR (EwayBillSubscription.StartDate <= @TodayTime AND EwayBillSubscription.EndDate >= @TodayTime))
ORDER BY EwayBillSubscription.StartDate DESC
";
        }

        /// <summary>
        /// Adds a deduction to one subscription's used balance.
        /// </summary>
        public static string qry_Custom_Update_EwayBillSubscription_Balance()
        {
            // ISNULL treats a missing balance as 0, so null plus 1 becomes 1, and 10 plus 2
            // becomes 12. The statement does not compare the result with AssignBalance, so any
            // limit must be enforced by the caller before running it.
            return @"
UPDATE EwayBillSubscription
SET
    UsedBalance = ISNULL(UsedBalance,0) + @PrintEwayBillDeduction
WHERE
    EwayBillSubscriptionId = @EwayBillSubscriptionId
";
        }

        /// <summary>
        /// Pages through E-way bill subscriptions with organization names and remaining balance.
        /// </summary>
        public static string qry_EwayBillSubscription()
        {
            // When @FromRow and @ToRow are both null, every RowIndex is 0 and the paging filter
            // passes all rows. Otherwise rows are numbered by status, organization name, and
            // StartDate descending. ReamingBalance is assigned minus used, with nulls taken as 0:
            // 100 assigned and 35 used gives 65. FULLOrganizationName appends " - " and the id
            // only when the id is non-empty. The INNER JOIN drops subscriptions with no
            // ZohoOrganization row. Client is joined only to serve the @ClientId filter.
            return @"
SELECT 
    CASE WHEN (@FromRow IS NULL AND @ToRow IS NULL)	THEN 0 ELSE ROW_NUMBER() OVER (ORDER BY EwayBillSubscription.eStatus, ZohoOrganization.OrganizationName,  EwayBillSubscription.StartDate DESC) END as RowIndex,

	EwayBillSubscription.EwayBillSubscriptionId,
	EwayBillSubscription.StartDate,
	EwayBillSubscription.EndDate,
    ISNULL(EwayBillSubscription.AssignBalance,0) AS AssignBalance,
    ISNULL(EwayBillSubscription.UsedBalance,0) AS UsedBalance,
    ISNULL(EwayBillSubscription.AssignBalance,0) - ISNULL(EwayBillSubscription.UsedBalance,0) AS ReamingBalance,
    EwayBillSubscription.TotalAmount,
    EwayBillSubscription.Remarks,
    EwayBillSubscription.LastUpdateTime,
    EwayBillSubscription.LastUpdateUserId,
    EwayBillSubscription.InsertTime,
    EwayBillSubscription.InsertUserId,
    EwayBillSubscription.eStatus,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName,
	ZohoOrganization.OrganizationName + CASE WHEN  ISNULL(ZohoOrganization.OrganizationId,'') != '' THEN ' - ' +   ZohoOrganization.OrganizationId ELSE '' END FULLOrganizationName

INTO #SM
FROM EwayBillSubscription
	INNER JOIN ZohoOrganization ON ZohoOrganization.OrganizationId  = EwayBillSubscription.OrganizationId
	LEFT JOIN Client            ON Client.ClientId                  = ZohoOrganization.ClientId
	
WHERE
    (@EwayBillSubscriptionId    IS NULL OR EwayBillSubscription.EwayBillSubscriptionId	    = @EwayBillSubscriptionId)
AND (@OrganizationId 	        IS NULL OR ZohoOrganization.OrganizationId	                = @OrganizationId)
AND (@ClientId	                IS NULL OR Client.ClientId	                                = @ClientId)

AND	(@MasterSearch              IS NULL OR ZohoOrganization.OrganizationName                LIKE '%' + @MasterSearch +'%'
                                        OR ZohoOrganization.OrganizationId                  LIKE '%' + @MasterSearch +'%')

AND (@eStatus 	                IS NULL OR EwayBillSubscription.eStatus	                    = @eStatus)
AND (@eStatusNot                IS NULL OR EwayBillSubscription.eStatus	                    != @eStatusNot)

GROUP BY
    EwayBillSubscription.EwayBillSubscriptionId,
	EwayBillSubscription.StartDate,
	EwayBillSubscription.EndDate,
    EwayBillSubscription.AssignBalance,
    EwayBillSubscription.UsedBalance,
    EwayBillSubscription.TotalAmount,
    EwayBillSubscription.Remarks,
    EwayBillSubscription.LastUpdateTime,
    EwayBillSubscription.LastUpdateUserId,
    EwayBillSubscription.InsertTime,
    EwayBillSubscription.InsertUserId,
    EwayBillSubscription.eStatus,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

---------------------------------------------------------------------------------------------------------------

SELECT 
	#SM.*,
	(SELECT COUNT(1) FROM #SM) TotalRecord

FROM #SM
WHERE 
    (@FromRow   IS NULL OR RowIndex >= @FromRow)
AND (@ToRow     IS NULL OR RowIndex <= @ToRow)
";
        }
    }
}
