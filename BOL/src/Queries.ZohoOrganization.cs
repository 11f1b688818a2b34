/*
 * Builds two SQL texts over ZohoOrganization in which any parameter left NULL switches its filter
 * off. The detail query joins the client and splices in the FullAddress columns and AddressJoin
 * joins keyed on OrgAddressId. The grid query numbers the filtered rows by name into #SM, then
 * returns one page with a total count and drops #SM.
 */
namespace BOL
{
    public partial class Queries
    {
        public static string qry_ZohoOrganization() { return @"
--qry_ZohoOrganization

SELECT 
    ZohoOrganization.ZohoOrganizationId,
    ZohoOrganization.ClientId,
    ZohoOrganization.OrganizationName,
    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrgAddressId,

    Client.ClientId,
    Client.ClientName,

	" + FullAddress() + @" 

FROM ZohoOrganization
    LEFT JOIN Client ON Client.ClientId = ZohoOrganization.ClientId" + AddressJoin("ZohoOrganization.OrgAddressId") + @" WHERE
    (@ZohoOrganizationId    IS NULL OR ZohoOrganization.ZohoOrganizationId  = @ZohoOrganizationId)
AND (@OrganizationId        IS NULL OR ZohoOrganization.OrganizationId      = @OrganizationId)
AND	(@ClientId	            IS NULL OR Client.ClientId                      = @ClientId)
"; }

        public static string qry_ZohoOrganization_Grid() { return @"
--qry_ZohoOrganization_Grid

SELECT
    ROW_NUMBER() OVER (ORDER BY OrganizationName) as RowIndex,
	ZohoOrganizationId,
	OrganizationName,
	OrganizationId,
	ClientId

INTO #SM
FROM ZohoOrganization
WHERE
    (@ZohoOrganizationId    IS NULL OR ZohoOrganizationId   =           @ZohoOrganizationId)
AND (@OrganizationId        IS NULL OR OrganizationId       =           @OrganizationId)
AND	(@ClientId	            IS NULL OR ClientId             =           @ClientId)
AND	(@MasterSearch	        IS NULL OR OrganizationName	    LIKE '%' +  @MasterSearch +'%'
							        OR OrganizationId	    LIKE '%' +  @MasterSearch +'%')

ORDER BY OrganizationName

---------------------------------------------------------------------------------------------------------------

--DECLARE @TotalRecord INT = 0;
--SELECT @TotalRecord = COUNT(1) FROM #SM

" + AddTotalRecord("#SM") + @"

---------------------------------------------------------------------------------------------------------------

SELECT 
	#SM.*,
	@TotalRecord AS TotalRecord

FROM #SM
WHERE 
    (@FromRow Is NULL OR RowIndex >= @FromRow)
AND (@ToRow   Is NULL OR RowIndex <= @ToRow)

DROP TABLE #SM
"; }

    }


}
