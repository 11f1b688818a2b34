/*
 * Supplies SQL text for callers to run with matching parameters. One query returns a paged,
 * filtered listing of e-way bill log rows with their organization, and the other lists the
 * requests the server is currently executing.
 */
namespace BOL
{
    public partial class Queries
    {
        #region Client
        public static string qry_EwayBillLog()
        {
            // IsSuccess is 1 only when Response equals 'Success' and 2 otherwise, including a NULL
            // Response. @IsOrganizationEmpty = 1 keeps rows that have no OrganizationId, and any
            // other non-null value keeps rows with a non-null EwayBillLogId. @MasterSearch matches
            // substrings across seven columns.
            return @"

SELECT 
    CASE WHEN (@FromRow IS NULL AND @ToRow IS NULL)	THEN 0 ELSE ROW_NUMBER() OVER (ORDER BY EwayBillLog.InsertTime DESC) END as RowIndex,

	EwayBillLog.EwayBillLogId,
	EwayBillLog.GSTIN,
	EwayBillLog.EwayBillNo,
	EwayBillLog.FilePath,
	EwayBillLog.Response,
	EwayBillLog.PrinteWayBillPageNo,
	EwayBillLog.ClientEmail,
	EwayBillLog.InsertTime,
    CASE WHEN EwayBillLog.Response = 'Success' THEN 1 ELSE 2 END IsSuccess,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName,
	ZohoOrganization.OrganizationName + CASE WHEN  ISNULL(ZohoOrganization.OrganizationId,'') != '' THEN ' - ' +   ZohoOrganization.OrganizationId ELSE '' END FULLOrganizationName

INTO #SM
FROM EwayBillLog
	LEFT JOIN ZohoOrganization  ON ZohoOrganization.OrganizationId  = EwayBillLog.OrganizationId
	LEFT JOIN Client            ON Client.ClientId                  = ZohoOrganization.ClientId
	
WHERE
    (@EwayBillLogId			IS NULL OR EwayBillLog.EwayBillLogId	            = @EwayBillLogId)
AND (@OrganizationId 	    IS NULL OR EwayBillLog.OrganizationId	            = @OrganizationId)
AND (@ClientId	            IS NULL OR Client.ClientId	                        = @ClientId)
AND (@FromDate              IS NULL OR EwayBillLog.InsertTime                   >= @FromDate)
AND (@ToDate		        IS NULL OR EwayBillLog.InsertTime                   <= @ToDate)

AND (@IsOrganizationEmpty   IS NULL OR ((@IsOrganizationEmpty = 1 AND (ISNULL(EwayBillLog.OrganizationId,'') = '' OR EwayBillLog.OrganizationId IS NULL))
                                        OR (@IsOrganizationEmpty != 1 AND EwayBillLog.EwayBillLogId IS NOT NULL)))

AND (@IsSuccess	            IS NULL OR (CASE WHEN EwayBillLog.Response = 'Success' THEN 1 ELSE 2 END)   = @IsSuccess)


AND	(@MasterSearch          IS NULL OR ZohoOrganization.OrganizationName        LIKE '%' + @MasterSearch +'%'
                                    OR EwayBillLog.OrganizationId               LIKE '%' + @MasterSearch +'%'
                                    OR EwayBillLog.GSTIN                        LIKE '%' + @MasterSearch +'%'
                                    OR EwayBillLog.EwayBillNo                   LIKE '%' + @MasterSearch +'%'
                                    OR EwayBillLog.ClientEmail                  LIKE '%' + @MasterSearch +'%'
                                    OR EwayBillLog.Response                     LIKE '%' + @MasterSearch +'%'
                                    OR EwayBillLog.PrinteWayBillPageNo          LIKE '%' + @MasterSearch +'%')
GROUP BY
    EwayBillLog.EwayBillLogId,
	EwayBillLog.GSTIN,
	EwayBillLog.EwayBillNo,
	EwayBillLog.FilePath,
	EwayBillLog.Response,
	EwayBillLog.PrinteWayBillPageNo,
	EwayBillLog.ClientEmail,
	EwayBillLog.InsertTime,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

----------------------------------------------------------------------------------------------

SELECT 
	#SM.*,
	(SELECT COUNT(1) FROM #SM) TotalRecord

FROM #SM
WHERE 
    (@FromRow   IS NULL OR RowIndex >= @FromRow)
AND (@ToRow     IS NULL OR RowIndex <= @ToRow)
";
        }
        #endregion

        /// <summary>
        /// Reads sys.dm_exec_requests joined to each request's SQL text, giving the session,
        /// status, command, CPU time and total elapsed time of each request running on the server.
        /// </summary>
        public static string qry_Current_Executing_Qry()
        {
            return @"
SELECT sqltext.TEXT,
req.session_id,
req.status,
req.command,
req.cpu_time,
req.total_elapsed_time
FROM sys.dm_exec_requests req
CROSS APPLY sys.dm_exec_sql_text(sql_handle) AS sqltext

";
        }
    }
}
