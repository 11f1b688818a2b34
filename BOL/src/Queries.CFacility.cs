/*
 * Supplies SQL text for reading facilities with their organization, one string per static method
 * of the partial Queries class. Every filter takes the form "@Param IS NULL OR column = @Param",
 * so binding NULL turns that filter off, yet each parameter must still be declared on the command
 * for the batch to compile.
 */
namespace BOL
{
    public partial class Queries
    {
        public static string qry_CFacility()
        {
            // The GetINQuery text comes first because the OrganizationIdIn filter reads
            // #OrganizationIdIn in the same batch. ROW_NUMBER runs after GROUP BY and orders by
            // eStatus, then highest CFacilityId first; with @FromRow 11 and @ToRow 20 the caller
            // gets rows 11 through 20 while TotalRecord still reports, say, 57.
            string qry = GetINQuery("OrganizationIdIn") + @"
--qry_CFacility

SELECT ROW_NUMBER() OVER (ORDER BY CFacility.eStatus, CFacility.CFacilityId DESC) as RowIndex,

	CFacility.CFacilityId,
	CFacility.FacilityName,
	CFacility.Extention,
	CFacility.IsDefaultFacility,
	CFacility.eStatus,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

INTO #SM
From ZohoCFacility CFacility
    INNER JOIN ZohoOrganization ON ZohoOrganization.OrganizationId = CFacility.OrganizationId
        
WHERE
	(@CFacilityId	    IS NULL OR CFacility.CFacilityId = @CFacilityId)
AND	(@FacilityName     	IS NULL OR CFacility.FacilityName = @FacilityName)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)
AND	(@ClientId	        IS NULL OR ZohoOrganization.ClientId = @ClientId)
AND (@OrganizationIdIn  IS NULL OR ZohoOrganization.OrganizationId IN(SELECT #OrganizationIdIn.Id FROM #OrganizationIdIn))

AND	(@MasterSearch		IS NULL OR CFacility.FacilityName LIKE '%' + @MasterSearch +'%')

AND (@eStatus 	 IS NULL OR CFacility.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR CFacility.eStatus <> @eStatusNot)

Group By

    CFacility.CFacilityId,
	CFacility.FacilityName,
	CFacility.Extention,
	CFacility.IsDefaultFacility,
	CFacility.eStatus,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE 
    (@FromRow Is NULL OR RowIndex >= @FromRow)
AND (@ToRow   Is NULL OR RowIndex <= @ToRow)
";            
            return qry;
        }

        public static string qry_CFacilityData()
        {
            // Lists facility data rows per quotation, unpaged, sorted by eStatus then CFacilityId
            // ascending. The FacilityName filter and MasterSearch test the parent facility's name,
            // not the FacilityName stored on the data row.
            string qry = @"
--qry_CFacilityData

SELECT
	CFacilityData.CFacilityDataId,
	CFacilityData.QuotationId,
	CFacilityData.FacilityName,

	CFacility.CFacilityId,
	CFacility.Extention,
	CFacility.IsDefaultFacility,
	CFacility.eStatus,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

From ZohoCFacilityData CFacilityData
    INNER JOIN ZohoCFacility CFacility ON CFacility.CFacilityId = CFacilityData.CFacilityId
    INNER JOIN ZohoOrganization ON ZohoOrganization.OrganizationId = CFacility.OrganizationId
        
WHERE
	(@CFacilityDataId   IS NULL OR CFacilityData.CFacilityDataId = @CFacilityDataId)
AND	(@QuotationId	    IS NULL OR CFacilityData.QuotationId = @QuotationId)
AND	(@CFacilityId	    IS NULL OR CFacility.CFacilityId = @CFacilityId)
AND	(@FacilityName     	IS NULL OR CFacility.FacilityName = @FacilityName)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)
AND	(@ClientId	        IS NULL OR ZohoOrganization.ClientId = @ClientId)

AND	(@MasterSearch		IS NULL OR CFacility.FacilityName LIKE '%' + @MasterSearch +'%')

AND (@eStatus 	 IS NULL OR CFacility.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR CFacility.eStatus <> @eStatusNot)

GROUP BY
	CFacilityData.CFacilityDataId,
	CFacilityData.QuotationId,
	CFacilityData.FacilityName,

	CFacility.CFacilityId,
	CFacility.Extention,
	CFacility.IsDefaultFacility,
	CFacility.eStatus,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

ORDER BY CFacility.eStatus, CFacility.CFacilityId
";
            return qry;
        }
    }
}
