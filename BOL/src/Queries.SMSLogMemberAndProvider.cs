/*
 * Builds SQL Server query batches as strings for SMS logs, members and member groups, providers,
 * purchases and sender names. Each method returns a batch whose @ parameters the caller binds; a
 * null parameter switches its filter off. The three paged listings share one shape: they filter
 * and group rows into temp table #SM, number them with ROW_NUMBER only when a page bound is set,
 * and return one page with TotalRecord counted over the whole filtered set. Batches prefixed with
 * GetINQuery output read temp tables named after the parameter, such as #SMSLogIdIn, in their
 * filters. The rest return counts or plain filtered lists, some of which split SMS logs by ID
 * parity or by ID modulo 4.
 */
using BOL;
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        public static string qry_SMSLogCompact()
        {
            // The body reads #SMSLogIdIn and #MobileNoIn, so both GetINQuery prefixes must come
            // first in the batch. RowIndex follows SMSSendTime, newest first. With @FromRow 11 and
            // @ToRow 20 the outer WHERE keeps rows 11 to 20, while TotalRecord and TotalDeduction
            // cover all of #SM, not just the page. When both bounds are null every RowIndex is 0
            // and every row passes. @IsSchedule 0 keeps unscheduled logs; any other value keeps
            // scheduled ones.
            return GetINQuery("SMSLogIdIn") + GetINQuery("MobileNoIn") + @"
--qry_SMSLogCompact
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY SMSLog.SMSSendTime DESC) END as RowIndex,

	SMSLog.SMSLogId,
	SMSLog.SenderName,
	SMSLog.ScheduleTime,
	SMSLog.eSMSDisplayType,
    SMSLog.eSMSSource,
	Client.ClientName,
	Client.ClientId,
	SMSLog.SMSText,
	SMSLog.MobileNo,
	SMSLog.MobileNo + '<br/>' + SMSLog.SenderName Mobile_SendrId,
	SMSLog.InsertDate,
	SMSLog.SMSSendTime,
	SMSLog.SMSDeduction,
    Client.ClientName + '<br/>' + ISNULL(SMSDeliveryResponse.DeliveryResponseName, '') Client_Response
INTO #SM
From SMSLog
	INNER JOIN Client ON Client.ClientId = SMSLog.ClientId
	LEFT JOIN SMSDeliveryResponse ON SMSDeliveryResponse.SMSDeliveryResponseId = SMSLog.DeliveryResponseId 
	
Where
		(@SMSLogId				IS NULL OR SMSLog.SMSLogId		= @SMSLogId)
	AND	(@eSMSStatus			IS NULL OR SMSLog.eSMSStatus	= @eSMSStatus)
	AND	(@eSMSResponse			IS NULL OR SMSLog.eSMSResponse	= @eSMSResponse)
    AND (@eSMSSource			IS NULL OR SMSLog.eSMSSource	= @eSMSSource)
    AND (@eRouteType			IS NULL OR SMSLog.eRouteType	= @eRouteType)
	AND (@SenderIdName          IS NULL OR SMSLog.SenderName LIKE '%' + @SenderIdName + '%')
    AND	(@SMSLogIdIn        	IS NULL OR SMSLog.SMSLogId   IN(SELECT #SMSLogIdIn.Id FROM #SMSLogIdIn))
    AND	(@MobileNoIn        	IS NULL OR SMSLog.MobileNo   IN(SELECT #MobileNoIn.Id FROM #MobileNoIn))
    AND (@SMSProviderId			IS NULL OR SMSLog.SMSProviderId	= @SMSProviderId)
    AND (@SMSDeliveryResponseId	IS NULL OR SMSDeliveryResponse.SMSDeliveryResponseId	= @SMSDeliveryResponseId)
    AND (@DeliveryResponseName IS NULL OR SMSDeliveryResponse.DeliveryResponseName	= @DeliveryResponseName)

    AND (@IsUnicode				IS NULL OR SMSLog.IsUnicode		= @IsUnicode)
    AND (@ClientId				IS NULL OR Client.ClientId	= @ClientId)
    AND	(@MasterSearch		    IS NULL OR SMSLog.SMSText					LIKE '%' + @MasterSearch +'%'
										OR SMSLog.MobileNo					LIKE '%' + @MasterSearch +'%'
										OR SMSLog.SenderName				LIKE '%' + @MasterSearch +'%'
										OR SMSLog.Response					LIKE '%' + @MasterSearch +'%'
										OR Client.ClientName				LIKE '%' + @MasterSearch +'%')

    AND (@FromDate		IS NULL OR SMSLog.SMSSendTime   >= @FromDate)
    AND (@ToDate		IS NULL OR SMSLog.SMSSendTime   <= @ToDate)
    AND (@IsSchedule    IS NULL OR (@IsSchedule = 0 AND SMSLog.ScheduleTime IS NULL) OR	
	                               (@IsSchedule <> 0 AND SMSLog.ScheduleTime IS NOT NULL))

Group By 
    SMSLog.SMSLogId,
	SMSLog.SenderName,
	SMSLog.ScheduleTime,
	SMSLog.eSMSDisplayType,
    SMSLog.eSMSSource,
	Client.ClientName,
	Client.ClientId,
	SMSLog.SMSText,
	SMSLog.MobileNo,
	SMSLog.InsertDate,
	SMSLog.SMSSendTime,
	SMSLog.SMSDeduction,
    SMSDeliveryResponse.DeliveryResponseName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord,
	(Select Sum(#SM.SMSDeduction) From #SM) TotalDeduction
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY SMSLog.SMSSendTime DESC
";
        }

        /// <summary>
        /// Counts SMS logs filtered by status and delivery response name. The inner join leaves out
        /// logs whose DeliveryResponseId matches no SMSDeliveryResponse row, including logs where
        /// it is null.
        /// </summary>
        public static string qry_SMSLogSubmittedCount()
        {
            // Uses the same join and WHERE as qry_SMSLogSubmitted, so this count equals the number
            // of rows that query returns for the same parameters.
            return @"
Select Count(1) 
From SMSLog 
    Join SMSDeliveryResponse on SMSDeliveryResponse.SMSDeliveryResponseId = SMSLog.DeliveryResponseId
Where (@eSMSStatus			 IS NULL OR SMSLog.eSMSStatus	= @eSMSStatus)
  AND (@DeliveryResponseName IS NULL OR SMSDeliveryResponse.DeliveryResponseName	= @DeliveryResponseName)
";
        }
        /// <summary>
        /// Returns the full rows of matching SMS logs together with their delivery response rows,
        /// under the same filters as the count query above.
        /// </summary>
        public static string qry_SMSLogSubmitted()
        {
            // Select * returns the columns of both SMSLog and SMSDeliveryResponse, so the result's
            // column set changes whenever either table gains or loses a column.
            return @"
Select *
From SMSLog 
    Join SMSDeliveryResponse on SMSDeliveryResponse.SMSDeliveryResponseId = SMSLog.DeliveryResponseId
Where (@eSMSStatus			 IS NULL OR SMSLog.eSMSStatus	= @eSMSStatus)
  AND (@DeliveryResponseName IS NULL OR SMSDeliveryResponse.DeliveryResponseName	= @DeliveryResponseName)
";
        }
        /// <summary>
        /// Lists SMS logs with a RowNumber that gives each log's position among the logs for the
        /// same mobile number, in SMSLogId order.
        /// </summary>
        public static string qry_SMSLog_Mobile_RowNumber()
        {
            // Example: three logs for one number with IDs 4, 9 and 12 get RowNumber 1, 2 and 3.
            // @IsEven 0 keeps odd IDs (9 % 2 = 1), and any other value keeps even IDs.
            // @ClientIdNot excludes one client. @IsSchedule works as in the log listing. Output is
            // ordered by SMSLogId, not by RowNumber.
            return @"
SELECT SMSLog.*,
    ROW_NUMBER() OVER (PARTITION BY SMSLog.MobileNo ORDER BY SMSLogId) AS RowNumber
FROM SMSLog
WHERE (@ClientId IS NULL OR SMSLog.ClientId = @ClientId)
  AND (@ClientIdNot IS NULL OR SMSLog.ClientId <> @ClientIdNot)
  AND (@eSMSStatus IS NULL OR SMSLog.eSMSStatus = @eSMSStatus)
  AND (@IsSchedule IS NULL OR 
	  (@IsSchedule = 0 AND SMSLog.ScheduleTime IS NULL) OR	
	  (@IsSchedule <> 0 AND SMSLog.ScheduleTime IS NOT NULL))
AND (@IsEven IS NULL OR 
	  (@IsEven = 0 AND SMSLog.SMSLogId % 2 <> 0 ) OR	
	  (@IsEven <> 0 AND SMSLog.SMSLogId % 2 = 0))	
ORDER BY SMSLog.SMSLogId
";
        }

        /// <summary>
        /// Returns one row with three counts over logs that match the client and status filters:
        /// unscheduled logs, scheduled logs with an odd ID, and scheduled logs with an even ID.
        /// </summary>
        public static string qry_SMSLog_Count()
        {
            // The three subqueries repeat the same client and status filters, so their counts
            // split one set without overlap. For example, 10 matching logs with 4 unscheduled and
            // 3 scheduled odd give EvenSchedule 3. Changing a filter in one subquery but not the
            // others breaks that sum.
            return @"
Select 
(SELECT Count(1)
FROM SMSLog
WHERE (@ClientId IS NULL OR SMSLog.ClientId = @ClientId)
  AND (@ClientIdNot IS NULL OR SMSLog.ClientId <> @ClientIdNot)
  AND (@eSMSStatus IS NULL OR SMSLog.eSMSStatus = @eSMSStatus)
  AND (SMSLog.ScheduleTime IS NULL)) NonSchedule,  

(SELECT Count(1)
FROM SMSLog
WHERE (@ClientId IS NULL OR SMSLog.ClientId = @ClientId)
  AND (@ClientIdNot IS NULL OR SMSLog.ClientId <> @ClientIdNot)
  AND (@eSMSStatus IS NULL OR SMSLog.eSMSStatus = @eSMSStatus)
  AND (SMSLog.ScheduleTime IS NOT NULL)
  AND (SMSLog.SMSLogId % 2 <> 0)) OddSchedule,

(SELECT Count(1)
FROM SMSLog
WHERE (@ClientId IS NULL OR SMSLog.ClientId = @ClientId)
  AND (@ClientIdNot IS NULL OR SMSLog.ClientId <> @ClientIdNot)
  AND (@eSMSStatus IS NULL OR SMSLog.eSMSStatus = @eSMSStatus)
  AND (SMSLog.ScheduleTime IS NOT NULL)
  AND (SMSLog.SMSLogId % 2 = 0)) EvenSchedule
";
        }

        public static string qry_SMSLogModulowise()
        {
            // Only @Modulo values 0 to 3 can match a non-negative ID. For example, SMSLogId 10
            // gives 10 % 4 = 2 and is returned only when @Modulo is 2. The status value 2 is fixed
            // here rather than passed as a parameter.
            return @"
--qry_SMSLogModulowise
Select * 
From SMSLog 
where eSMSStatus = 2 
	AND SMSLogId % 4 = @Modulo
";
        }

        /// <summary>
        /// Counts logs with eSMSStatus 2 in each of the four remainder groups that
        /// qry_SMSLogModulowise selects from.
        /// </summary>
        public static string qry_SMSLogCountModulowise()
        {
            // The IDs are copied once into #dtSMSLogId and all four counts read that table, so
            // they add up to the number of status-2 logs. Modulo2 equals the row count
            // qry_SMSLogModulowise returns for @Modulo 2.
            return @"
--qry_SMSLogCountModulowise
Select SMSLogId 
into #dtSMSLogId
From SMSLog 
where eSMSStatus = 2

SELECT 
	(Select Count(1) From #dtSMSLogId where SMSLogId % 4 = 0) Modulo0,
	(Select Count(1) From #dtSMSLogId where SMSLogId % 4 = 1) Modulo1,
	(Select Count(1) From #dtSMSLogId where SMSLogId % 4 = 2) Modulo2,
	(Select Count(1) From #dtSMSLogId where SMSLogId % 4 = 3) Modulo3
";
        }
        public static string qry_SMSMember()
        {
            // The body reads #SMSMemberGroupIdIn, so the GetINQuery prefix must come first.
            // RowIndex orders by status, client ID, group name and then member name; paging and
            // TotalRecord work as in the SMS log listing. @MemberName needs an exact match,
            // @MemberNameLike matches any substring, and @eStatusNot drops one status value.
            return GetINQuery("SMSMemberGroupIdIn") + @"

SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY SMSMember.eStatus, Client.ClientId, SMSMemberGroup.SMSMemberGroupName, SMSMember.MemberName) END as RowIndex,

    SMSMember.SMSMemberId,
    SMSMember.MemberName,
    SMSMember.MobileNo,
    SMSMember.DOB,
    SMSMember.eStatus,

	SMSMemberGroup.SMSMemberGroupId,
	SMSMemberGroup.SMSMemberGroupName,
	SMSMemberGroup.IsAutoEventWish,
    	
    Client.ClientId,
    Client.ClientName

INTO #SM
From SMSMember
	INNER JOIN SMSMemberGroup   On SMSMemberGroup.SMSMemberGroupId  = SMSMember.SMSMemberGroupId
	INNER JOIN Client           On Client.ClientId  = SMSMemberGroup.ClientId
	
Where
		(@SMSMemberId		    IS NULL OR SMSMember.SMSMemberId	    = @SMSMemberId)
	AND	(@MobileNo      		IS NULL OR SMSMember.MobileNo	        = @MobileNo)
    AND (@MemberName		    IS NULL OR SMSMember.MemberName	        = @MemberName)
    AND (@MemberNameLike        IS NULL OR SMSMember.MemberName	LIKE '%' + @MemberNameLike +'%')
	
    AND	(@SMSMemberGroupId		IS NULL OR SMSMemberGroup.SMSMemberGroupId	    = @SMSMemberGroupId)
    AND	(@SMSMemberGroupIdIn	IS NULL OR SMSMemberGroup.SMSMemberGroupId      IN(SELECT #SMSMemberGroupIdIn.Id FROM #SMSMemberGroupIdIn))

    AND (@IsAutoEventWish		IS NULL OR SMSMemberGroup.IsAutoEventWish	= @IsAutoEventWish)
    AND (@SMSMemberGroupName	IS NULL OR SMSMemberGroup.SMSMemberGroupName	= @SMSMemberGroupName)
    AND (@SMSMemberGroupNameLike IS NULL OR SMSMemberGroup.SMSMemberGroupName	LIKE '%' + @SMSMemberGroupNameLike +'%')

    AND (@ClientId			    IS NULL OR Client.ClientId	            = @ClientId)

    AND	(@MasterSearch		    IS NULL OR SMSMember.MemberName	LIKE '%' + @MasterSearch +'%'
                                        OR SMSMember.MobileNo	LIKE '%' + @MasterSearch +'%'
                                        OR SMSMemberGroup.SMSMemberGroupName	LIKE '%' + @MasterSearch +'%'
                                        OR Client.ClientName	        LIKE '%' + @MasterSearch +'%')

    AND (@eStatus 				IS NULL OR SMSMember.eStatus	= @eStatus)
    AND (@eStatusNot 			IS NULL OR SMSMember.eStatus	<> @eStatusNot)

Group By
    SMSMember.SMSMemberId,
    SMSMember.MemberName,
    SMSMember.MobileNo,
    SMSMember.DOB,
    SMSMember.eStatus,

	SMSMemberGroup.SMSMemberGroupId,
	SMSMemberGroup.SMSMemberGroupName,
	SMSMemberGroup.IsAutoEventWish,
    	
    Client.ClientId,
    Client.ClientName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY SMSMember.eStatus, Client.ClientId, SMSMemberGroup.SMSMemberGroupName, SMSMember.MemberName
";
        }

        /// <summary>
        /// Returns the members to greet today: those whose DOB day and month equal those of
        /// GETDATE(), so the database server's clock decides what today is.
        /// </summary>
        public static string qry_SMSMember_Birthday()
        {
            // A member is kept only if LastBirthdayWish is null or earlier than today's midnight
            // (GETDATE() cast to DATE). A wish stamped earlier today is not less than that value,
            // so the member is excluded. A DOB of day 5, month 3 matches in any year on the 5th of
            // month 3. Group eWishBirthday 1 and status 1 on both group and member are fixed here.
            // A leap-day DOB matches only in years that have that day.
            return @"
--qry_SMSMember_Birthday
SELECT 
	SMG.SMSMemberGroupId,
	SMG.SMSMemberGroupName,
	SM.SMSMemberId,
	SM.ClientId,
	SM.MemberName,
	SM.MobileNo,
	SM.DOB,
	SM.LastBirthdayWish
From SMSMemberGroup SMG
	INNER JOIN SMSMember SM On SM.SMSMemberGroupId = SMG.SMSMemberGroupId
Where SMG.eWishBirthday = 1
	AND SM.DOB Is NOt Null
	AND (SM.LastBirthdayWish Is Null OR SM.LastBirthdayWish < CAST(GETDATE() AS DATE))
	AND (DATEPART(d, SM.DOB) = DATEPART(d, GETDATE()) AND DATEPART(m, SM.DOB) = DATEPART(m, GETDATE()))
	AND SMG.eStatus = 1 AND SM.eStatus = 1";
        }

        /// <summary>
        /// Returns member groups with their client, a Yes/No text for IsAutoEventWish and a
        /// TotalGroupContact count. Results are ordered by status, client name and group name,
        /// without paging.
        /// </summary>
        public static string qry_SMSMemberGroup()
        {
            // TotalGroupContact is a correlated count of all SMSMember rows in the group, whatever
            // their eStatus. A null IsAutoEventWish matches neither CASE branch, so AutoEventWish
            // is null.
            return @"
Select
	SMSMemberGroup.SMSMemberGroupId,
	SMSMemberGroup.SMSMemberGroupName,
	SMSMemberGroup.IsAutoEventWish,
	SMSMemberGroup.eStatus,
    SMSMemberGroup.eWishBirthday,

    CASE WHEN SMSMemberGroup.IsAutoEventWish = 0 THEN 'No'
		 WHEN SMSMemberGroup.IsAutoEventWish <> 0 THEN 'Yes' END As AutoEventWish,

    (SELECT COUNT(1) FROM SMSMember WHERE SMSMember.SMSMemberGroupId = SMSMemberGroup.SMSMemberGroupId) as TotalGroupContact,
    	
    Client.ClientId,
    Client.ClientName

From SMSMemberGroup
	INNER JOIN Client       On Client.ClientId  = SMSMemberGroup.ClientId
	
Where
		(@SMSMemberGroupId		    IS NULL OR SMSMemberGroup.SMSMemberGroupId	    = @SMSMemberGroupId)
    AND (@IsAutoEventWish		IS NULL OR SMSMemberGroup.IsAutoEventWish	= @IsAutoEventWish)
    AND (@SMSMemberGroupName		IS NULL OR SMSMemberGroup.SMSMemberGroupName	= @SMSMemberGroupName)
    AND (@SMSMemberGroupNameLike    IS NULL OR SMSMemberGroup.SMSMemberGroupName	LIKE '%' + @SMSMemberGroupNameLike +'%')

    AND (@ClientId			        IS NULL OR Client.ClientId	            = @ClientId)

    AND	(@MasterSearch		    IS NULL OR SMSMemberGroup.SMSMemberGroupName	LIKE '%' + @MasterSearch +'%'
                                        OR Client.ClientName	        LIKE '%' + @MasterSearch +'%')

    AND (@eStatus 				IS NULL OR SMSMemberGroup.eStatus	= @eStatus)
    AND (@eStatusNot 			IS NULL OR SMSMemberGroup.eStatus	<> @eStatusNot)

ORDER BY SMSMemberGroup.eStatus, Client.ClientName, SMSMemberGroup.SMSMemberGroupName
";
        }

        /// <summary>
        /// Returns SMS providers with their flags, each flag also given as a Yes/No text column.
        /// Rows are filtered by the null-or-equal parameters and ordered by status and
        /// ProviderCompany.
        /// </summary>
        public static string qry_SMSProvider()
        {
            // @SMSProviderName needs an exact match and @SMSProviderNameLike a substring match.
            // @MasterSearch matches a substring of any of the listed text columns. A null flag
            // matches neither CASE branch, so its text column is null.
            return @"
Select
	SMSProvider.SMSProviderId,
	SMSProvider.SMSProviderName,
	SMSProvider.Website,
	SMSProvider.Email,
	SMSProvider.ProviderCompany,
	SMSProvider.Remarks,
	SMSProvider.UserName,
	SMSProvider.Password,
	SMSProvider.IsPromotional,
	SMSProvider.IsTransactional,
	SMSProvider.IsAutoApproveSenderId,
	SMSProvider.eStatus,
	SMSProvider.APIKey,

    CASE WHEN SMSProvider.IsPromotional = 0 THEN 'No'
		 WHEN SMSProvider.IsPromotional <> 0 THEN 'Yes' END As Promotional,

    CASE WHEN SMSProvider.IsTransactional = 0 THEN 'No'
		 WHEN SMSProvider.IsTransactional <> 0 THEN 'Yes' END As Transactional,
	
    CASE WHEN SMSProvider.IsAutoApproveSenderId = 0 THEN 'No'
		 WHEN SMSProvider.IsAutoApproveSenderId <> 0 THEN 'Yes' END As AutoApproveSenderId

From SMSProvider
	
Where
		(@SMSProviderId			IS NULL OR SMSProvider.SMSProviderId	= @SMSProviderId)
    AND (@SMSProviderName		IS NULL OR SMSProvider.SMSProviderName	= @SMSProviderName)
    AND (@SMSProviderNameLike   IS NULL OR SMSProvider.SMSProviderName	LIKE '%' + @SMSProviderNameLike +'%')

    AND (@IsPromotional			IS NULL OR SMSProvider.IsPromotional	= @IsPromotional)
    AND (@IsTransactional		IS NULL OR SMSProvider.IsTransactional	= @IsTransactional)
    AND (@IsAutoApproveSenderId	IS NULL OR SMSProvider.IsAutoApproveSenderId = @IsAutoApproveSenderId)
    AND (@ProviderCompany	    IS NULL OR SMSProvider.ProviderCompany	= @ProviderCompany)

    AND	(@MasterSearch		    IS NULL OR SMSProvider.SMSProviderName	LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Website			LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Email			LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Remarks			LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Website			LIKE '%' + @MasterSearch +'%'
                                        OR SMSProvider.UserName			LIKE '%' + @MasterSearch +'%')

    AND (@eStatus 				IS NULL OR SMSProvider.eStatus	= @eStatus)
    AND (@eStatusNot 			IS NULL OR SMSProvider.eStatus	<> @eStatusNot)

ORDER BY SMSProvider.eStatus, SMSProvider.ProviderCompany
";
        }

        /// <summary>
        /// Returns SMS purchases, each joined with its provider, ordered by purchase status, then
        /// provider ID, then newest purchase first.
        /// </summary>
        public static string qry_SMSPurchas()
        {
            // RouteType maps eRouteType 1 to Transactional and 2 to Promotional, and is null for
            // any other value. @FromDate and @ToDate bound PurchaseDate inclusively. The provider
            // filters match those in qry_SMSProvider but apply to each purchase's provider. The
            // inner join drops purchases whose provider row does not exist.
            return @"
Select
	SMSProvider.SMSProviderId,
	SMSProvider.SMSProviderName,
	SMSProvider.Website,
	SMSProvider.Email,
	SMSProvider.ProviderCompany,
	SMSProvider.Remarks,
	SMSProvider.UserName,
	SMSProvider.Password,
	SMSProvider.IsPromotional,
	SMSProvider.IsTransactional,
	SMSProvider.IsAutoApproveSenderId,
	
	SMSPurchase.SMSPurchaseId,
	SMSPurchase.PurchaseDate,
	SMSPurchase.Quantity,
	SMSPurchase.BasicAmount,
	SMSPurchase.TaxAmount,
	SMSPurchase.NetAmount,
	SMSPurchase.PurchaseNote,
	SMSPurchase.eRouteType,
	SMSPurchase.BillFileExtention,
	SMSPurchase.eStatus,

    CASE WHEN SMSPurchase.eRouteType = 1 THEN 'Transactional'
		 WHEN SMSPurchase.eRouteType = 2 THEN 'Promotional' END As RouteType
	

From SMSPurchase
	INNER Join SMSProvider On SMSProvider.SMSProviderId	= SMSPurchase.SMSProviderId
	
	
Where
		(@SMSPurchaseId			IS NULL OR SMSPurchase.SMSPurchaseId	= @SMSPurchaseId)
	AND	(@eRouteType			IS NULL OR SMSPurchase.eRouteType		= @eRouteType)
	AND	(@SMSProviderId			IS NULL OR SMSProvider.SMSProviderId	= @SMSProviderId)
    AND (@SMSProviderName		IS NULL OR SMSProvider.SMSProviderName	= @SMSProviderName)
    AND (@SMSProviderNameLike   IS NULL OR SMSProvider.SMSProviderName	LIKE '%' + @SMSProviderNameLike +'%')

    AND (@IsPromotional			IS NULL OR SMSProvider.IsPromotional	= @IsPromotional)
    AND (@IsTransactional		IS NULL OR SMSProvider.IsTransactional	= @IsTransactional)
    AND (@IsAutoApproveSenderId	IS NULL OR SMSProvider.IsAutoApproveSenderId = @IsAutoApproveSenderId)
    AND (@ProviderCompany   	IS NULL OR SMSProvider.ProviderCompany	= @ProviderCompany)

    AND	(@MasterSearch		    IS NULL OR SMSProvider.SMSProviderName	LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Website			LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Email			LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Remarks			LIKE '%' + @MasterSearch +'%'
										OR SMSProvider.Website			LIKE '%' + @MasterSearch +'%'
                                        OR SMSProvider.UserName			LIKE '%' + @MasterSearch +'%')

    AND (@FromDate		        IS NULL OR SMSPurchase.PurchaseDate   >= @FromDate)
    AND (@ToDate		        IS NULL OR SMSPurchase.PurchaseDate   <= @ToDate)

    AND (@eStatus 				IS NULL OR SMSPurchase.eStatus	= @eStatus)
    AND (@eStatusNot 			IS NULL OR SMSPurchase.eStatus	<> @eStatusNot)

ORDER BY SMSPurchase.eStatus, SMSProvider.SMSProviderId, SMSPurchase.PurchaseDate DESC
";
        }

        /// <summary>
        /// Returns the paged sender-name listing with client and provider. Both joins are inner, so
        /// a sender name appears only when its client and provider rows exist.
        /// </summary>
        public static string qry_SMSSenderName()
        {
            // RowIndex orders by status, approval status, client name, provider name and sender ID
            // name; paging and TotalRecord follow the same #SM pattern as the other listings.
            // ApprovalStatus reads 1 as Pending and 2 as Approved, and is null for any other
            // value. @IsSMSClient filters on the client row, not on the sender name.
            return @"
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY SMSSenderName.eStatus, SMSSenderName.eApprovalStatus, Client.ClientName, SMSProvider.SMSProviderName, SMSSenderName.SenderIdName) END as RowIndex,
	
    SMSSenderName.SMSSenderNameId,
	SMSSenderName.SenderIdName,
	SMSSenderName.eApprovalStatus,
	SMSSenderName.eStatus,
    	
    Client.ClientId,
    Client.ClientName,

    SMSProvider.SMSProviderId,
    SMSProvider.SMSProviderName,

	CASE WHEN SMSSenderName.eApprovalStatus = 1 THEN 'Pending'
		 WHEN SMSSenderName.eApprovalStatus = 2 THEN 'Approved' END As ApprovalStatus,
    SMSSenderName.SenderIdPurpose

INTO #SM
From SMSSenderName
	INNER JOIN Client       On Client.ClientId  = SMSSenderName.ClientId
	INNER JOIN SMSProvider  On SMSProvider.SMSProviderId  = SMSSenderName.SMSProviderId
	
Where
		(@SMSSenderNameId	IS NULL OR SMSSenderName.SMSSenderNameId	= @SMSSenderNameId)
    AND (@SenderIdName	    IS NULL OR SMSSenderName.SenderIdName	= @SenderIdName)
    AND (@SenderIdNameLike  IS NULL OR SMSSenderName.SenderIdName	LIKE '%' + @SenderIdNameLike +'%')

    AND (@ClientId			IS NULL OR Client.ClientId	            = @ClientId)
    AND (@SMSProviderId		IS NULL OR SMSProvider.SMSProviderId	= @SMSProviderId)
	AND (@IsSMSClient		IS NULL OR Client.IsSMSClient			= @IsSMSClient)

    AND	(@MasterSearch		IS NULL OR SMSSenderName.SenderIdName	LIKE '%' + @MasterSearch +'%'
			                        OR SMSProvider.SMSProviderName	LIKE '%' + @MasterSearch +'%'
                                    OR Client.ClientName	        LIKE '%' + @MasterSearch +'%')

    AND (@eApprovalStatus	IS NULL OR SMSSenderName.eApprovalStatus    = @eApprovalStatus)

    AND (@eStatus 			IS NULL OR SMSSenderName.eStatus	= @eStatus)
    AND (@eStatusNot 		IS NULL OR SMSSenderName.eStatus	<> @eStatusNot)

Group By

    SMSSenderName.SMSSenderNameId,
	SMSSenderName.SenderIdName,
	SMSSenderName.eApprovalStatus,
	SMSSenderName.eStatus,
    	
    Client.ClientId,
    Client.ClientName,

    SMSProvider.SMSProviderId,
    SMSProvider.SMSProviderName,
    SMSSenderName.SenderIdPurpose

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY SMSSenderName.eStatus, SMSSenderName.eApprovalStatus, Client.ClientName, SMSProvider.SMSProviderName, SMSSenderName.SenderIdName
";
        }
    }
}
