/*
 * Builds a paged ZohoContact search. Two GetINQuery preludes fill #ContactIdIn and
 * #ZohoContactIdIn from comma lists. Matching rows are numbered by status then name into #SM. The
 * final SELECT returns RowIndex @FromRow through @ToRow, each row with TotalRecord, the unpaged
 * match count.
 */
namespace BOL
{
    public partial class Queries
    {
        public static string qry_ZohoContact() { return
            GetINQuery("ContactIdIn") +
            GetINQuery("ZohoContactIdIn") + @"
--qry_ZohoContact

SELECT ROW_NUMBER() OVER (ORDER BY ZohoContact.eStatus, ZohoContact.ContactName) as RowIndex,
	ZohoContact.ContactId,
	ZohoContact.OrganizationId,
	ZohoContact.ContactName,
	ZohoContact.BankAccountName,
	ZohoContact.MobileNo,
	ZohoContact.PhoneNo,
	ZohoContact.Email,
	ZohoContact.GSTNo,
	ZohoContact.Address,
	ZohoContact.City,
	ZohoContact.State,
	ZohoContact.Country,
	ZohoContact.Pincode,
	ZohoContact.eContactType,
	ZohoContact.ZohoContactId,
	ZohoContact.eStatus,

    Client.ClientId,
    Client.ClientName

INTO #SM
FROM ZohoContact
    LEFT JOIN Client ON Client.ClientId = ZohoContact.ClientId      
        
WHERE
	(@ContactId	    IS NULL OR ZohoContact.ContactId = @ContactId)
AND (@ContactIdIn   IS NULL OR ZohoContact.ContactId IN(SELECT #ContactIdIn.Id FROM #ContactIdIn))
AND	(@eContactType  IS NULL OR ZohoContact.eContactType = @eContactType)
AND	(@OrganizationId IS NULL OR ZohoContact.OrganizationId = @OrganizationId)

AND	(@ZohoContactId   IS NULL OR ZohoContact.ZohoContactId = @ZohoContactId)
AND (@ZohoContactIdIn IS NULL OR ZohoContact.ZohoContactId IN(SELECT #ZohoContactIdIn.Id FROM #ZohoContactIdIn))

AND	(@ClientId      IS NULL OR Client.ClientId = @ClientId)

AND	(@MasterSearch	IS NULL OR ZohoContact.ContactName		LIKE '%' + @MasterSearch +'%'
							OR ZohoContact.BankAccountName	LIKE '%' + @MasterSearch +'%'
							OR ZohoContact.MobileNo			LIKE '%' + @MasterSearch +'%'
							OR ZohoContact.PhoneNo			LIKE '%' + @MasterSearch +'%')

AND (@eStatus 		IS NULL OR ZohoContact.eStatus = @eStatus)
AND (@eStatusNot 	IS NULL OR ZohoContact.eStatus <> @eStatusNot)

ORDER BY ZohoContact.eStatus, ZohoContact.ContactName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE 
    (@FromRow Is NULL OR RowIndex >= @FromRow)
AND (@ToRow   Is NULL OR RowIndex <= @ToRow)

ORDER BY RowIndex
";} }

}
