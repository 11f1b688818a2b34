/*
 * Supplies SQL text for SMS subscriptions, their payments and logs, and SMS templates. It also
 * covers QC reports with their headers, column headers, rows, columns and paragraphs, plus
 * document numbering and the approval log. Each method returns a batch whose @ parameters the
 * caller binds, with null meaning the filter is off. The subscription, template and QC report
 * listings stage filtered, grouped rows in temp table #SM, number them only when a page bound is
 * given, and return one page with TotalRecord counted over the whole set. QC child queries climb
 * through QCHeader to QCReport, so @QCReportId and @OrganizationId filter them via the owning
 * report.
 */
namespace BOL
{
    public partial class Queries
    {
        // SMSSubscription
        public static string qry_SMSSubscription()
        {
            // Produces one row per subscription and payment-detail pair. The inner join drops
            // subscriptions without a payment detail and repeats a subscription once per payment
            // row, and TotalRecord counts those pairs. @FromDate and @ToDate bound the payment's
            // SubscriptionDate inclusively, not StartDate or EndDate. RowIndex orders by status,
            // client name and newest StartDate. With @FromRow 1 and @ToRow 10 the first ten pairs
            // come back; with both null every RowIndex is 0 and all rows are returned.
            return @"
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY SMSSubscription.eStatus, Client.ClientName, SMSSubscription.StartDate DESC) END as RowIndex,

	SMSSubscription.SMSSubscriptionId,
	SMSSubscription.StartDate,
	SMSSubscription.EndDate,
	SMSSubscription.MaxSMS,
    SMSSubscription.UsedSMS,
    SMSSubscription.CalculatedSMS,
    SMSSubscription.AssignSMS,
    SMSSubscription.PreviousSMS,
    SMSSubscription.ForwardSMS,
    SMSSubscription.LastUpdateTime,
    SMSSubscription.InsertTime,
    SMSSubscription.InsertClientId,
    SMSSubscription.Remarks,
    SMSSubscription.eStatus,

    SSPD.SMSSubscriptionPaymentDetailId,
    SSPD.SubscriptionAmount,
    SSPD.SubscriptionDate,
    SSPD.SMSRate,
    SSPD.IsTaxAdded,
    SSPD.IsShowTaxNo,
    SSPD.IsPaymentReceive,
    SSPD.TaxRate,
    SSPD.TaxAmount,
    SSPD.TotalAmount,
    SSPD.DiscountAmount,
            	
    Client.ClientId,
    Client.ClientName

INTO #SM
From SMSSubscription
	INNER JOIN Client   On Client.ClientId  = SMSSubscription.ClientId
	INNER JOIN SMSSubscriptionPaymentDetail as SSPD On SSPD.SMSSubscriptionId  = SMSSubscription.SMSSubscriptionId
Where
		(@SMSSubscriptionId IS NULL OR SMSSubscription.SMSSubscriptionId	= @SMSSubscriptionId)
    AND (@ClientId	IS NULL OR Client.ClientId	            = @ClientId)
    AND (@FromDate  IS NULL OR SSPD.SubscriptionDate   >= @FromDate)
    AND (@ToDate	IS NULL OR SSPD.SubscriptionDate   <= @ToDate)
    AND (@eStatus 	IS NULL OR SMSSubscription.eStatus	= @eStatus)

    AND	(@MasterSearch  IS NULL OR Client.ClientName	LIKE '%' + @MasterSearch +'%')
    AND (@eStatusNot    IS NULL OR SMSSubscription.eStatus	<> @eStatusNot)
    AND (@SMSSubscriptionPaymentDetailId    IS NULL OR SSPD.SMSSubscriptionPaymentDetailId  = @SMSSubscriptionPaymentDetailId)

Group By
SMSSubscription.SMSSubscriptionId,
	SMSSubscription.StartDate,
	SMSSubscription.EndDate,
	SMSSubscription.MaxSMS,
    SMSSubscription.UsedSMS,
    SMSSubscription.CalculatedSMS,
    SMSSubscription.AssignSMS,
    SMSSubscription.PreviousSMS,
    SMSSubscription.ForwardSMS,
    SMSSubscription.LastUpdateTime,
    SMSSubscription.InsertTime,
    SMSSubscription.InsertClientId,
    SMSSubscription.Remarks,
    SMSSubscription.eStatus,

    SSPD.SMSSubscriptionPaymentDetailId,
    SSPD.SubscriptionAmount,
    SSPD.SubscriptionDate,
    SSPD.SMSRate,
    SSPD.IsTaxAdded,
    SSPD.IsShowTaxNo,
    SSPD.IsPaymentReceive,
    SSPD.TaxRate,
    SSPD.TaxAmount,
    SSPD.TotalAmount,
    SSPD.DiscountAmount,
            	
    Client.ClientId,
    Client.ClientName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY SMSSubscription.eStatus, Client.ClientName, SMSSubscription.StartDate DESC
";
        }
        /// <summary>
        /// Lists the status-1 subscriptions in force at a given moment, along with their usage
        /// columns MaxSMS and UsedSMS.
        /// </summary>
        public static string qry_SMSSubscription_Running()
        {
            // @TodayTime must fall between StartDate and EndDate, both ends inclusive, and a null
            // @TodayTime returns every status-1 subscription. A client with overlapping
            // subscriptions gets one row for each.
            return @"
SELECT 
    SMSSubscription.ClientId,
	SMSSubscription.SMSSubscriptionId,
	SMSSubscription.StartDate,
	SMSSubscription.EndDate,
	SMSSubscription.MaxSMS,
    SMSSubscription.UsedSMS

From SMSSubscription
Where SMSSubscription.eStatus = 1
  AND (@TodayTime IS NULL OR (SMSSubscription.StartDate <= @TodayTime AND SMSSubscription.EndDate >= @TodayTime))
";
        }

        // SMSSubscriptionLog
        public static string qry_SMSSubscriptionLog()
        {
            // Client is joined on InsertClientId, so ClientId, ClientName and the @ClientId filter
            // all refer to the client who inserted the log entry. The inner join with
            // SMSSubscription drops entries that have no matching subscription row. No ORDER BY is
            // applied.
            return @"
SELECT  
SMSSubscriptionLog.SMSSubscriptionLogId,
SMSSubscriptionLog.SMSSubscriptionId,
SMSSubscriptionLog.LogDate,
SMSSubscriptionLog.AssignSMS,
SMSSubscriptionLog.Remark,
SMSSubscriptionLog.eOperation,
SMSSubscriptionLog.InsertClientId,
	
Client.ClientId,
Client.ClientName
     
FROM  SMSSubscriptionLog 
	INNER JOIN Client ON Client.ClientId = SMSSubscriptionLog.InsertClientId 
	INNER JOIN SMSSubscription ON SMSSubscription.SMSSubscriptionId = SMSSubscriptionLog.SMSSubscriptionId 
    
WHERE 
		(@SMSSubscriptionLogId IS NULL OR SMSSubscriptionLog.SMSSubscriptionLogId = @SMSSubscriptionLogId)
	AND (@SMSSubscriptionId IS NULL OR SMSSubscription.SMSSubscriptionId = @SMSSubscriptionId)
	AND (@ClientId IS NULL OR Client.ClientId Like @ClientId)
";
        }

        // SMSTemplate
        public static string qry_SMSTemplate()
        {
            // The body reads #SMSMemberGroupIdIn and #EventIdIn, so both GetINQuery prefixes must
            // come first. @EventId 0 also matches templates whose EventId is null; any other value
            // needs an exact match. A nonzero @IsEventTemplate keeps only EventId above 0, while 0
            // applies no restriction. Group and event are left joins, so setting @IsAutoEventWish
            // or @SMSEventName drops templates that lack them. SMSLength uses LEN, which ignores
            // trailing spaces.
            return GetINQuery("SMSMemberGroupIdIn") + GetINQuery("EventIdIn") + @"
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY SMSTemplate.eStatus, SMSTemplate.TemplateName, SMSTemplate.eSMSLanguage) END as RowIndex,
	
    SMSTemplate.SMSTemplateId,
	SMSTemplate.TemplateName,
	SMSTemplate.SMSText,
	SMSTemplate.eApprovalStatus,
	SMSTemplate.eUnicode,
	SMSTemplate.eSMSLanguage,
    SMSTemplate.eStatus,
    LEN(SMSTemplate.SMSText) SMSLength,

	SMSClientEvent.SMSClientEventId,
	SMSClientEvent.SMSEventName,

    CASE WHEN SMSTemplate.eSMSLanguage = 1 THEN 'Gujarati'
         WHEN SMSTemplate.eSMSLanguage = 2 THEN 'English'
		 WHEN SMSTemplate.eSMSLanguage = 3 THEN 'Hindi' END As SMSLanguage,

	CASE WHEN SMSTemplate.eApprovalStatus = 1 THEN 'Pending'
		 WHEN SMSTemplate.eApprovalStatus = 2 THEN 'Approved' END As ApprovalStatus,

    SMSMemberGroup.SMSMemberGroupId,
	SMSMemberGroup.SMSMemberGroupName,
	SMSMemberGroup.IsAutoEventWish,
    	
    SMSTemplate.ClientId,
    Client.ClientName

INTO #SM
From SMSTemplate
	INNER JOIN Client           On Client.ClientId  = SMSTemplate.ClientId
	LEFT JOIN SMSMemberGroup    On SMSMemberGroup.SMSMemberGroupId = SMSTemplate.SMSMemberGroupId
	LEFT JOIN SMSClientEvent    On SMSClientEvent.SMSClientEventId = SMSTemplate.EventId
	
Where
	    (@SMSTemplateId	        IS NULL OR SMSTemplate.SMSTemplateId	= @SMSTemplateId)
	AND	(@eApprovalStatus		IS NULL OR SMSTemplate.eApprovalStatus	= @eApprovalStatus)
	AND	(@eUnicode		        IS NULL OR SMSTemplate.eUnicode	        = @eUnicode)
	AND	(@EventId		        IS NULL OR ((SMSTemplate.EventId	    = @EventId) OR (@EventId = 0 AND (SMSTemplate.EventId = 0 OR SMSTemplate.EventId IS NULL))))
    AND	(@EventIdIn	            IS NULL OR SMSTemplate.EventId          IN(SELECT #EventIdIn.Id FROM #EventIdIn))
	AND	(@eSMSLanguage		    IS NULL OR SMSTemplate.eSMSLanguage	    = @eSMSLanguage)
    AND (@TemplateName		    IS NULL OR SMSTemplate.TemplateName	    = @TemplateName)
    AND (@TemplateNameLike      IS NULL OR SMSTemplate.TemplateName	    LIKE '%' + @TemplateNameLike +'%')

    AND	(@SMSClientEventId    	IS NULL OR SMSClientEvent.SMSClientEventId  = @SMSClientEventId)
    AND	(@SMSEventName    		IS NULL OR SMSClientEvent.SMSEventName	    = @SMSEventName)

    AND	(@SMSMemberGroupId		IS NULL OR SMSTemplate.SMSMemberGroupId	    = @SMSMemberGroupId)
    AND	(@SMSMemberGroupIdIn    IS NULL OR SMSTemplate.SMSMemberGroupId     IN(SELECT #SMSMemberGroupIdIn.Id FROM #SMSMemberGroupIdIn))
    AND (@IsAutoEventWish		IS NULL OR SMSMemberGroup.IsAutoEventWish	= @IsAutoEventWish)
    AND (@IsEventTemplate		IS NULL OR ((@IsEventTemplate <> 0 AND SMSTemplate.EventId > 0) OR (@IsEventTemplate = 0)))

    AND (@ClientId			    IS NULL OR Client.ClientId	                = @ClientId)

    AND	(@MasterSearch		    IS NULL OR SMSMemberGroup.SMSMemberGroupName    LIKE '%' + @MasterSearch +'%'
                                        OR SMSTemplate.TemplateName	            LIKE '%' + @MasterSearch +'%'
                                        OR SMSTemplate.SMSText	                LIKE '%' + @MasterSearch +'%'
                                        OR SMSClientEvent.SMSEventName	        LIKE '%' + @MasterSearch +'%'
                                        OR Client.ClientName	                LIKE '%' + @MasterSearch +'%')

    AND (@eStatus 				IS NULL OR SMSTemplate.eStatus	= @eStatus)
    AND (@eStatusNot 			IS NULL OR SMSTemplate.eStatus	<> @eStatusNot)

Group By
    SMSTemplate.SMSTemplateId,
	SMSTemplate.TemplateName,
	SMSTemplate.SMSText,
	SMSTemplate.eApprovalStatus,
	SMSTemplate.eUnicode,
	SMSTemplate.eSMSLanguage,
    SMSTemplate.eStatus,

	SMSClientEvent.SMSClientEventId,
	SMSClientEvent.SMSEventName,

    SMSMemberGroup.SMSMemberGroupId,
	SMSMemberGroup.SMSMemberGroupName,
	SMSMemberGroup.IsAutoEventWish,
    	
    SMSTemplate.ClientId,
    Client.ClientName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY SMSTemplate.eStatus, SMSTemplate.TemplateName, SMSTemplate.eSMSLanguage

";
        }

        // QCReport
        public static string qry_QCReport()
        {
            // ApproveStatus reads 1 as Approved and 2 as Pending, the reverse of the mapping used
            // for sender names and templates. ApproveDate takes the latest QCReportApprover time
            // in style 105 (dd-mm-yyyy) for approved reports and '' for pending ones. FullAddress,
            // AddressJoin and AddressGroupBy are spliced into the SELECT, the joins and the GROUP
            // BY; every selected column must be grouped, so their column lists must stay in step.
            // Client is left-joined, so reports without a client remain unless @ClientId is set.
            return @"
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY QCReport.eStatus, QCReport.ReportName) END as RowIndex,
	
    QCReport.QCReportId,
	QCReport.ReportName,
	QCReport.ReportTitle,
	QCReport.IsDefault,
    QCReport.eStatus, 
    QCReport.eModule, 
    QCReport.eApproveStatus, 
    QCReport.CreationTime, 
    QCReport.IsPrintApproval, 
    QCReport.IsAllowEditAfterSent, 
    QCReport.TopMargin, 
    QCReport.BottomMargin, 
    QCReport.LeftMargin, 
    QCReport.RightMargin, 
    QCReport.SOPNumber, 
    QCReport.TemplateNumber, 
    QCReport.QCReportTags, 
    QCReport.OrganizationId,

	CASE WHEN QCReport.eApproveStatus = 1 THEN 'Approved'
		 WHEN QCReport.eApproveStatus = 2 THEN 'Pending' END As ApproveStatus,

    CASE WHEN QCReport.eApproveStatus = 1 THEN
            (SELECT TOP(1) CONVERT(Varchar,QCApprover.ApproveTime,105) FROM QCReportApprover QCApprover
                    WHERE QCApprover.QCReportId = QCReport.QCReportId ORDER BY QCApprover.ApproveTime DESC)
		 WHEN QCReport.eApproveStatus = 2 THEN '' END ApproveDate,

	Client.ClientId,
    Client.ClientName,
    Client.MobileNo,
    Client.Email,

    QCTemplateGroup.QCTemplateGroupId,
    QCTemplateGroup.TemplateGroupName,

	" + FullAddress() + @" 

INTO #SM
From QCReport
	LEFT JOIN Client On Client.ClientId  = QCReport.ClientId
    LEFT JOIN QCTemplateGroup On QCTemplateGroup.QCTemplateGroupId  = QCReport.QCTemplateGroupId" + AddressJoin("Client.ClientAddressId") + @" Where
    (@QCReportId	        IS NULL OR QCReport.QCReportId	= @QCReportId)
AND (@OrganizationId 		IS NULL OR QCReport.OrganizationId	    = @OrganizationId)
AND (@ClientId			    IS NULL OR Client.ClientId	    = @ClientId)
AND (@eModule 				IS NULL OR QCReport.eModule	    = @eModule)
AND (@ReportName			IS NULL OR QCReport.ReportName	= @ReportName)
AND	(@MasterSearch		    IS NULL OR QCReport.ReportName  LIKE '%' + @MasterSearch +'%')
AND (@eApproveStatus 		IS NULL OR QCReport.eApproveStatus	    = @eApproveStatus)
AND (@QCTemplateGroupId 	IS NULL OR QCReport.QCTemplateGroupId	= @QCTemplateGroupId)

AND (@eStatus 				IS NULL OR QCReport.eStatus	= @eStatus)
AND (@eStatusNot 			IS NULL OR QCReport.eStatus	<> @eStatusNot)

GROUP BY
    QCReport.QCReportId,
	QCReport.ReportName,
	QCReport.ReportTitle,
	QCReport.IsDefault,
    QCReport.eStatus,
    QCReport.eModule,
    QCReport.eApproveStatus, 
    QCReport.CreationTime, 
    QCReport.IsPrintApproval, 
    QCReport.IsAllowEditAfterSent, 
    QCReport.TopMargin, 
    QCReport.BottomMargin, 
    QCReport.LeftMargin, 
    QCReport.RightMargin, 
    QCReport.SOPNumber, 
    QCReport.TemplateNumber, 
    QCReport.QCReportTags, 
    QCReport.OrganizationId,

    Client.ClientId,
    Client.ClientName,
	Client.MobileNo,
    Client.Email,

    QCTemplateGroup.QCTemplateGroupId,
    QCTemplateGroup.TemplateGroupName,

    " + AddressGroupBy() + @"

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord

FROM #SM

WHERE 
    (@FromRow   IS NULL OR RowIndex >= @FromRow)
AND (@ToRow     IS NULL OR RowIndex <= @ToRow)

--ORDER BY QCReport.eStatus, QCReport.ReportName

";
        }

        /// <summary>
        /// Returns report settings and template group for printing, without client, address, paging
        /// or approval-date columns.
        /// </summary>
        public static string qry_QCReport_For_Print()
        {
            // Only the report ID, organisation, module and status filters apply. The GROUP BY
            // lists every selected column, so identical rows collapse into one. The left join
            // keeps reports with no template group, giving them null group columns.
            return @"
SELECT 
    QCReport.QCReportId,
	QCReport.ReportName,
	QCReport.ReportTitle,
	QCReport.IsDefault,
    QCReport.eStatus, 
    QCReport.eModule, 
    QCReport.eApproveStatus, 
    QCReport.CreationTime, 
    QCReport.IsPrintApproval, 
    QCReport.IsAllowEditAfterSent, 
    QCReport.TopMargin, 
    QCReport.BottomMargin, 
    QCReport.LeftMargin, 
    QCReport.RightMargin, 
    QCReport.SOPNumber, 
    QCReport.TemplateNumber, 
    QCReport.QCReportTags, 

    QCTemplateGroup.QCTemplateGroupId,
    QCTemplateGroup.TemplateGroupName

From QCReport
    LEFT JOIN QCTemplateGroup On QCTemplateGroup.QCTemplateGroupId  = QCReport.QCTemplateGroupId

Where
	(@QCReportId	        IS NULL OR QCReport.QCReportId	    = @QCReportId)
AND (@OrganizationId 		IS NULL OR QCReport.OrganizationId	= @OrganizationId)
AND (@eModule 				IS NULL OR QCReport.eModule	        = @eModule)

AND (@eStatus 				IS NULL OR QCReport.eStatus	= @eStatus)
AND (@eStatusNot 			IS NULL OR QCReport.eStatus	<> @eStatusNot)

Group By
    QCReport.QCReportId,
	QCReport.ReportName,
	QCReport.ReportTitle,
	QCReport.IsDefault,
    QCReport.eStatus, 
    QCReport.eModule, 
    QCReport.eApproveStatus, 
    QCReport.CreationTime, 
    QCReport.IsPrintApproval, 
    QCReport.IsAllowEditAfterSent, 
    QCReport.TopMargin, 
    QCReport.BottomMargin, 
    QCReport.LeftMargin, 
    QCReport.RightMargin, 
    QCReport.SOPNumber, 
    QCReport.TemplateNumber, 
    QCReport.QCReportTags, 

    QCTemplateGroup.QCTemplateGroupId,
    QCTemplateGroup.TemplateGroupName
";
        }

        // QCHeader
        public static string qry_QCHeader()
        {
            // Returns the headers of QC reports. The inner join to QCReport lets @OrganizationId
            // filter headers by their report's organisation and drops headers whose report row
            // does not exist. @MasterSearch matches a substring of HeaderName.
            return @"
--qry_QCHeader

SELECT
    QCHeader.QCHeaderId,
    QCHeader.HeaderName,
    QCHeader.RowHeaderName,
    
    QCReport.QCReportId

FROM QCHeader
    INNER JOIN QCReport ON QCReport.QCReportId = QCHeader.QCReportId      
        
WHERE
    (@QCReportId        IS NULL OR QCReport.QCReportId          = @QCReportId)
AND	(@QCHeaderId        IS NULL OR QCHeader.QCHeaderId          = @QCHeaderId)
AND (@OrganizationId 	IS NULL OR QCReport.OrganizationId	    = @OrganizationId)

AND	(@MasterSearch IS NULL OR QCHeader.HeaderName LIKE '%' + @MasterSearch +'%')
";
        }

        // QCColumnHeader
        public static string qry_QCColumnHeader()
        {
            // Walks from QCColumnHeader to QCHeader to QCReport with inner joins, so a column
            // header appears only when both parents exist. @QCReportId and @OrganizationId filter
            // through that chain, and @MasterSearch matches the column header's name.
            return @"
--qry_QCColumnHeader

SELECT
    QCColumnHeader.QCColumnHeaderId,
    QCColumnHeader.HeaderName,
    
    QCHeader.QCHeaderId,
    QCReport.QCReportId

FROM QCColumnHeader
    INNER JOIN QCHeader ON QCHeader.QCHeaderId = QCColumnHeader.QCHeaderId      
    INNER JOIN QCReport ON QCReport.QCReportId = QCHeader.QCReportId      
        
WHERE
	(@QCReportId		IS NULL OR QCReport.QCReportId              = @QCReportId)
AND	(@QCHeaderId		IS NULL OR QCHeader.QCHeaderId              = @QCHeaderId)
AND	(@QCColumnHeaderId  IS NULL OR QCColumnHeader.QCColumnHeaderId  = @QCColumnHeaderId)
AND (@OrganizationId 	IS NULL OR QCReport.OrganizationId	        = @OrganizationId)

AND	(@MasterSearch IS NULL OR QCColumnHeader.HeaderName LIKE '%' + @MasterSearch +'%')
";
        }

        // QCRow
        public static string qry_QCRow()
        {
            // Follows the same chain as the column header query, but for QCRow: each row belongs
            // to a header and, through it, to a report. @MasterSearch matches RowName.
            return @"
--qry_QCRow

SELECT

    QCRow.QCRowId,
    QCRow.RowName,
    
    QCHeader.QCHeaderId,
    QCReport.QCReportId

FROM QCRow
    INNER JOIN QCHeader ON QCHeader.QCHeaderId = QCRow.QCHeaderId      
    INNER JOIN QCReport ON QCReport.QCReportId = QCHeader.QCReportId      
        
WHERE
	(@QCReportId		IS NULL OR QCReport.QCReportId          = @QCReportId)
AND	(@QCHeaderId		IS NULL OR QCHeader.QCHeaderId          = @QCHeaderId)
AND	(@QCRowId			IS NULL OR QCRow.QCRowId	            = @QCRowId)
AND (@OrganizationId 	IS NULL OR QCReport.OrganizationId	    = @OrganizationId)

AND	(@MasterSearch IS NULL OR QCRow.RowName LIKE '%' + @MasterSearch +'%')
";
        }

        // QCColumn
        public static string qry_QCColumn()
        {
            // The body reads #ModuleIdIn, so the GetINQuery prefix must come first. Columns reach
            // the report through column header and then header, all with inner joins. The item
            // table is left-joined on LineItemId, so a column without a line item keeps a null
            // ItemName. @ModuleId matches one module ID and @ModuleIdIn a set; when both are
            // given, both must hold.
            return GetINQuery("ModuleIdIn") + @"
--qry_QCColumn

SELECT
    QCColumn.QCColumnId,
    QCColumn.QCRowId,
    QCColumn.ColumnName,
    QCColumn.ModuleId,
    QCColumn.LineItemId,
    QCColumn.eModule,
    
    ZohoItem.ItemName,
    
    QCColumnHeader.QCColumnHeaderId,
    QCHeader.QCHeaderId,
    QCReport.QCReportId

FROM QCColumn
    INNER JOIN QCColumnHeader ON QCColumnHeader.QCColumnHeaderId = QCColumn.QCColumnHeaderId      
    INNER JOIN QCHeader ON QCHeader.QCHeaderId = QCColumnHeader.QCHeaderId      
    INNER JOIN QCReport ON QCReport.QCReportId = QCHeader.QCReportId      
    LEFT JOIN  ZohoItem ON ZohoItem.ZohoItemId = QCColumn.LineItemId
        
WHERE
	(@QCReportId		IS NULL OR QCReport.QCReportId              = @QCReportId)
AND	(@QCColumnHeaderId  IS NULL OR QCColumnHeader.QCColumnHeaderId  = @QCColumnHeaderId)
AND	(@QCHeaderId		IS NULL OR QCHeader.QCHeaderId	            = @QCHeaderId)
AND	(@QCColumnId		IS NULL OR QCColumn.QCColumnId	            = @QCColumnId)
AND	(@eModule			IS NULL OR QCColumn.eModule	                = @eModule)
AND	(@ModuleId			IS NULL OR QCColumn.ModuleId	            = @ModuleId)
AND	(@LineItemId		IS NULL OR QCColumn.LineItemId	            = @LineItemId)
AND (@OrganizationId 	IS NULL OR QCReport.OrganizationId	        = @OrganizationId)
AND	(@MasterSearch      IS NULL OR QCColumn.ColumnName              LIKE '%' + @MasterSearch +'%')

AND (@ModuleIdIn        IS NULL OR QCColumn.ModuleId                IN(SELECT #ModuleIdIn.Id FROM #ModuleIdIn))
";
        }

        // QCParagraph
        public static string qry_QCParagraph()
        {
            // Paragraphs belong directly to a header, so only header and report are joined, and
            // @HeaderSrNo filters by the header's serial number. ParagraphValue is returned, and
            // ItemName is null when LineItemId has no match. #ModuleIdIn must come from the
            // prefix, as in the column query.
            return GetINQuery("ModuleIdIn") + @"
--qry_QCParagraph
SELECT
    QCParagraph.QCParagraphId,
    QCParagraph.ModuleId,
    QCParagraph.ParagraphValue,
    QCParagraph.LineItemId,
    QCParagraph.eModule,
    
    ZohoItem.ItemName,
    
    QCHeader.QCHeaderId,
    QCReport.QCReportId

FROM QCParagraph   
    INNER JOIN QCHeader ON QCHeader.QCHeaderId = QCParagraph.QCHeaderId      
    INNER JOIN QCReport ON QCReport.QCReportId = QCHeader.QCReportId      
    LEFT JOIN  ZohoItem ON ZohoItem.ZohoItemId = QCParagraph.LineItemId
        
WHERE
	(@QCReportId		IS NULL OR QCReport.QCReportId			= @QCReportId)
AND	(@QCHeaderId		IS NULL OR QCHeader.QCHeaderId			= @QCHeaderId)
AND	(@HeaderSrNo		IS NULL OR QCHeader.HeaderSrNo			= @HeaderSrNo)
AND	(@QCParagraphId		IS NULL OR QCParagraph.QCParagraphId	= @QCParagraphId)
AND	(@eModule			IS NULL OR QCParagraph.eModule			= @eModule)
AND	(@ModuleId			IS NULL OR QCParagraph.ModuleId			= @ModuleId)
AND (@ModuleIdIn        IS NULL OR QCParagraph.ModuleId IN(SELECT #ModuleIdIn.Id FROM #ModuleIdIn))
AND	(@LineItemId		IS NULL OR QCParagraph.LineItemId		= @LineItemId)
AND	(@OrganizationId    IS NULL OR QCReport.OrganizationId		= @OrganizationId)
";
        }
        /// <summary>
        /// Uses the same joins and filters as qry_QCParagraph but returns only keys, module,
        /// line-item and item-name columns, leaving out ParagraphValue.
        /// </summary>
        public static string qry_QCParagraph_Without_ParagraphValue()
        {
            // ParagraphValue is commented out of the SELECT list. Keep this WHERE in step with
            // qry_QCParagraph so both return the same paragraph set for the same parameters.
            return GetINQuery("ModuleIdIn") + @"
--qry_QCParagraph
SELECT
    QCParagraph.QCParagraphId,
    QCParagraph.ModuleId,
    --QCParagraph.ParagraphValue,
    QCParagraph.LineItemId,
    QCParagraph.eModule,
    
    ZohoItem.ItemName,
    
    QCHeader.QCHeaderId,
    QCReport.QCReportId

FROM QCParagraph   
    INNER JOIN QCHeader ON QCHeader.QCHeaderId = QCParagraph.QCHeaderId      
    INNER JOIN QCReport ON QCReport.QCReportId = QCHeader.QCReportId      
    LEFT JOIN  ZohoItem ON ZohoItem.ZohoItemId = QCParagraph.LineItemId
        
WHERE
	(@QCReportId		IS NULL OR QCReport.QCReportId			= @QCReportId)
AND	(@QCHeaderId		IS NULL OR QCHeader.QCHeaderId			= @QCHeaderId)
AND	(@HeaderSrNo		IS NULL OR QCHeader.HeaderSrNo			= @HeaderSrNo)
AND	(@QCParagraphId		IS NULL OR QCParagraph.QCParagraphId	= @QCParagraphId)
AND	(@eModule			IS NULL OR QCParagraph.eModule			= @eModule)
AND	(@ModuleId			IS NULL OR QCParagraph.ModuleId			= @ModuleId)
AND	(@LineItemId		IS NULL OR QCParagraph.LineItemId		= @LineItemId)
AND	(@OrganizationId    IS NULL OR QCReport.OrganizationId		= @OrganizationId)

AND (@ModuleIdIn        IS NULL OR QCParagraph.ModuleId         IN(SELECT #ModuleIdIn.Id FROM #ModuleIdIn))
";
        }

        /// <summary>
        /// Returns the latest QC document number for an organisation and module, together with the
        /// next number zero-padded to the same width.
        /// </summary>
        public static string qry_Get_Max_QCDocumentNo()
        {
            // @MaxPrefix is the largest Prefix for the pair. If either parameter is null, the
            // equality test matches nothing, so @MaxPrefix stays null and the prefix filter is
            // off. Rows are then limited to those whose Number, converted to int, equals the
            // highest converted Number. NewNumber example: '0042' gives 42 + 1 = 43, STR(43, 4)
            // gives '  43', and replacing the spaces with '0' yields '0043'. TOP 1 keeps one row
            // when several share that number.
            return @"
declare @MaxPrefix varchar(50)
select @MaxPrefix = MAX(Prefix) FROM QCDocumentNo where OrganizationId = @OrganizationId and eModule=@eModule

SELECT TOP 1
	QCDocumentNo.Number,
	QCDocumentNo.Prefix,
	QCDocumentNo.Suffix,
	REPLACE(STR(CONVERT(int, ISNULL(QCDocumentNo.Number,0)) + 1, LEN(ISNULL(QCDocumentNo.Number,0))), SPACE(1), '0') as 'NewNumber'

FROM QCDocumentNo
WHERE 
	(@OrganizationId	IS NULL OR QCDocumentNo.OrganizationId = @OrganizationId)
AND	(@eModule			IS NULL OR QCDocumentNo.eModule	= @eModule)
AND (CONVERT(int, QCDocumentNo.Number) = (SELECT MAX(CONVERT(int, QD.Number)) from QCDocumentNo QD
        WHERE (@OrganizationId IS NULL OR QD.OrganizationId = @OrganizationId) AND (@eModule IS NULL OR QD.eModule = @eModule)))
AND (isnull(@MaxPrefix,'') = '' OR QCDocumentNo.Prefix=@MaxPrefix)

ORDER BY QCDocumentNo.Number DESC
";
        }

        /// <summary>
        /// Returns approval log entries, newest LogTime first. Client is left-joined, so entries
        /// without a client keep a null ClientName.
        /// </summary>
        public static string qry_QCReport_ApprovalLog()
        {
            // The five filters are independent and each one is ignored when null. FeatureId and
            // ModuleId narrow the entries to one item within the given feature or module.
            return @"
SELECT 
	ApprovalLog.ApprovalLogId,
	ApprovalLog.OrganizationId,
	ApprovalLog.eFeature,
	ApprovalLog.FeatureId,
	ApprovalLog.eModule,
	ApprovalLog.ModuleId,
	ApprovalLog.Note,
	ApprovalLog.eZApprovalStatus,
	ApprovalLog.LogTime,
	ApprovalLog.ClientId,

	Client.ClientName

From ApprovalLog
	LEFT JOIN Client ON Client.ClientId = ApprovalLog.ClientId 
Where 
	(@OrganizationId	IS NULL OR ApprovalLog.OrganizationId	= @OrganizationId)
AND	(@eFeature			IS NULL OR ApprovalLog.eFeature			= @eFeature)
AND	(@FeatureId			IS NULL OR ApprovalLog.FeatureId		= @FeatureId)
AND	(@eModule			IS NULL OR ApprovalLog.eModule			= @eModule)
AND	(@ModuleId			IS NULL OR ApprovalLog.ModuleId			= @ModuleId)
ORDER BY ApprovalLog.LogTime DESC
";
        }
    }
}
