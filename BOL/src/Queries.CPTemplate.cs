/*
 * Supplies SQL text for reading templates and their detail lines, each scoped through a join to
 * the owning organization. The template list follows the same page-into-#SM pattern as the
 * facility list, while the detail query returns every matching line in one set.
 */
namespace BOL
{
    public partial class Queries
    {
        public static string qry_CPTemplate()
        {
            // Grouped matches are numbered eStatus ascending, then highest CPTemplateId first, and
            // stored in #SM so TotalRecord can count them all before @FromRow and @ToRow cut the
            // page; the GetINQuery prefix comes first because the filter reads #OrganizationIdIn.
            string qry = GetINQuery("OrganizationIdIn") + @"
--qry_CPTemplate

SELECT ROW_NUMBER() OVER (ORDER BY CPTemplate.eStatus, CPTemplate.CPTemplateId DESC) as RowIndex,

	CPTemplate.CPTemplateId,
	CPTemplate.TemplateName,
	CPTemplate.eTemplate,
	CPTemplate.eStatus,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

INTO #SM
From ZohoCPTemplate CPTemplate
    INNER JOIN ZohoOrganization ON ZohoOrganization.OrganizationId = CPTemplate.OrganizationId
        
WHERE
	(@CPTemplateId	    IS NULL OR CPTemplate.CPTemplateId = @CPTemplateId)
AND	(@TemplateName     	IS NULL OR CPTemplate.TemplateName = @TemplateName)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)
AND	(@ClientId	        IS NULL OR ZohoOrganization.ClientId = @ClientId)
AND (@OrganizationIdIn  IS NULL OR ZohoOrganization.OrganizationId IN(SELECT #OrganizationIdIn.Id FROM #OrganizationIdIn))

AND	(@MasterSearch		IS NULL OR CPTemplate.TemplateName LIKE '%' + @MasterSearch +'%')

AND (@eStatus 	 IS NULL OR CPTemplate.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR CPTemplate.eStatus <> @eStatusNot)

Group By

    CPTemplate.CPTemplateId,
	CPTemplate.TemplateName,
	CPTemplate.eTemplate,
	CPTemplate.eStatus,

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

        public static string qry_CPTemplateDetail()
        {
            // Returns one row per detail line with its template and organization, with no status
            // filter, no grouping and no ORDER BY, so row order is whatever the server produces;
            // MasterSearch matches the template name, not the detail Description.
            string qry = @"
--qry_CPTemplateDetail

SELECT

	CPTemplate.CPTemplateId,
	CPTemplate.TemplateName,
	CPTemplate.eTemplate,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.ClientId,
    ZohoOrganization.OrganizationName,

    CPTemplateDetail.CPTemplateDetailId,
    CPTemplateDetail.eTemplateDetail,
    CPTemplateDetail.Description,
    CPTemplateDetail.Extention

From ZohoCPTemplateDetail  CPTemplateDetail
    INNER JOIN ZohoCPTemplate CPTemplate ON CPTemplate.CPTemplateId = CPTemplateDetail.CPTemplateId
    INNER JOIN ZohoOrganization ON ZohoOrganization.OrganizationId = CPTemplate.OrganizationId
        
WHERE
	(@CPTemplateDetailId IS NULL OR CPTemplateDetail.CPTemplateDetailId = @CPTemplateDetailId)
AND	(@CPTemplateId	    IS NULL OR CPTemplate.CPTemplateId = @CPTemplateId)
AND	(@TemplateName     	IS NULL OR CPTemplate.TemplateName = @TemplateName)
AND	(@eTemplate     	IS NULL OR CPTemplate.eTemplate = @eTemplate)
AND	(@MasterSearch		IS NULL OR CPTemplate.TemplateName LIKE '%' + @MasterSearch +'%')

";
            return qry;
        }
    }
}
