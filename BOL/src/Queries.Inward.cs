/*
 * Builds the SQL text for inward records, their items, their returns and return items, and the
 * highest inward and return numbers. Each query expects the caller to supply every @ parameter it
 * names, and a NULL value turns that filter off. The listing queries first gather rows into a #SM
 * temporary table and then select from it. Each adds TotalRecord, the count of rows in #SM, so a
 * caller gets the full match count alongside a single page.
 */
namespace BOL
{
    public partial class Queries
    {
        public static string qry_Inward() { return @"
--qry_Inward
SELECT ROW_NUMBER() OVER (ORDER BY Inward.InwardNo) as RowIndex,

Inward.InwardId,
Inward.InwardNo,
Inward.InwardDate,
Inward.ChallanNo,
CONVERT(VARCHAR, Inward.InwardId) + ' - ' + CONVERT(VARCHAR, Inward.ChallanNo) as InwardName,

ZohoContact.ContactId,
ZohoContact.ContactName,

--Inward Item
IsNull((SELECT SUM(InwardItem.Piece) FROM InwardItem WHERE InwardItem.InwardId = Inward.InwardId), 0) as TotalPiece,
IsNull((SELECT SUM(InwardItem.Quantity) FROM InwardItem WHERE InwardItem.InwardId = Inward.InwardId), 0) as TotalQuantity,

reverse(stuff(reverse((SELECT ZohoItem.ItemName + ' ('+ CONVERT(VARCHAR, IsNull(InwardItem.Piece, 0)) + ' Pcs. ' + CONVERT(VARCHAR, InwardItem.Quantity) + ' Qty), ' 
	FROM InwardItem LEFT JOIN ZohoItem ON ZohoItem.ItemId = InwardItem.ItemId
	WHERE InwardItem.InwardId = Inward.InwardId
	FOR XML PATH(''))), 1, 2, '')) AS InwardItemList,	

--Return Item
IsNull((SELECT SUM(InwardReturnItem.Piece) FROM InwardReturnItem LEFT JOIN InwardReturn ON InwardReturn.InwardReturnId = InwardReturnItem.InwardReturnId WHERE InwardReturn.InwardId = Inward.InwardId), 0) as TotalReturnPiece,
IsNull((SELECT SUM(InwardReturnItem.Quantity) FROM InwardReturnItem LEFT JOIN InwardReturn ON InwardReturn.InwardReturnId = InwardReturnItem.InwardReturnId WHERE InwardReturn.InwardId = Inward.InwardId), 0) as TotalReturnQuantity,
IsNull((SELECT SUM(InwardReturnItem.RecQuantity) FROM InwardReturnItem LEFT JOIN InwardReturn ON InwardReturn.InwardReturnId = InwardReturnItem.InwardReturnId WHERE InwardReturn.InwardId = Inward.InwardId), 0) as TotalReturnRecQuantity,
IsNull((SELECT SUM(InwardReturnItem.Short) FROM InwardReturnItem LEFT JOIN InwardReturn ON InwardReturn.InwardReturnId = InwardReturnItem.InwardReturnId WHERE InwardReturn.InwardId = Inward.InwardId), 0) as TotalReturnShort,

reverse(stuff(reverse((SELECT 'SA-' + CONVERT(VARCHAR,InwardReturn.InwardReturnId) + 'EAT BB' + CONVERT(VARCHAR, InwardReturn.InwardReturnNo) + '-' + CONVERT(VARCHAR, InwardReturn.InwardReturnDate, 103) + ', Challan: ' + IsNull(InwardReturn.ChallanNo, '') + ', Bill: ' + IsNull(InwardReturn.BillNo, '') + 'BBO NL' +
	(reverse(stuff(reverse((SELECT InwardZohoItem.ItemName + '-' + ZohoItem.ItemName + ' ('+ CONVERT(VARCHAR, IsNull(InwardReturnItem.Piece, 0)) + ' Pcs.  ' + CONVERT(VARCHAR, InwardReturnItem.Quantity) + ' Qty, RQ: ' + CONVERT(VARCHAR, IsNull(InwardReturnItem.RecQuantity, 0))+ ', Short: ' + CONVERT(VARCHAR, IsNull(InwardReturnItem.Short, 0)) + ') NL' 
		FROM InwardReturnItem 
			LEFT JOIN ZohoItem ON ZohoItem.ItemId = InwardReturnItem.ItemId
			LEFT JOIN ZohoItem InwardZohoItem ON InwardZohoItem.ItemId = InwardReturnItem.InwardItemId
		WHERE InwardReturnItem.InwardReturnId = InwardReturn.InwardReturnId
		FOR XML PATH(''))), 1, 2, ''))) + 'EA NL' 
	FROM InwardReturn
	WHERE InwardReturn.InwardId = Inward.InwardId
	FOR XML PATH(''))), 1, 2, '')) AS ReturnItemList,

--Pending Item
(Case When ((Select SUM(InwardItem.Quantity) From InwardItem WHERE InwardItem.InwardId = Inward.InwardId) - IsNull((Select SUM(InwardReturnItem.Quantity) From InwardReturnItem LEFT JOIN InwardReturn ON InwardReturn.InwardReturnId = InwardReturnItem.InwardReturnId WHERE InwardReturn.InwardId = Inward.InwardId), 0)) > 0 Then 
(reverse(stuff(reverse((SELECT ZohoItem.ItemName + ' (' 
	+ CONVERT(VARCHAR, InwardItem.Piece - (IsNull((Select SUM(InwardReturnItem.Piece) From InwardReturnItem LEFT JOIN InwardReturn ON InwardReturn.InwardId = Inward.InwardId Where InwardReturnItem.InwardItemId = InwardItem.ItemId AND InwardReturnItem.InwardReturnId = InwardReturn.InwardReturnId), 0))) + ' Pcs. ' 
	+ CONVERT(VARCHAR, InwardItem.Quantity - (IsNull((Select SUM(InwardReturnItem.Quantity) From InwardReturnItem LEFT JOIN InwardReturn ON InwardReturn.InwardId = Inward.InwardId Where InwardReturnItem.InwardItemId = InwardItem.ItemId AND InwardReturnItem.InwardReturnId = InwardReturn.InwardReturnId), 0))) + ' Qty), ' 
	FROM InwardItem LEFT JOIN ZohoItem ON ZohoItem.ItemId = InwardItem.ItemId
	WHERE InwardItem.InwardId = Inward.InwardId
	FOR XML PATH(''))), 1, 2, '')))
Else '' 
End)
AS PendingItemList,

Client.ClientId,
Client.ClientName

INTO #SM
From Inward
	INNER JOIN ZohoContact On ZohoContact.ContactId  = Inward.ContactId
	INNER JOIN Client  On Client.ClientId  = Inward.ClientId
	
Where
		(@InwardId		    IS NULL OR Inward.InwardId	    = @InwardId)
	AND	(@ClientId      		IS NULL OR Client.ClientId	        = @ClientId)
	AND	(@ContactId      		IS NULL OR ZohoContact.ContactId	        = @ContactId)

    AND	(@MasterSearch		    IS NULL OR Inward.ChallanNo	LIKE '%' + @MasterSearch +'%'
                                        OR Client.ClientName	        LIKE '%' + @MasterSearch +'%')
Group By

    Inward.InwardId,
    Inward.InwardNo,
    Inward.InwardDate,
    Inward.ChallanNo,

    ZohoContact.ContactId,
    ZohoContact.ContactName,

    Client.ClientId,
    Client.ClientName

DELETE FROM #SM WHERE NOT (@IsPendingReturn IS NULL OR (@IsPendingReturn = 1 AND (#SM.TotalQuantity - #SM.TotalReturnQuantity) > 0))

;WITH RN AS (SELECT RowIndex, ROW_NUMBER() OVER (ORDER BY InwardNo) as NewRowIndex FROM #SM)
UPDATE RN SET RowIndex = NewRowIndex

SELECT 
	#SM.*,
	(#SM.TotalPiece - #SM.TotalReturnPiece) as TotalPendignPiece,
	(#SM.TotalQuantity - #SM.TotalReturnQuantity) as TotalPendignQuantity,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
	AND (@IsPendingReturn IS NULL OR (@IsPendingReturn = 1 AND (#SM.TotalQuantity - #SM.TotalReturnQuantity) > 0))

";} }

    public partial class Queries
    {
        public static string qry_InwardItem() { return @"
--qry_InwardItem

Select

InwardItem.InwardItemId,
InwardItem.ItemId,
InwardItem.Piece,
InwardItem.Quantity,
InwardItem.Rate,
InwardItem.Description,
InwardItem.ZohoAdjustmentId,

Inward.InwardId,
Inward.InwardNo,
Inward.ChallanNo,
Inward.ContactId,

ZohoItem.ItemName,
ZohoItem.ZohoItemId,
ZohoItem.OrganizationId,

(ISNULL(InwardItem.Piece, 0) - ISNULL((Select SUM(IRI.Piece) From InwardReturnItem as IRI LEFT JOIN InwardReturn IR ON IR.InwardReturnId = IRI.InwardReturnId Where IRI.InwardItemId = InwardItem.ItemId AND IR.InwardId = Inward.InwardId), 0)) as pendingPiece,
(ISNULL(InwardItem.Quantity, 0) - ISNULL((Select SUM(IRI.Quantity) From InwardReturnItem IRI LEFT JOIN InwardReturn IR ON IR.InwardReturnId = IRI.InwardReturnId Where IRI.InwardItemId = InwardItem.ItemId AND IR.InwardId = Inward.InwardId), 0)) as pendingQuantity

INTO #SM
From InwardItem
    LEFT JOIN Inward ON Inward.InwardId = InwardItem.InwardId      
    LEFT JOIN ZohoItem ON ZohoItem.ItemId = InwardItem.ItemId      
        
WHERE
	(@InwardItemId	IS NULL OR InwardItem.InwardItemId = @InwardItemId)
AND	(@InwardId		IS NULL OR Inward.InwardId      = @InwardId)
AND	(@ItemId		IS NULL OR InwardItem.ItemId      = @ItemId)
AND (@InwardId 		IS NULL OR Inward.InwardId         = @InwardId)
AND (@ContactId     IS NULL OR Inward.ContactId       = @ContactId)

Group By
    InwardItem.InwardItemId,
    InwardItem.ItemId,
    InwardItem.Piece,
    InwardItem.Quantity,
    InwardItem.Rate,
    InwardItem.Description,
    InwardItem.ZohoAdjustmentId,

    ZohoItem.ItemName,
    ZohoItem.ZohoItemId,
    ZohoItem.OrganizationId,

    Inward.InwardId,
    Inward.InwardNo,
    Inward.ChallanNo,
    Inward.ContactId

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM
WHERE
	(@IsPendingReturn	IS NULL OR (@IsPendingReturn = 1 AND #SM.pendingQuantity > 0))
";} }

    public partial class Queries
    {

        public static string qry_InwardReturn() { return 
            GetINQuery("InwardIdIn") + @"
--qry_InwardReturn
SELECT ROW_NUMBER() OVER (ORDER BY Inward.InwardNo) as RowIndex,

InwardReturn.InwardReturnId,
InwardReturn.InwardReturnNo,
InwardReturn.InwardReturnDate,
InwardReturn.BillNo,
InwardReturn.ChallanNo,

Inward.InwardId,
Inward.InwardNo,
Inward.InwardDate,
Inward.ContactId,

Client.ClientId,
Client.ClientName

INTO #SM
From InwardReturn
	INNER JOIN Inward  On Inward.InwardId  = InwardReturn.InwardId
	INNER JOIN Client On Client.ClientId  = Inward.ClientId
	
Where
		(@InwardReturnId	IS NULL OR InwardReturn.InwardReturnId    = @InwardReturnId)
	AND	(@InwardId      	IS NULL OR Inward.InwardId	            = @InwardId)
	AND	(@ClientId      IS NULL OR Client.ClientId	            = @ClientId)
    AND (@InwardIdIn       IS NULL OR Inward.InwardId IN(SELECT #InwardIdIn.Id FROM #InwardIdIn))

    AND	(@MasterSearch		    IS NULL OR InwardReturn.ChallanNo	LIKE '%' + @MasterSearch +'%'
                                        OR Inward.ChallanNo	LIKE '%' + @MasterSearch +'%'
                                        OR Client.ClientName	        LIKE '%' + @MasterSearch +'%')
Group By
    InwardReturn.InwardReturnId,
    InwardReturn.InwardReturnNo,
    InwardReturn.InwardReturnDate,
    InwardReturn.BillNo,
    InwardReturn.ChallanNo,

    Inward.InwardId,
    Inward.InwardNo,
    Inward.InwardDate,
    Inward.ContactId,

    Client.ClientId,
    Client.ClientName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
";} }

    public partial class Queries
    {
        public static string qry_InwardReturnItem() { return 
            GetINQuery("InwardIdIn") + @"
--qry_InwardReturnItem

Select

InwardReturnItem.InwardReturnItemId,
InwardReturnItem.InwardItemId,
InwardReturnItem.ItemId,
InwardReturnItem.Piece,
InwardReturnItem.Quantity,
InwardReturnItem.RecQuantity,
InwardReturnItem.Short,
InwardReturnItem.Rate,
InwardReturnItem.Description,
InwardReturnItem.ZohoShortAdjustmentId,
InwardReturnItem.ZohoReturnAdjustmentId,

InwardReturn.InwardReturnId,

ZohoItem.ItemName,
ZohoItem.ZohoItemId,
ZohoItem.OrganizationId,

Inward.InwardId,
Inward.InwardNo,
Inward.ChallanNo,
Inward.ContactId

INTO #SM
From InwardReturnItem
    LEFT JOIN InwardReturn ON InwardReturn.InwardReturnId = InwardReturnItem.InwardReturnId      
    LEFT JOIN Inward ON Inward.InwardId = InwardReturn.InwardId      
    LEFT JOIN ZohoItem ON ZohoItem.ItemId = InwardReturnItem.ItemId      
        
WHERE
	(@InwardItemId	IS NULL OR InwardReturnItem.InwardItemId = @InwardItemId)
AND	(@InwardReturnId	IS NULL OR InwardReturn.InwardReturnId = @InwardReturnId)
AND	(@ItemId		IS NULL OR InwardReturnItem.ItemId      = @ItemId)
AND (@InwardId 		IS NULL OR Inward.InwardId         = @InwardId)
AND (@InwardIdIn     IS NULL OR Inward.InwardId IN(SELECT #InwardIdIn.Id FROM #InwardIdIn))
AND (@ContactId     IS NULL OR Inward.ContactId       = @ContactId)

Group By
    InwardReturnItem.InwardReturnItemId,
    InwardReturnItem.ItemId,
    InwardReturnItem.InwardItemId,
    InwardReturnItem.Piece,
    InwardReturnItem.Quantity,
    InwardReturnItem.RecQuantity,
    InwardReturnItem.Short,
    InwardReturnItem.Rate,
    InwardReturnItem.Description,
    InwardReturnItem.ZohoShortAdjustmentId,
    InwardReturnItem.ZohoReturnAdjustmentId,

    InwardReturn.InwardReturnId,

    InwardReturn.InwardId,

    ZohoItem.ItemName,
    ZohoItem.ZohoItemId,
    ZohoItem.OrganizationId,

    Inward.InwardId,
    Inward.InwardNo,
    Inward.ChallanNo,
    Inward.ContactId

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM
";} }

    public partial class Queries
    {

        public static string qry_MaxInwardNo() { return @"
--qry_MaxInwardNo
Select 
    Max(InwardNo) as InwardNo
From Inward
Where 
    (@ClientId      		IS NULL OR Inward.ClientId	        = @ClientId)
"; }

        /// <summary>
        /// Works like qry_MaxInwardNo, but the client comes from each return's parent Inward
        /// through the inner join. Returns whose inward row is missing are therefore never counted.
        /// </summary>
        public static string qry_MaxInwardReturnNo() { return @"
--qry_MaxInwardReturnNo
Select 
    Max(InwardReturnNo) as InwardReturnNo
From InwardReturn
	INNER JOIN Inward           On Inward.InwardId  = InwardReturn.InwardId
Where 
    (@ClientId      		IS NULL OR Inward.ClientId	        = @ClientId)
"; }
    }

}
