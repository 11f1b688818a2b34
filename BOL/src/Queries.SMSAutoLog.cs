/*
 * Holds the SQL for the SMS send log. Two of the queries list log rows in full or compact form,
 * and the third counts rows by status and delivery response. Each listing query is prefixed with
 * GetINQuery("SMSAutoLogIdIn"), whose text comes before the body that reads #SMSAutoLogIdIn. The
 * listing queries work in two stages. They first filter and group the matching rows into the temp
 * table #SM, numbering them newest first. They then return one page from #SM, together with the
 * total row count and the total deduction.
 */
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        /// <summary>
        /// Returns the full listing, joined to client, provider, delivery response and event, with
        /// the status, response, source and route codes turned into text.
        /// </summary>
        public static string qry_SMSAutoLog()
        {
            // When @FromRow and @ToRow are both NULL, every RowIndex is 0 and the page filter lets
            // all rows through. Otherwise the rows are numbered by SMSSendTime descending, so
            // @FromRow 11 and @ToRow 20 return the 11th to 20th newest. TotalRecord and
            // TotalDeduction are taken over all of #SM, not just the page, which lets a pager show
            // the grand totals. A code with no matching WHEN gives a NULL label; source 9, for
            // example, has no Source text. SMSEventName comes from the joined event, or is
            // 'BirthdayWish' when the source is 9. The INNER JOINs drop log rows that have no
            // matching client or provider. @FromDate and @ToDate are inclusive bounds on
            // SMSSendTime.
            return GetINQuery("SMSAutoLogIdIn") +
            @"
--qry_SMSAutoLog
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
	Else ROW_NUMBER() OVER (ORDER BY SMSAutoLog.SMSSendTime DESC) END as RowIndex,

	SMSAutoLog.SMSAutoLogId,
	SMSAutoLog.SMSText,
	SMSAutoLog.MobileNo,
	SMSAutoLog.eSMSStatus,
	SMSAutoLog.eSMSResponse,
	SMSAutoLog.InsertDate,
	SMSAutoLog.SMSSendTime,
	SMSAutoLog.eSMSSource,
	SMSAutoLog.SMSDeduction,
	SMSAutoLog.SenderName,
	SMSAutoLog.eRouteType,
	SMSAutoLog.MessageId,
	SMSAutoLog.IsUnicode,
	SMSAutoLog.SMSTemplateId,
	
	Case When SMSAutoLog.eSMSStatus = 1 Then 'Null'
		 When SMSAutoLog.eSMSStatus = 2 Then 'PendingSubmission'
		 When SMSAutoLog.eSMSStatus = 3 Then 'Submitted'
		 When SMSAutoLog.eSMSStatus = 4 Then 'InProgress'
		 When SMSAutoLog.eSMSStatus = 5 Then 'Completed'
		 When SMSAutoLog.eSMSStatus = 6 Then 'Responded' END Status,
		 
	Case When SMSAutoLog.eSMSResponse = 1 Then 'Null'
		 When SMSAutoLog.eSMSResponse = 2 Then 'Pending'
		 When SMSAutoLog.eSMSResponse = 3 Then 'Succeeded'
		 When SMSAutoLog.eSMSResponse = 4 Then 'Fail' END Response,
		 
	Case When SMSAutoLog.eSMSSource = 1 Then 'Null'
		 When SMSAutoLog.eSMSSource = 2 Then 'HttpRequest'
		 When SMSAutoLog.eSMSSource = 3 Then 'ServiceCallSingle'
		 When SMSAutoLog.eSMSSource = 4 Then 'ServiceCallMulti'
		 When SMSAutoLog.eSMSSource = 5 Then 'WebSite'
		 When SMSAutoLog.eSMSSource = 6 Then 'SMSApplication' END Source,
		 
	Case When SMSAutoLog.eRouteType = 1 Then 'Transactional'
		 When SMSAutoLog.eRouteType = 2 Then 'Promotional' END Route,
	
	Client.ClientId,
	Client.ClientName,
	
	SMSProvider.SMSProviderId,
	SMSProvider.SMSProviderName,

    SMSClientEvent.SMSCLientEventId,
    Case When SMSClientEvent.SMSCLientEventId Is Not Null Then SMSClientEvent.SMSEventName
         When eSMSSource = 9 Then 'BirthdayWish' End SMSEventName,
	SMSClientEvent.SMSDate,

	SMSDeliveryResponse.SMSDeliveryResponseId,
	SMSDeliveryResponse.DeliveryResponseName

INTO #SM
From SMSAutoLog
	INNER JOIN Client ON Client.ClientId = SMSAutoLog.ClientId
	INNER JOIN SMSProvider ON SMSProvider.SMSProviderId = SMSAutoLog.SMSProviderId
	LEFT JOIN SMSDeliveryResponse ON SMSDeliveryResponse.SMSDeliveryResponseId = SMSAutoLog.DeliveryResponseId 
	LEFT JOIN SMSClientEvent ON SMSClientEvent.SMSClientEventId = SMSAutoLog.EventId

Where
		(@SMSAutoLogId		IS NULL OR SMSAutoLog.SMSAutoLogId	= @SMSAutoLogId)
	AND	(@eSMSStatus		IS NULL OR SMSAutoLog.eSMSStatus	= @eSMSStatus)
	AND	(@eSMSResponse		IS NULL OR SMSAutoLog.eSMSResponse	= @eSMSResponse)
    AND (@eSMSSource		IS NULL OR SMSAutoLog.eSMSSource	= @eSMSSource)
    AND (@eRouteType		IS NULL OR SMSAutoLog.eRouteType	= @eRouteType)
	AND (@SenderIdName      IS NULL OR SMSAutoLog.SenderName LIKE '%' + @SenderIdName + '%')

    AND (@IsUnicode			IS NULL OR SMSAutoLog.IsUnicode		        = @IsUnicode)
    AND (@SMSClientEventId	IS NULL OR SMSClientEvent.SMSClientEventId	= @SMSClientEventId)
    AND (@SMSEventName		IS NULL OR SMSClientEvent.SMSEventName		= @SMSEventName)
    
    AND (@ClientId				IS NULL OR Client.ClientId	= @ClientId)
    AND (@SMSProviderId			IS NULL OR SMSProvider.SMSProviderId	= @SMSProviderId)
    AND (@SMSDeliveryResponseId	IS NULL OR SMSDeliveryResponse.SMSDeliveryResponseId	= @SMSDeliveryResponseId)
    AND (@DeliveryResponseName  IS NULL OR SMSDeliveryResponse.DeliveryResponseName	= @DeliveryResponseName)
    AND	(@SMSAutoLogIdIn        IS NULL OR SMSAutoLog.SMSAutoLogId   IN(SELECT #SMSAutoLogIdIn.Id FROM #SMSAutoLogIdIn))

    AND	(@MasterSearch		    IS NULL OR SMSAutoLog.SMSText					LIKE '%' + @MasterSearch +'%'
										OR SMSAutoLog.MobileNo						LIKE '%' + @MasterSearch +'%'
										OR SMSAutoLog.SenderName					LIKE '%' + @MasterSearch +'%'
										OR SMSAutoLog.Response						LIKE '%' + @MasterSearch +'%'
										OR Client.ClientName						LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.SMSProviderName				LIKE '%' + @MasterSearch +'%'
                                        OR SMSDeliveryResponse.DeliveryResponseName		LIKE '%' + @MasterSearch +'%')

    AND (@FromDate		        IS NULL OR SMSAutoLog.SMSSendTime   >= @FromDate)
    AND (@ToDate		        IS NULL OR SMSAutoLog.SMSSendTime   <= @ToDate)

Group By 
SMSAutoLog.SMSAutoLogId,
	SMSAutoLog.SMSText,
	SMSAutoLog.MobileNo,
	SMSAutoLog.eSMSStatus,
	SMSAutoLog.eSMSResponse,
	SMSAutoLog.InsertDate,
	SMSAutoLog.SMSSendTime,
	SMSAutoLog.eSMSSource,
	SMSAutoLog.SMSDeduction,
	SMSAutoLog.SenderName,
	SMSAutoLog.eRouteType,
	SMSAutoLog.MessageId,
	SMSAutoLog.IsUnicode,
	SMSAutoLog.SMSTemplateId,
	
    Client.ClientId,
	Client.ClientName,
	
	SMSProvider.SMSProviderId,
	SMSProvider.SMSProviderName,

    SMSClientEvent.SMSCLientEventId,
	SMSClientEvent.SMSEventName,
	SMSClientEvent.SMSDate,

	SMSDeliveryResponse.SMSDeliveryResponseId,
	SMSDeliveryResponse.DeliveryResponseName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord,
	(Select Sum(#SM.SMSDeduction) From #SM) TotalDeduction
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY SMSAutoLog.SMSSendTime DESC
";
        }

        public static string qry_SMSAutoLogCompact()
        {
            // Mobile_SendrId and Client_Response join two fields with '<br/>' so they show on two
            // lines. With string + NULL, Client_Response is NULL for rows that have no delivery
            // response, and Mobile_SendrId is NULL when SenderName is NULL. DeliveryResponseName
            // and eSMSSource appear in the GROUP BY because the computed columns read them.
            return GetINQuery("SMSAutoLogIdIn") +
            @"
--qry_SMSAutoLogCompact
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY SMSAutoLog.SMSSendTime DESC) END as RowIndex,

	SMSAutoLog.SMSAutoLogId,
	SMSAutoLog.SMSText,
	SMSAutoLog.SenderName,
	SMSAutoLog.SMSTemplateId,
    SMSAutoLog.eSMSSource,

	Client.ClientName,
	Client.ClientId,
	SMSAutoLog.MobileNo,
	SMSAutoLog.SMSSendTime,
	SMSAutoLog.SMSDeduction,
    SMSClientEvent.SMSCLientEventId,
    Case When SMSClientEvent.SMSCLientEventId Is Not Null Then SMSClientEvent.SMSEventName
         When SMSAutoLog.eSMSSource = 9 Then 'BirthdayWish' End SMSEventName,
	SMSAutoLog.MobileNo + '<br/>' + SMSAutoLog.SenderName Mobile_SendrId,
    Client.ClientName + '<br/>' + SMSDeliveryResponse.DeliveryResponseName Client_Response

INTO #SM
From SMSAutoLog
	INNER JOIN Client ON Client.ClientId = SMSAutoLog.ClientId
	LEFT JOIN SMSClientEvent ON SMSClientEvent.SMSClientEventId = SMSAutoLog.EventId
	LEFT JOIN SMSDeliveryResponse ON SMSDeliveryResponse.SMSDeliveryResponseId = SMSAutoLog.DeliveryResponseId 
	
Where
		(@SMSAutoLogId		IS NULL OR SMSAutoLog.SMSAutoLogId		= @SMSAutoLogId)
	AND	(@eSMSStatus		IS NULL OR SMSAutoLog.eSMSStatus	= @eSMSStatus)
	AND	(@eSMSResponse		IS NULL OR SMSAutoLog.eSMSResponse	= @eSMSResponse)
    AND (@eSMSSource		IS NULL OR SMSAutoLog.eSMSSource	= @eSMSSource)
    AND (@eRouteType		IS NULL OR SMSAutoLog.eRouteType	= @eRouteType)
	AND (@SenderIdName      IS NULL OR SMSAutoLog.SenderName LIKE '%' + @SenderIdName + '%')

    AND (@IsUnicode			IS NULL OR SMSAutoLog.IsUnicode		= @IsUnicode)
    AND (@SMSClientEventId	IS NULL OR SMSClientEvent.SMSClientEventId		= @SMSClientEventId)
    AND (@SMSEventName		IS NULL OR SMSClientEvent.SMSEventName		= @SMSEventName)
    
    AND (@ClientId				IS NULL OR Client.ClientId	= @ClientId)
    AND	(@SMSAutoLogIdIn        IS NULL OR SMSAutoLog.SMSAutoLogId   IN(SELECT #SMSAutoLogIdIn.Id FROM #SMSAutoLogIdIn))
    AND (@SMSProviderId			IS NULL OR SMSAutoLog.SMSProviderId	= @SMSProviderId)
    AND (@SMSDeliveryResponseId	IS NULL OR SMSDeliveryResponse.SMSDeliveryResponseId	= @SMSDeliveryResponseId)
    AND (@DeliveryResponseName  IS NULL OR SMSDeliveryResponse.DeliveryResponseName	= @DeliveryResponseName)

    AND	(@MasterSearch		    IS NULL OR SMSAutoLog.SMSText       LIKE '%' + @MasterSearch +'%'
										OR SMSAutoLog.MobileNo		LIKE '%' + @MasterSearch +'%'
										OR SMSAutoLog.SenderName	LIKE '%' + @MasterSearch +'%'
										OR SMSAutoLog.Response		LIKE '%' + @MasterSearch +'%'
										OR Client.ClientName		LIKE '%' + @MasterSearch +'%')

    AND (@FromDate		        IS NULL OR SMSAutoLog.SMSSendTime   >= @FromDate)
    AND (@ToDate		        IS NULL OR SMSAutoLog.SMSSendTime   <= @ToDate)

Group By 
    SMSAutoLog.SMSAutoLogId,
	SMSAutoLog.SMSText,
	SMSAutoLog.SenderName,
	SMSAutoLog.SMSTemplateId,
	Client.ClientName,
	Client.ClientId,
	SMSAutoLog.MobileNo,
	SMSAutoLog.SMSSendTime,
	SMSAutoLog.SMSDeduction,
    SMSClientEvent.SMSCLientEventId,
	SMSClientEvent.SMSEventName,
    SMSDeliveryResponse.DeliveryResponseName,
    SMSAutoLog.eSMSSource

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord,
	(Select Sum(#SM.SMSDeduction) From #SM) TotalDeduction
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY SMSAutoLog.SMSSendTime DESC
";
        }

        /// <summary>
        /// Returns a single count that takes no IN-list prefix and uses no temp tables.
        /// </summary>
        public static string qry_SMSAutoLogSubmittedCount()
        {
            // The plain Join counts only rows that have a delivery response, even when
            // @DeliveryResponseName is NULL. A NULL @eSMSStatus counts every status.
            return @"
Select Count(1) 
From SMSAutoLog 
    Join SMSDeliveryResponse on SMSDeliveryResponse.SMSDeliveryResponseId = SMSAutoLog.DeliveryResponseId
Where (@eSMSStatus			 IS NULL OR SMSAutoLog.eSMSStatus	= @eSMSStatus)
  AND (@DeliveryResponseName IS NULL OR SMSDeliveryResponse.DeliveryResponseName	= @DeliveryResponseName)
";
        }
    }
}
