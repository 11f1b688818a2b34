/*
 * Builds the T-SQL text for the issue list as one batch. The first statement fills temp table #SM
 * with one row per issue, plus totals and text summaries taken from that issue's items and
 * returns. The second statement reads #SM, pages it, adds pending totals and the overall row
 * count, so both statements must run in the same batch. The text references @IssueId, @ClientId,
 * @eIssueType, @MasterSearch, @FromRow and @ToRow, so the caller binds every one of them and
 * passes NULL to switch that filter off.
 */
namespace BOL
{
    public partial class Queries
    {

        public static string qry_Issue() { return @"
--qry_Issue
SELECT ROW_NUMBER() OVER (ORDER BY Issue.IssueNo DESC) as RowIndex,

Issue.IssueId,
Issue.IssueNo,
Issue.IssueDate,
Issue.ChallanNo,
Issue.BillNo,
Issue.eIssueType,

ZohoContact.ContactId,
ZohoContact.OrganizationId,
ZohoContact.ContactName,

PurchaseContact.ContactId PurchaseContactId,
PurchaseContact.ContactName PurchaseContactName,

--Issue Item
IsNull((SELECT SUM(IssueItem.Piece) FROM IssueItem WHERE IssueItem.IssueId = Issue.IssueId), 0) as TotalPiece,
IsNull((SELECT SUM(IssueItem.Quantity) FROM IssueItem WHERE IssueItem.IssueId = Issue.IssueId), 0) as TotalQuantity,

reverse(stuff(reverse((SELECT ZohoItem.ItemName + ' ('+ CONVERT(VARCHAR, IssueItem.Piece) + ' Pcs. ' + CONVERT(VARCHAR, IssueItem.Quantity) + ' Qty), ' 
	FROM IssueItem LEFT JOIN ZohoItem ON ZohoItem.ItemId = IssueItem.ItemId
	WHERE IssueItem.IssueId = Issue.IssueId
	FOR XML PATH(''))), 1, 2, '')) AS IssueItemList,	

--Return Item
IsNull((SELECT SUM(IssueReturnItem.Piece) FROM IssueReturnItem LEFT JOIN IssueReturn ON IssueReturn.IssueReturnId = IssueReturnItem.IssueReturnId WHERE IssueReturn.IssueId = Issue.IssueId), 0) as TotalReturnPiece,
IsNull((SELECT SUM(IssueReturnItem.Quantity) FROM IssueReturnItem LEFT JOIN IssueReturn ON IssueReturn.IssueReturnId = IssueReturnItem.IssueReturnId WHERE IssueReturn.IssueId = Issue.IssueId), 0) as TotalReturnQuantity,
IsNull((SELECT SUM(IssueReturnItem.RecQuantity) FROM IssueReturnItem LEFT JOIN IssueReturn ON IssueReturn.IssueReturnId = IssueReturnItem.IssueReturnId WHERE IssueReturn.IssueId = Issue.IssueId), 0) as TotalReturnRecQuantity,
IsNull((SELECT SUM(IssueReturnItem.Short) FROM IssueReturnItem LEFT JOIN IssueReturn ON IssueReturn.IssueReturnId = IssueReturnItem.IssueReturnId WHERE IssueReturn.IssueId = Issue.IssueId), 0) as TotalReturnShort,

reverse(stuff(reverse((SELECT 'SA-' + CONVERT(VARCHAR,IssueReturn.IssueReturnId) + 'EAT BB' + CONVERT(VARCHAR, IssueReturn.IssueReturnNo) + '-' + CONVERT(VARCHAR, IssueReturn.IssueReturnDate, 103) + ', Lot: ' + IsNull(IssueReturn.MillLotNo, '') + ', Challan: ' + IsNull(IssueReturn.ChallanNo, '') + ', Bill: ' + IsNull(IssueReturn.BillNo, '') + 'BBO NL' +
	(reverse(stuff(reverse((SELECT IssueZohoItem.ItemName + '-' + ZohoItem.ItemName + 'NL('+ CONVERT(VARCHAR, IssueReturnItem.Piece) + 'Pcs.  ' + CONVERT(VARCHAR, IssueReturnItem.Quantity) + 'Qty, RQ: ' + CONVERT(VARCHAR, IssueReturnItem.RecQuantity)+ ', Short: ' + CONVERT(VARCHAR, IssueReturnItem.Short) + ') NL' 
		FROM IssueReturnItem 
			LEFT JOIN ZohoItem ON ZohoItem.ItemId = IssueReturnItem.ItemId
			LEFT JOIN ZohoItem IssueZohoItem ON IssueZohoItem.ItemId = IssueReturnItem.IssueItemId
		WHERE IssueReturnItem.IssueReturnId = IssueReturn.IssueReturnId
		FOR XML PATH(''))), 1, 2, ''))) + 'EA NL' 
	FROM IssueReturn
	WHERE IssueReturn.IssueId = Issue.IssueId
	FOR XML PATH(''))), 1, 2, '')) AS ReturnItemList,

--Pending Item
(Case When ((Select SUM(IssueItem.Quantity) From IssueItem WHERE IssueItem.IssueId = Issue.IssueId) - IsNull((Select SUM(IssueReturnItem.Quantity) From IssueReturnItem LEFT JOIN IssueReturn ON IssueReturn.IssueReturnId = IssueReturnItem.IssueReturnId WHERE IssueReturn.IssueId = Issue.IssueId), 0)) > 0 Then 
(reverse(stuff(reverse((SELECT ZohoItem.ItemName + 'NL(' 
	+ CONVERT(VARCHAR, IssueItem.Piece - (IsNull((Select SUM(IssueReturnItem.Piece) From IssueReturnItem LEFT JOIN IssueReturn ON IssueReturn.IssueId = Issue.IssueId Where IssueReturnItem.IssueItemId = IssueItem.ItemId AND IssueReturnItem.IssueReturnId = IssueReturn.IssueReturnId), 0))) + ' Pcs. ' 
	+ CONVERT(VARCHAR, IssueItem.Quantity - (IsNull((Select SUM(IssueReturnItem.Quantity) From IssueReturnItem LEFT JOIN IssueReturn ON IssueReturn.IssueId = Issue.IssueId Where IssueReturnItem.IssueItemId = IssueItem.ItemId AND IssueReturnItem.IssueReturnId = IssueReturn.IssueReturnId), 0))) + ' Qty), ' 
	FROM IssueItem LEFT JOIN ZohoItem ON ZohoItem.ItemId = IssueItem.ItemId
	WHERE IssueItem.IssueId = Issue.IssueId
	FOR XML PATH(''))), 1, 2, '')))
Else '' 
End)
AS PendingItemList,

Inward.InwardId,
Inward.InwardNo,
Inward.InwardDate,
Inward.ChallanNo InwardChallanNo,
InwardContact.ContactId InwardContactId,
InwardContact.ContactName InwardContactName,

Client.ClientId,
Client.ClientName

INTO #SM
From Issue
	INNER JOIN ZohoContact On ZohoContact.ContactId  = Issue.ContactId
	LEFT  JOIN ZohoContact PurchaseContact On PurchaseContact.ContactId  = Issue.PurchaseContactId
	INNER JOIN Client  On Client.ClientId  = Issue.ClientId
	LEFT  JOIN Inward On Inward.InwardId  = (IsNull((SELECT TOP(1) InwardId FROM IssueItem WHERE IssueItem.IssueId = Issue.IssueId), 0))
	LEFT  JOIN ZohoContact InwardContact On InwardContact.ContactId  = Inward.ContactId
	
Where
		(@IssueId		    IS NULL OR Issue.IssueId	    = @IssueId)
	AND	(@ClientId      		IS NULL OR Client.ClientId	        = @ClientId)
	AND	(@eIssueType      		IS NULL OR Issue.eIssueType	        = @eIssueType)

    AND	(@MasterSearch		    IS NULL OR Issue.ChallanNo	LIKE '%' + @MasterSearch +'%'
                                        OR Client.ClientName	        LIKE '%' + @MasterSearch +'%')
Group By

    Issue.IssueId,
    Issue.IssueNo,
    Issue.IssueDate,
    Issue.ChallanNo,
    Issue.BillNo,
    Issue.eIssueType,

    ZohoContact.ContactId,
    ZohoContact.OrganizationId,
    ZohoContact.ContactName,

    PurchaseContact.ContactId,
    PurchaseContact.ContactName,

    Inward.InwardId,
	Inward.InwardNo,
	Inward.InwardDate,
	Inward.ChallanNo,
	InwardContact.ContactId,
	InwardContact.ContactName,

    Client.ClientId,
    Client.ClientName

SELECT 
	#SM.*,
	(#SM.TotalPiece - #SM.TotalReturnPiece) as TotalPendignPiece,
	(#SM.TotalQuantity - #SM.TotalReturnQuantity) as TotalPendignQuantity,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
";} }

}
