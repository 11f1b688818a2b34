/*
 * Returns T-SQL text for issue items, issue returns and return items, the highest issue, return
 * and RFQ numbers, purchase-receive items, item groups, RFQs and RFQ vendor quotes. Most filters
 * take the form (@p IS NULL OR column = @p), so the caller binds every parameter named in a text
 * and passes NULL to skip one. List queries fill temp table #SM, then select from it with
 * TotalRecord, the count of all its rows, and paged ones keep RowIndex between @FromRow and @ToRow
 * inclusive. Texts filtering by an id list begin with GetINQuery output, because their body reads
 * #IssueIdIn, #OrganizationIdIn or #RFQIdIn by its Id column.
 */
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        #region Issue
        /// <summary>
        /// Returns one row per issue item with its issue, its item and the contact of its inward.
        /// It adds pendingPiece and pendingQuantity, which are the issued amount minus what returns
        /// on the same issue recorded for that item.
        /// </summary>
        public static string qry_IssueItem()
        {
            // The returned amount sums IssueReturnItem rows whose IssueItemId equals
            // IssueItem.ItemId under returns of this issue, with missing values counted as 0; for
            // example, Quantity 50 with returns of 20 and 10 gives 20. @IsPendingReturn NULL keeps
            // all rows, 1 keeps only rows with pendingQuantity above 0, and any other value keeps
            // none. TotalRecord is counted on #SM before that filter, so it can exceed the rows
            // returned.
            return @"
--qry_IssueItem

Select

IssueItem.IssueItemId,
IssueItem.ItemId,
IssueItem.Piece,
IssueItem.Quantity,
IssueItem.Rate,
IssueItem.Description,
IssueItem.ZohoAdjustmentId,

Issue.IssueId,
Issue.IssueNo,
Issue.ChallanNo,
Issue.ContactId,

ZohoItem.ItemName,
ZohoItem.ZohoItemId,
ZohoItem.OrganizationId,

Inward.InwardId,
Contacts.ContactId CustContactId,
Contacts.ContactName CustContactName,

(ISNULL(IssueItem.Piece, 0) - ISNULL((Select SUM(IRI.Piece) From IssueReturnItem as IRI LEFT JOIN IssueReturn IR ON IR.IssueReturnId = IRI.IssueReturnId Where IRI.IssueItemId = IssueItem.ItemId AND IR.IssueId = Issue.IssueId), 0)) as pendingPiece,
(ISNULL(IssueItem.Quantity, 0) - ISNULL((Select SUM(IRI.Quantity) From IssueReturnItem IRI LEFT JOIN IssueReturn IR ON IR.IssueReturnId = IRI.IssueReturnId Where IRI.IssueItemId = IssueItem.ItemId AND IR.IssueId = Issue.IssueId), 0)) as pendingQuantity

INTO #SM
From IssueItem
    LEFT JOIN Issue ON Issue.IssueId = IssueItem.IssueId      
    LEFT JOIN ZohoItem ON ZohoItem.ItemId = IssueItem.ItemId      
    LEFT JOIN Inward ON Inward.InwardId = IssueItem.InwardId
    LEFT JOIN Contacts ON Contacts.ContactId = Inward.ContactId
        
WHERE
	(@IssueItemId	IS NULL OR IssueItem.IssueItemId = @IssueItemId)
AND	(@ItemId		IS NULL OR IssueItem.ItemId      = @ItemId)
AND (@IssueId 		IS NULL OR Issue.IssueId         = @IssueId)
AND (@ContactId     IS NULL OR Issue.ContactId       = @ContactId)

Group By
    IssueItem.IssueItemId,
    IssueItem.ItemId,
    IssueItem.Piece,
    IssueItem.Quantity,
    IssueItem.Rate,
    IssueItem.Description,
    IssueItem.ZohoAdjustmentId,

    ZohoItem.ItemName,
    ZohoItem.ZohoItemId,
    ZohoItem.OrganizationId,

    Inward.InwardId,
    Contacts.ContactId,
    Contacts.ContactName,

    Issue.IssueId,
    Issue.IssueNo,
    Issue.ChallanNo,
    Issue.ContactId

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM
WHERE
	(@IsPendingReturn	IS NULL OR (@IsPendingReturn = 1 AND #SM.pendingQuantity > 0))
";
        }
        #endregion

        #region Issue Return
        public static string qry_IssueReturn()
        {
            // GetINQuery("IssueIdIn") comes first because the @IssueIdIn filter reads #IssueIdIn,
            // which must exist before this batch uses it. The inner joins drop returns whose issue
            // or client is missing. @MasterSearch matches a substring of the return challan, the
            // issue challan or the client name; for example, '12' matches challan 'CH-1203'.
            return GetINQuery("IssueIdIn") + @"
--qry_IssueReturn
SELECT ROW_NUMBER() OVER (ORDER BY Issue.IssueNo) as RowIndex,

IssueReturn.IssueReturnId,
IssueReturn.IssueReturnNo,
IssueReturn.IssueReturnDate,
IssueReturn.BillNo,
IssueReturn.ChallanNo,
IssueReturn.MillLotNo,

Issue.IssueId,
Issue.IssueNo,
Issue.IssueDate,
Issue.ContactId,
Issue.PurchaseContactId,

Client.ClientId,
Client.ClientName

INTO #SM
From IssueReturn
	INNER JOIN Issue  On Issue.IssueId  = IssueReturn.IssueId
	INNER JOIN Client On Client.ClientId  = Issue.ClientId
	
Where
		(@IssueReturnId	IS NULL OR IssueReturn.IssueReturnId    = @IssueReturnId)
	AND	(@IssueId      	IS NULL OR Issue.IssueId	            = @IssueId)
	AND	(@ClientId      IS NULL OR Client.ClientId	            = @ClientId)
    AND (@IssueIdIn       IS NULL OR Issue.IssueId IN(SELECT #IssueIdIn.Id FROM #IssueIdIn))

    AND	(@MasterSearch		    IS NULL OR IssueReturn.ChallanNo	LIKE '%' + @MasterSearch +'%'
                                        OR Issue.ChallanNo	LIKE '%' + @MasterSearch +'%'
                                        OR Client.ClientName	        LIKE '%' + @MasterSearch +'%')
Group By
    IssueReturn.IssueReturnId,
    IssueReturn.IssueReturnNo,
    IssueReturn.IssueReturnDate,
    IssueReturn.BillNo,
    IssueReturn.ChallanNo,
    IssueReturn.MillLotNo,

    Issue.IssueId,
    Issue.IssueNo,
    Issue.IssueDate,
    Issue.ContactId,
    Issue.PurchaseContactId,

    Client.ClientId,
    Client.ClientName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
";
        }
        #endregion

        #region Issue Return Item
        /// <summary>
        /// Returns issue return item rows with their return, issue and item, filtered by single ids
        /// or by the #IssueIdIn list. It has no paging, so every matching row comes back together
        /// with TotalRecord.
        /// </summary>
        public static string qry_IssueReturnItem()
        {
            // All joins are LEFT, so a return item whose return, issue or item is gone still
            // appears with NULLs in those columns. Any non-NULL @IssueId, @IssueIdIn or @ContactId
            // filter then removes such a row, because the comparison on NULL fails.
            return GetINQuery("IssueIdIn") + @"
--qry_IssueReturnItem

Select

IssueReturnItem.IssueReturnItemId,
IssueReturnItem.IssueItemId,
IssueReturnItem.ItemId,
IssueReturnItem.Piece,
IssueReturnItem.Quantity,
IssueReturnItem.RecQuantity,
IssueReturnItem.Short,
IssueReturnItem.Rate,
IssueReturnItem.Description,
IssueReturnItem.ZohoShortAdjustmentId,
IssueReturnItem.ZohoReturnAdjustmentId,

IssueReturn.IssueReturnId,

ZohoItem.ItemName,
ZohoItem.ZohoItemId,
ZohoItem.OrganizationId,

Issue.IssueId,
Issue.IssueNo,
Issue.ChallanNo,
Issue.ContactId

INTO #SM
From IssueReturnItem
    LEFT JOIN IssueReturn ON IssueReturn.IssueReturnId = IssueReturnItem.IssueReturnId      
    LEFT JOIN Issue ON Issue.IssueId = IssueReturn.IssueId      
    LEFT JOIN ZohoItem ON ZohoItem.ItemId = IssueReturnItem.ItemId      
        
WHERE
	(@IssueItemId	IS NULL OR IssueReturnItem.IssueItemId = @IssueItemId)
AND	(@IssueReturnId	IS NULL OR IssueReturn.IssueReturnId = @IssueReturnId)
AND	(@ItemId		IS NULL OR IssueReturnItem.ItemId      = @ItemId)
AND (@IssueId 		IS NULL OR Issue.IssueId         = @IssueId)
AND (@IssueIdIn     IS NULL OR Issue.IssueId IN(SELECT #IssueIdIn.Id FROM #IssueIdIn))
AND (@ContactId     IS NULL OR Issue.ContactId       = @ContactId)

Group By
    IssueReturnItem.IssueReturnItemId,
    IssueReturnItem.ItemId,
    IssueReturnItem.IssueItemId,
    IssueReturnItem.Piece,
    IssueReturnItem.Quantity,
    IssueReturnItem.RecQuantity,
    IssueReturnItem.Short,
    IssueReturnItem.Rate,
    IssueReturnItem.Description,
    IssueReturnItem.ZohoShortAdjustmentId,
    IssueReturnItem.ZohoReturnAdjustmentId,

    IssueReturn.IssueReturnId,

    IssueReturn.IssueId,

    ZohoItem.ItemName,
    ZohoItem.ZohoItemId,
    ZohoItem.OrganizationId,

    Issue.IssueId,
    Issue.IssueNo,
    Issue.ChallanNo,
    Issue.ContactId

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM
";
        }
        #endregion

        #region MaxIssueNo
        public static string qry_MaxIssueNo()
        {
            // MAX ignores NULL IssueNo values, so only numbered issues count.
            return @"
--qry_MaxIssueNo
Select 
    Max(IssueNo) as IssueNo
From Issue
Where 
    (@ClientId      		IS NULL OR Issue.ClientId	        = @ClientId)
";
        }
        #endregion

        #region MaxIssueReturnNo
        public static string qry_MaxIssueReturnNo()
        {
            // The inner join leaves out returns whose issue is missing; with no matching returns,
            // the single row holds NULL.
            return @"
--qry_MaxIssueReturnNo
Select 
    Max(IssueReturnNo) as IssueReturnNo
From IssueReturn
	INNER JOIN Issue           On Issue.IssueId  = IssueReturn.IssueId
Where 
    (@ClientId      		IS NULL OR Issue.ClientId	        = @ClientId)
";
        }
        #endregion

        #region ZohoPurchaseReceiveItem
        /// <summary>
        /// Returns purchase-receive item lines with their item details, filtered by line id or
        /// receive id; with both parameters NULL it returns every line.
        /// </summary>
        public static string qry_ZohoPurchaseReceiveItem()
        {
            // The item join is LEFT, so a line whose ItemId has no ZohoItem still comes back with
            // NULL item columns. There is no temp table, paging or count here.
            return @"
--qry_ZohoPurchaseReceiveItem

Select
ZohoPurchaseReceiveItem.PurchaseReceiveItemId,
ZohoPurchaseReceiveItem.PurchaseReceiveId,
ZohoPurchaseReceiveItem.POQty,
ZohoPurchaseReceiveItem.PendingReceivedQty,
ZohoPurchaseReceiveItem.ReceivedQty,
ZohoPurchaseReceiveItem.Description,

ZohoItem.ItemId,
ZohoItem.ItemName,
ZohoItem.ZohoItemId,
ZohoItem.OrganizationId

From ZohoPurchaseReceiveItem
    LEFT JOIN ZohoItem ON ZohoItem.ItemId = ZohoPurchaseReceiveItem.ItemId      
        
WHERE 
    (@PurchaseReceiveItemId	IS NULL OR ZohoPurchaseReceiveItem.PurchaseReceiveItemId = @PurchaseReceiveItemId)
AND	(@PurchaseReceiveId	    IS NULL OR ZohoPurchaseReceiveItem.PurchaseReceiveId = @PurchaseReceiveId)
";
        }
        #endregion

        #region Item Group
        public static string qry_ItemGroup()
        {
            // The organization is found by taking the first ZohoOrganization row whose
            // OrganizationId matches the group's, which keeps one row per group even when several
            // rows share that id. @eStatus keeps one status and @eStatusNot drops one, and both
            // can be set. @GroupName must match exactly, while @MasterSearch matches any substring
            // of the name. The final SELECT has no ORDER BY, so the numbered order is only fixed
            // through RowIndex.
            return GetINQuery("OrganizationIdIn") + @"
--qry_ItemGroup

SELECT ROW_NUMBER() OVER (ORDER BY ZohoItemGroup.eStatus, ZohoItemGroup.ItemGroupId DESC) as RowIndex,

	ZohoItemGroup.ItemGroupId,
	ZohoItemGroup.GroupName,
	ZohoItemGroup.ProfitPerc,
	ZohoItemGroup.eStatus,
	ZohoItemGroup.ZohoCategoryId,
	ZohoItemGroup.ZohoParentCategoryId,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

INTO #SM
From ZohoItemGroup
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZohoItemGroup.OrganizationId)
        
WHERE
	(@ItemGroupId	    IS NULL OR ZohoItemGroup.ItemGroupId = @ItemGroupId)
AND	(@GroupName     	IS NULL OR ZohoItemGroup.GroupName = @GroupName)
AND	(@MasterSearch		IS NULL OR ZohoItemGroup.GroupName LIKE '%' + @MasterSearch +'%')

AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)
AND (@OrganizationIdIn  IS NULL OR ZohoOrganization.OrganizationId IN(SELECT #OrganizationIdIn.Id FROM #OrganizationIdIn))

AND (@eStatus 	 IS NULL OR ZohoItemGroup.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoItemGroup.eStatus <> @eStatusNot)

Group By

    ZohoItemGroup.ItemGroupId,
	ZohoItemGroup.GroupName,
	ZohoItemGroup.ProfitPerc,
	ZohoItemGroup.eStatus,
	ZohoItemGroup.ZohoCategoryId,
	ZohoItemGroup.ZohoParentCategoryId,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

ORDER BY ZohoItemGroup.eStatus, ZohoItemGroup.ItemGroupId DESC

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE 
    (@FromRow Is NULL OR RowIndex >= @FromRow)
AND (@ToRow   Is NULL OR RowIndex <= @ToRow)
";
        }
        #endregion

        #region RFQ
        public static string qry_RFQ()
        {
            // FullRFQNumber is the number alone when the prefix is NULL or empty, such as 42, and
            // otherwise prefix, dash and number, such as PQ-42. Vendor counts cover every vendor
            // row of every item. SalesItemList adds ProfitPerc to the vendor rate, so 200 at 15
            // gives 200 + 3000/100 = 230. Both lists take only eAccepted = 1 rows, and
            // stuff(...,1,0,'') removes nothing. RFQStatus takes the first matching case: 3 items
            // with 3 accepted vendors give 6, one accepted gives 5, all refused 7, all rated 4,
            // some rated 3, vendors without rates 2, and none 1.
            return GetINQuery("OrganizationIdIn") + @"
--qry_RFQ

SELECT 
    ROW_NUMBER() OVER (ORDER BY ZohoRFQ.eStatus, ZohoRFQ.RFQId DESC) as RowIndex,
	ZohoRFQ.RFQId,
    CASE WHEN ISNULL(ZohoRFQ.RFQPrefix,'') = '' THEN CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) ELSE ZohoRFQ.RFQPrefix + '-'+ CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) END FullRFQNumber, 
	ISNULL(ZohoRFQ.RFQPrefix,'') AS RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,
	ZohoRFQ.eStatus,
	ZohoRFQ.RequestMailTemplateId,
	ZohoRFQ.SubmittedMailTemplateId,
	ZohoRFQ.ApprovedMailTemplateId,
	ZohoRFQ.FollowUpMailTemplateId,
	ZohoRFQ.RejectionMailTemplateId,
	ZohoRFQ.eModule,
	ZohoRFQ.ModuleId,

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
						WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eVendorResponse = 3) as AttemptLaterResponse,

	stuff((SELECT ISNULL(ZohoItemGroup.GroupName,'') 
			+ '## **' +  CONVERT(VARCHAR, ZohoRFQItemVendor.VendorRate) 
			+ IIF(ZohoRFQItem.DeliveryDate IS NULL,'',' ('+ CONVERT(Varchar,ZohoRFQItem.DeliveryDate,105) +')')
			+ ' ## '
	FROM ZohoRFQItem 
			INNER JOIN ZohoRFQItemVendor ON ZohoRFQItemVendor.RFQItemId = ZohoRFQItem.RFQItemId
            INNER JOIN ZohoItemGroup ON ZohoItemGroup.ItemGroupId = ZohoRFQItem.ItemGroupId
		WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eAccepted = 1
	FOR XML PATH('')), 1, 0, '') AS PurchaseItemList,

    stuff((SELECT ISNULL(ZohoItemGroup.GroupName,'')
			+ '## **' +  CONVERT(VARCHAR, ((ZohoRFQItemVendor.VendorRate) + ((ZohoRFQItemVendor.VendorRate * ZohoItemGroup.ProfitPerc) / 100))) 
			+ IIF(ZohoRFQItem.DeliveryDate IS NULL,'',' ('+ CONVERT(Varchar,ZohoRFQItem.DeliveryDate,105) +')')
			+ ' ## '
	FROM ZohoRFQItem 
            INNER JOIN ZohoRFQItemVendor ON ZohoRFQItemVendor.RFQItemId = ZohoRFQItem.RFQItemId 
            INNER JOIN ZohoItemGroup ON ZohoItemGroup.ItemGroupId = ZohoRFQItem.ItemGroupId
        WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eAccepted = 1
	FOR XML PATH('')), 1, 0, '') AS SalesItemList,

	Client.ClientId,
	Client.ClientName,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

INTO #SM
From ZohoRFQ
    LEFT JOIN Client ON Client.ClientId = ZohoRFQ.ClientId
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZohoRFQ.OrganizationId)
      
WHERE
	(@RFQId	            IS NULL OR ZohoRFQ.RFQId = @RFQId)
AND	(@ClientId	        IS NULL OR Client.ClientId = @ClientId)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)
AND (@OrganizationIdIn  IS NULL OR ZohoOrganization.OrganizationId IN(SELECT #OrganizationIdIn.Id FROM #OrganizationIdIn))
AND	(@RFQPrefix     	IS NULL OR ZohoRFQ.RFQPrefix = @RFQPrefix)
AND	(@RFQNumber     	IS NULL OR ZohoRFQ.RFQNumber = @RFQNumber)

AND (@FromDate          IS NULL OR ZohoRFQ.RFQDate   >= @FromDate)
AND (@ToDate		    IS NULL OR ZohoRFQ.RFQDate   <= @ToDate)

AND	(@eModule     	    IS NULL OR ZohoRFQ.eModule  = @eModule)
AND	(@ModuleId     	    IS NULL OR ZohoRFQ.ModuleId = @ModuleId)

AND	(@MasterSearch		IS NULL OR ZohoRFQ.SalesNote LIKE '%' + @MasterSearch +'%'
                                OR ZohoRFQ.PurchaseNote LIKE '%' + @MasterSearch +'%'
								OR ((SELECT COUNT(1) FROM ZohoRFQItem WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND
										(ZohoRFQItem.ItemPartNo				LIKE  '%' + @MasterSearch +'%'
									  OR ZohoRFQItem.ItemDescription		LIKE  '%' + @MasterSearch +'%'
									  OR ZohoRFQItem.ItemMake				LIKE  '%' + @MasterSearch +'%'
									  OR ZohoRFQItem.ItemModelNo			LIKE  '%' + @MasterSearch +'%'
									  OR ZohoRFQItem.ItemAdditionalDetails	LIKE  '%' + @MasterSearch +'%')) > 0))

AND (@eStatus 	 IS NULL OR ZohoRFQ.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoRFQ.eStatus <> @eStatusNot)

AND (@eVendorResponse IS NULL 
	 OR ((SELECT COUNT(1) FROM ZohoRFQItemVendor
				INNER JOIN ZohoRFQItem ON ZohoRFQItem.RFQItemId = ZohoRFQItemVendor.RFQItemId 
				WHERE ZohoRFQItem.RFQId = ZohoRFQ.RFQId AND ZohoRFQItemVendor.eVendorResponse = @eVendorResponse) > 0))

GROUP BY
    ZohoRFQ.RFQId,
	ZohoRFQ.RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,
	ZohoRFQ.eStatus,
	ZohoRFQ.RequestMailTemplateId,
	ZohoRFQ.SubmittedMailTemplateId,
	ZohoRFQ.ApprovedMailTemplateId,
	ZohoRFQ.FollowUpMailTemplateId,
	ZohoRFQ.RejectionMailTemplateId,
	ZohoRFQ.eModule,
	ZohoRFQ.ModuleId,

	Client.ClientId,
	Client.ClientName,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

ORDER BY ZohoRFQ.eStatus, ZohoRFQ.RFQId DESC

SELECT 
	#SM.*,

    CASE WHEN #SM.TotalItem > 0 AND #SM.TotalItem <= #SM.TotalAcceptedVendor THEN 6
	     WHEN #SM.TotalAcceptedVendor > 0 THEN 5 
		 WHEN (#SM.TotalVendor > 0 AND #SM.TotalRefusedVendor = #SM.TotalVendor) THEN 7
	     WHEN (#SM.TotalVendor > 0 AND #SM.TotalRateedVendor = #SM.TotalVendor) THEN 4
	     WHEN #SM.TotalRateedVendor > 0 THEN 3
	     WHEN #SM.TotalVendor > 0 THEN 2
		 Else 1 END As RFQStatus,

	(Select Count(1) From #SM) TotalRecord

FROM #SM

WHERE 
    (@FromRow Is NULL OR RowIndex >= @FromRow)
AND (@ToRow   Is NULL OR RowIndex <= @ToRow)
";
        }
        #endregion

        #region RFQItemVendor
        /// <summary>
        /// Returns one row per vendor quote on an RFQ item, with the item and its RFQ fields. It is
        /// filtered by vendor, item, RFQ, the #RFQIdIn list, organization and status, and has no
        /// paging or count.
        /// </summary>
        public static string qry_RFQItemVendor()
        {
            // The inner joins drop quotes whose item or RFQ is missing. The organization is the
            // first row matching the RFQ's OrganizationId and stays NULL if there is none, in
            // which case a non-NULL @OrganizationId removes the row. FullRFQNumber is built as in
            // qry_RFQ, giving 'PQ-42' or '42'.
            return GetINQuery("RFQIdIn") + @"
SELECT
	IV.RFQItemVendorId,
	IV.ZohoContactId,
	IV.VendorRate,
	IV.eVendorResponse,
	IV.DeliveryDay,
	IV.Note,
	IV.eAccepted,

	Item.RFQItemId,
	Item.ItemGroupId,
	Item.Quantity,
	Item.DeliveryDate,
	Item.ItemPartNo,
	Item.ItemDescription,
	Item.ItemMake,
	Item.ItemModelNo,
	Item.ItemAdditionalDetails,

	ZohoRFQ.RFQId,
    CASE WHEN ISNULL(ZohoRFQ.RFQPrefix,'') = '' THEN CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) ELSE ZohoRFQ.RFQPrefix + '-'+ CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) END FullRFQNumber, 
	ISNULL(ZohoRFQ.RFQPrefix,'') AS RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,
	ZohoRFQ.ClientId,
	ZohoRFQ.TermsAndCondition,
	ZohoRFQ.RequestMailTemplateId,
	ZohoRFQ.SubmittedMailTemplateId,
	ZohoRFQ.ApprovedMailTemplateId,
	ZohoRFQ.FollowUpMailTemplateId,
	ZohoRFQ.RejectionMailTemplateId,
	ZohoRFQ.eModule,
	ZohoRFQ.ModuleId,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

FROM ZohoRFQItemVendor IV
	INNER JOIN ZohoRFQItem Item ON Item.RFQItemId = IV.RFQItemId
	INNER JOIN ZohoRFQ ON ZohoRFQ.RFQId = Item.RFQId
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZohoRFQ.OrganizationId)
      
WHERE
	(@RFQItemVendorId	IS NULL OR IV.RFQItemVendorId = @RFQItemVendorId)
AND	(@ZohoContactId		IS NULL OR IV.ZohoContactId = @ZohoContactId)
AND	(@RFQItemId	        IS NULL OR Item.RFQItemId = @RFQItemId)
AND	(@RFQId	            IS NULL OR ZohoRFQ.RFQId = @RFQId)
AND (@RFQIdIn           IS NULL OR ZohoRFQ.RFQId IN(SELECT #RFQIdIn.Id FROM #RFQIdIn))
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)

AND (@eStatus 	 IS NULL OR ZohoRFQ.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoRFQ.eStatus <> @eStatusNot)

GROUP BY
	IV.RFQItemVendorId,
	IV.ZohoContactId,
	IV.VendorRate,
	IV.eVendorResponse,
	IV.DeliveryDay,
	IV.Note,
	IV.eAccepted,

	Item.RFQItemId,
	Item.ItemGroupId,
	Item.Quantity,
	Item.DeliveryDate,
	Item.ItemPartNo,
	Item.ItemDescription,
	Item.ItemMake,
	Item.ItemModelNo,
	Item.ItemAdditionalDetails,

	ZohoRFQ.RFQId,
	ZohoRFQ.RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,
	ZohoRFQ.ClientId,
	ZohoRFQ.TermsAndCondition,
	ZohoRFQ.RequestMailTemplateId,
	ZohoRFQ.SubmittedMailTemplateId,
	ZohoRFQ.ApprovedMailTemplateId,
	ZohoRFQ.FollowUpMailTemplateId,
	ZohoRFQ.RejectionMailTemplateId,
	ZohoRFQ.eModule,
	ZohoRFQ.ModuleId,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName
";
        }
        #endregion

        #region MaxRFQNumber
        public static string qry_MaxRFQNumber()
        {
            // With no match, the single row holds NULL. Passing NULL for @RFQPrefix spans all
            // prefixes rather than selecting RFQs without one.
            return @"
--qry_MaxRFQNumber

SELECT 
    MAX(ZohoRFQ.RFQNumber) as RFQNumber

FROM ZohoRFQ
WHERE 
    (@OrganizationId    IS NULL OR ZohoRFQ.OrganizationId   = @OrganizationId)
AND	(@RFQPrefix     	IS NULL OR ZohoRFQ.RFQPrefix        = @RFQPrefix)
AND (@eStatusNot        IS NULL OR ZohoRFQ.eStatus          <> @eStatusNot)
";
        }
        #endregion
    }
}
