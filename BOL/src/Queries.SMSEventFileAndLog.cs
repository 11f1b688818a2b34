/*
 * Builds the SQL text for SMS logs, client events, files and member-group details by appending one
 * clause at a time, each appended piece starting with \n so clauses never run together. Filters
 * take the form (@P IS NULL OR test), so a NULL parameter removes that condition and set ones
 * combine with AND. Methods that begin with GetINQuery text read a #NameIn table's Id column in
 * their IN filters. qry_SMSFiles and qry_SMSLog are paged through #SM and return totals over all
 * filtered rows; the others return every matching row.
 */
namespace BOL
{
    using System.Data.SqlClient;

    public partial class Queries
    {
        
        #region public static string qry_SMSAutoLogSubmitted()
        /// <summary>
        /// Returns auto-log rows joined to their delivery response, filtered by SMS status and
        /// response name; the inner join leaves out logs whose DeliveryResponseId finds no
        /// SMSDeliveryResponse row.
        /// </summary>
        public static string qry_SMSAutoLogSubmitted()
        {
            // Starts from an empty string, so the result begins with a newline, which SQL Server
            // ignores.
            string strqry = "";
            // Select * returns every column of both SMSAutoLog and SMSDeliveryResponse, so a
            // change to either table changes the result shape.
            strqry = strqry + "\nSelect *";
            strqry = strqry + "\nFrom SMSAutoLog "; 
            strqry = strqry + "\n    Join SMSDeliveryResponse on SMSDeliveryResponse.SMSDeliveryResponseId = SMSAutoLog.DeliveryResponseId";
            // The \t sequences are tab characters inside the SQL and only affect layout;
            // @DeliveryResponseName on the next line must match exactly, with no LIKE.
            strqry = strqry + "\nWhere (@eSMSStatus\t\t\t IS NULL OR SMSAutoLog.eSMSStatus\t= @eSMSStatus)";
            strqry = strqry + "\n  AND (@DeliveryResponseName IS NULL OR SMSDeliveryResponse.DeliveryResponseName\t= @DeliveryResponseName)";
            strqry = strqry + "\n";
            
            return strqry;
        }
        #endregion

        #region public static string qry_SMSClientEvent()
        /// <summary>
        /// Returns client SMS events with their template and client details, ordered by eStatus
        /// then SMSDate. The INNER JOIN drops events whose client is missing, while the LEFT JOIN
        /// keeps events with no template and leaves the template columns NULL.
        /// </summary>
        public static string qry_SMSClientEvent()
        {
            // Starts from the GetINQuery("ClientIdIn") text because the @ClientIdIn filter further
            // down reads #ClientIdIn.Id.
            string strqry = GetINQuery("ClientIdIn");
            strqry = strqry + "\n--qry_SMSClientEvent";
            strqry = strqry + "\nSelect";
            strqry = strqry + "\n\tSMSClientEvent.SMSClientEventId,";
            strqry = strqry + "\n\tSMSClientEvent.SMSDate,";
            strqry = strqry + "\n\tSMSClientEvent.eAutoWish,";
            strqry = strqry + "\n\tSMSClientEvent.eWishStatus,";
            strqry = strqry + "\n\tSMSClientEvent.eStatus,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    SMSTemplate.SMSTemplateId,";
            strqry = strqry + "\n\tSMSTemplate.TemplateName,";
            strqry = strqry + "\n\tSMSTemplate.SMSText,";
            strqry = strqry + "\n\tSMSTemplate.eUnicode,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSClientEvent.SMSEventName,";
            strqry = strqry + "\n";
            // These counts are correlated only on SMSEventName, so they total events of that name
            // across every client, ignoring the WHERE filters, and count only clients with
            // IsAutoEventWish non-zero. Example: three such clients hold the same event name, two
            // with eAutoWish 1 and one with 2, giving 2 and 1.
            strqry = strqry + "\n    (SELECT COUNT(1) FROM SMSClientEvent SCE INNER JOIN Client SC ON SC.ClientId = SCE.ClientId WHERE SCE.SMSEventName = SMSClientEvent.SMSEventName AND SCE.eAutoWish = 1 AND SC.IsAutoEventWish <> 0) as TotalAutoWishOn,";
            strqry = strqry + "\n    (SELECT COUNT(1) FROM SMSClientEvent SCE INNER JOIN Client SC ON SC.ClientId = SCE.ClientId WHERE SCE.SMSEventName = SMSClientEvent.SMSEventName AND SCE.eAutoWish = 2 AND SC.IsAutoEventWish <> 0) as TotalAutoWishOff,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    Client.ClientId,";
            strqry = strqry + "\n    Client.ClientName,";
            strqry = strqry + "\n    Client.SMSProviderId,";
            strqry = strqry + "\n    Client.MobileNo,";
            strqry = strqry + "\n    Client.eRouteType,";
            strqry = strqry + "\n    Client.eDefaultLanguage,";
            strqry = strqry + "\n";
            // eAutoWish 1 reads 'ON' and 2 'OFF'; any other value leaves AutoWish NULL.
            strqry = strqry + "\n\tCASE WHEN SMSClientEvent.eAutoWish = 1 THEN 'ON'";
            strqry = strqry + "\n\t\t WHEN SMSClientEvent.eAutoWish = 2 THEN 'OFF' END As AutoWish";
            strqry = strqry + "\n\t";
            // No GROUP BY follows, so an event appears once per matching client and template row.
            strqry = strqry + "\nFrom SMSClientEvent";
            strqry = strqry + "\n\tINNER JOIN Client ON Client.ClientId = SMSClientEvent.ClientId ";
            strqry = strqry + "\n\tLEFT JOIN SMSTemplate ON SMSTemplate.SMSTemplateId = SMSClientEvent.SMSTemplateId";
            strqry = strqry + "\n\t";
            strqry = strqry + "\nWhere";
            strqry = strqry + "\n\t\t(@SMSClientEventId  IS NULL OR SMSClientEvent.SMSClientEventId\t= @SMSClientEventId)";
            // Setting @SMSTemplateId compares against the left-joined template, so events without
            // a template drop out; left NULL, they stay.
            strqry = strqry + "\n\tAND\t(@SMSTemplateId \tIS NULL OR SMSTemplate.SMSTemplateId\t= @SMSTemplateId)";
            strqry = strqry + "\n    AND (@SMSEventName\t\tIS NULL OR SMSClientEvent.SMSEventName\t= @SMSEventName)";
            strqry = strqry + "\n    AND (@SMSEventNameLike\tIS NULL OR SMSClientEvent.SMSEventName\tLIKE '%' + @SMSEventNameLike +'%')";
            strqry = strqry + "\n\tAND\t(@ClientId       \tIS NULL OR Client.ClientId\t= @ClientId)";
            strqry = strqry + "\n\tAND\t(@IsSMSClient       IS NULL OR Client.IsSMSClient\t= @IsSMSClient)";
            strqry = strqry + "\n\tAND\t(@IsAutoEventWish   IS NULL OR Client.IsAutoEventWish\t= @IsAutoEventWish)";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND\t(@ClientIdIn        IS NULL OR Client.ClientId   IN(SELECT #ClientIdIn.Id FROM #ClientIdIn))";
            strqry = strqry + "\n";
            // For an event with no template, the template LIKE tests meet NULL and fail, so it can
            // still match only on SMSEventName.
            strqry = strqry + "\n    AND\t(@MasterSearch\t\tIS NULL OR SMSClientEvent.SMSEventName\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                OR SMSTemplate.TemplateName\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                OR SMSTemplate.SMSText\t    LIKE '%' + @MasterSearch +'%')";
            strqry = strqry + "\n";
            // @SMSDate needs an exact date match; @FromDate and @ToDate bound SMSDate inclusively
            // and can be combined with it.
            strqry = strqry + "\n    AND (@SMSDate   IS NULL OR SMSClientEvent.SMSDate   = @SMSDate)";
            strqry = strqry + "\n    AND (@FromDate  IS NULL OR SMSClientEvent.SMSDate   >= @FromDate)";
            strqry = strqry + "\n    AND (@ToDate\tIS NULL OR SMSClientEvent.SMSDate   <= @ToDate)";
            strqry = strqry + "\n";
            // @eAutoWish takes the raw code, 1 or 2 as labelled above, not the 'ON'/'OFF' text.
            strqry = strqry + "\n    AND (@eAutoWish\tIS NULL OR SMSClientEvent.eAutoWish   = @eAutoWish)";
            strqry = strqry + "\n    AND (@eWishStatus\tIS NULL OR SMSClientEvent.eWishStatus   = @eWishStatus)";
            strqry = strqry + "\n";
            // @eStatus must equal both the event's and the client's status; a NULL status on
            // either side fails the test and drops the row.
            strqry = strqry + "\n    AND (@eStatus \tIS NULL OR (SMSClientEvent.eStatus\t= @eStatus";
            strqry = strqry + "\n                                AND Client.eStatus\t= @eStatus))";
            strqry = strqry + "\n";
            // @eStatusNot needs both statuses to differ, so a row is excluded when either the
            // event or the client has that status; @eStatusNot 3 removes an event whose own status
            // is fine when its client's status is 3.
            strqry = strqry + "\n    AND (@eStatusNot    IS NULL OR (SMSClientEvent.eStatus\t<> @eStatusNot";
            strqry = strqry + "\n                                AND Client.eStatus\t<> @eStatusNot))";
            strqry = strqry + "\n";
            // Rows sort by eStatus first, so events are grouped by status and then listed by
            // SMSDate within each.
            strqry = strqry + "\nORDER BY SMSClientEvent.eStatus, SMSClientEvent.SMSDate";
            strqry = strqry + "\n";
            
            return strqry;
        }
        #endregion

        #region public static string qry_SMSClientEventGroupMember()
        /// <summary>
        /// Returns events only for clients that have IsAutoEventWish set and own at least one
        /// auto-wish member group holding at least one member. The member tables serve only as that
        /// test; none of their columns are selected.
        /// </summary>
        public static string qry_SMSClientEventGroupMember()
        {
            string strqry = GetINQuery("ClientIdIn");
            strqry = strqry + "\n--qry_SMSClientEventGroupMember";
            strqry = strqry + "\nSelect";
            strqry = strqry + "\n\tSMSClientEvent.SMSClientEventId,";
            strqry = strqry + "\n\tSMSClientEvent.SMSDate,";
            strqry = strqry + "\n\tSMSClientEvent.eAutoWish,";
            strqry = strqry + "\n\tSMSClientEvent.eWishStatus,";
            strqry = strqry + "\n\tSMSClientEvent.eStatus,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    SMSTemplate.SMSTemplateId,";
            strqry = strqry + "\n\tSMSTemplate.TemplateName,";
            strqry = strqry + "\n\tSMSTemplate.SMSText,";
            strqry = strqry + "\n\tSMSTemplate.eUnicode,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSClientEvent.SMSEventName,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    Client.ClientId,";
            strqry = strqry + "\n    Client.ClientName,";
            strqry = strqry + "\n    Client.SMSProviderId,";
            strqry = strqry + "\n    Client.MobileNo,";
            strqry = strqry + "\n    Client.eRouteType,";
            strqry = strqry + "\n    Client.eDefaultLanguage";
            strqry = strqry + "\n\t";
            strqry = strqry + "\nFrom SMSClientEvent";
            // The IsAutoEventWish tests sit in the join conditions, so a client or group with the
            // flag 0 drops out just as a missing row would.
            strqry = strqry + "\n\tINNER JOIN Client ON Client.ClientId = SMSClientEvent.ClientId AND Client.IsAutoEventWish <> 0";
            strqry = strqry + "\n\tINNER JOIN SMSMemberGroup ON SMSMemberGroup.ClientId = Client.ClientId AND SMSMemberGroup.IsAutoEventWish <> 0  ";
            // Each event row is repeated once per member of each qualifying group; for a client
            // with two groups of 40 and 10 members, an event appears 50 times before the GROUP BY.
            strqry = strqry + "\n\tINNER JOIN SMSMember ON SMSMember.SMSMemberGroupId = SMSMemberGroup.SMSMemberGroupId";
            strqry = strqry + "\n\tLEFT JOIN SMSTemplate ON SMSTemplate.SMSTemplateId = SMSClientEvent.SMSTemplateId";
            strqry = strqry + "\n";
            strqry = strqry + "\nWhere";
            strqry = strqry + "\n\t\t(@SMSClientEventId  IS NULL OR SMSClientEvent.SMSClientEventId\t= @SMSClientEventId)";
            strqry = strqry + "\n\tAND\t(@SMSTemplateId \tIS NULL OR SMSTemplate.SMSTemplateId\t= @SMSTemplateId)";
            strqry = strqry + "\n    AND (@SMSEventName\t\tIS NULL OR SMSClientEvent.SMSEventName\t= @SMSEventName)";
            strqry = strqry + "\n    AND (@SMSEventNameLike\tIS NULL OR SMSClientEvent.SMSEventName\tLIKE '%' + @SMSEventNameLike +'%')";
            strqry = strqry + "\n\tAND\t(@ClientId       \tIS NULL OR Client.ClientId\t= @ClientId)";
            // The joins already require the client's flag to be non-zero, and this query names no
            // @IsAutoEventWish parameter.
            strqry = strqry + "\n\tAND\t(@IsSMSClient       IS NULL OR Client.IsSMSClient\t= @IsSMSClient)";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND\t(@ClientIdIn        IS NULL OR Client.ClientId   IN(SELECT #ClientIdIn.Id FROM #ClientIdIn))";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND\t(@MasterSearch\t\tIS NULL OR SMSClientEvent.SMSEventName\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                OR SMSTemplate.TemplateName\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                OR SMSTemplate.SMSText\t    LIKE '%' + @MasterSearch +'%')";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@SMSDate   IS NULL OR SMSClientEvent.SMSDate   = @SMSDate)";
            strqry = strqry + "\n    AND (@FromDate  IS NULL OR SMSClientEvent.SMSDate   >= @FromDate)";
            strqry = strqry + "\n    AND (@ToDate\tIS NULL OR SMSClientEvent.SMSDate   <= @ToDate)";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@eAutoWish\tIS NULL OR SMSClientEvent.eAutoWish   = @eAutoWish)";
            strqry = strqry + "\n    AND (@eWishStatus\tIS NULL OR SMSClientEvent.eWishStatus   = @eWishStatus)";
            strqry = strqry + "\n";
            // The date, auto-wish, wish-status and status filters behave as in qry_SMSClientEvent;
            // both status tests again apply to the event and to the client.
            strqry = strqry + "\n    AND (@eStatus \tIS NULL OR (SMSClientEvent.eStatus\t= @eStatus";
            strqry = strqry + "\n                                AND Client.eStatus\t= @eStatus))";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@eStatusNot    IS NULL OR (SMSClientEvent.eStatus\t<> @eStatusNot";
            strqry = strqry + "\n                                AND Client.eStatus\t<> @eStatusNot))";
            strqry = strqry + "\n";
            // GROUP BY over exactly the selected columns, with no aggregate, folds the per-member
            // repeats back to one row per event.
            strqry = strqry + "\nGroup By";
            strqry = strqry + "\n";
            strqry = strqry + "\n    SMSClientEvent.SMSClientEventId,";
            strqry = strqry + "\n\tSMSClientEvent.SMSDate,";
            strqry = strqry + "\n\tSMSClientEvent.eAutoWish,";
            strqry = strqry + "\n\tSMSClientEvent.eWishStatus,";
            strqry = strqry + "\n\tSMSClientEvent.eStatus,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    SMSTemplate.SMSTemplateId,";
            strqry = strqry + "\n\tSMSTemplate.TemplateName,";
            strqry = strqry + "\n\tSMSTemplate.SMSText,";
            strqry = strqry + "\n\tSMSTemplate.eUnicode,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSClientEvent.SMSEventName,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    Client.ClientId,";
            strqry = strqry + "\n    Client.ClientName,";
            strqry = strqry + "\n    Client.SMSProviderId,";
            strqry = strqry + "\n    Client.MobileNo,";
            strqry = strqry + "\n    Client.eRouteType,";
            strqry = strqry + "\n    Client.eDefaultLanguage";
            strqry = strqry + "\n";
            
            return strqry;
        }
        #endregion

        #region public static string qry_SMSFiles()
        /// <summary>
        /// Returns the paged list of uploaded files with their client, ordered by eStatus, client
        /// name and newest upload first; files whose client is missing are left out by the inner
        /// join.
        /// </summary>
        public static string qry_SMSFiles()
        {
            string strqry = "";
            strqry = strqry + "\nSELECT ";
            // RowIndex is 0 on every row when neither @FromRow nor @ToRow is given, and both row
            // tests then pass, so all rows come back. Setting either one switches numbering on;
            // @FromRow 11 alone returns row 11 onwards.
            strqry = strqry + "\n    Case When (@FromRow Is Null AND @ToRow Is Null)\tThen 0";
            strqry = strqry + "\n\t\tElse ROW_NUMBER() OVER (ORDER BY SMSFiles.eStatus, Client.ClientName, SMSFiles.UploadTime DESC) END as RowIndex,";
            strqry = strqry + "\n    ";
            strqry = strqry + "\n    SMSFiles.FilesId,";
            strqry = strqry + "\n    SMSFiles.FileName,";
            strqry = strqry + "\n    SMSFiles.FileShortCode,";
            strqry = strqry + "\n    SMSFiles.FileExtention,";
            strqry = strqry + "\n    SMSFiles.FileType,";
            strqry = strqry + "\n    SMSFiles.UploadTime,";
            strqry = strqry + "\n    SMSFiles.eStatus,";
            strqry = strqry + "\n    SMSFiles.ViewCount,";
            strqry = strqry + "\n";
            // FileType 1–5 map to the labels below; any other value leaves FullFileType NULL.
            strqry = strqry + "\n    CASE WHEN SMSFiles.FileType = 1 THEN 'Video'";
            strqry = strqry + "\n\t\t WHEN SMSFiles.FileType = 2 THEN 'Image' ";
            strqry = strqry + "\n\t\t WHEN SMSFiles.FileType = 3 THEN 'Document' ";
            strqry = strqry + "\n\t\t WHEN SMSFiles.FileType = 4 THEN 'Audio' ";
            strqry = strqry + "\n\t\t WHEN SMSFiles.FileType = 5 THEN 'MicsMedia' END As FullFileType,";
            strqry = strqry + "\n    \t";
            strqry = strqry + "\n    Client.ClientId,";
            strqry = strqry + "\n    Client.ClientName";
            strqry = strqry + "\n";
            // SELECT INTO creates #SM with the selected columns, so the final SELECT can count and
            // slice the filtered set without running the joins again.
            strqry = strqry + "\nINTO #SM";
            strqry = strqry + "\nFrom SMSFiles";
            strqry = strqry + "\n\tINNER JOIN Client   On Client.ClientId  = SMSFiles.ClientId";
            strqry = strqry + "\n\t";
            strqry = strqry + "\nWhere";
            // @FileName needs an exact match and @FileNameLike a substring; @FileShortCode is
            // exact, while @MasterSearch matches a substring of name, short code, extension or
            // client name.
            strqry = strqry + "\n\t\t(@FilesId\t\tIS NULL OR SMSFiles.FilesId\t = @FilesId)";
            strqry = strqry + "\n    AND (@FileName\t\tIS NULL OR SMSFiles.FileName = @FileName)";
            strqry = strqry + "\n    AND (@FileNameLike  IS NULL OR SMSFiles.FileName LIKE '%' + @FileNameLike +'%')";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@ClientId\t\tIS NULL OR Client.ClientId\t = @ClientId)";
            strqry = strqry + "\n    AND (@FileShortCode\tIS NULL OR SMSFiles.FileShortCode = @FileShortCode)";
            strqry = strqry + "\n";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND\t(@MasterSearch\tIS NULL OR SMSFiles.FileName  LIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n\t\t\t\t\t\t    OR SMSFiles.FileShortCode LIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n\t\t\t\t\t\t    OR SMSFiles.FileExtention LIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                            OR Client.ClientName\t  LIKE '%' + @MasterSearch +'%')";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@eStatus \t\tIS NULL OR SMSFiles.eStatus\t  = @eStatus)";
            strqry = strqry + "\n    AND (@eStatusNot \tIS NULL OR SMSFiles.eStatus\t  <> @eStatusNot)";
            strqry = strqry + "\n";
            // GROUP BY repeats every selected source column without an aggregate, so identical
            // joined rows fold into one before RowIndex is assigned.
            strqry = strqry + "\nGroup By";
            strqry = strqry + "\n    SMSFiles.FilesId,";
            strqry = strqry + "\n    SMSFiles.FileName,";
            strqry = strqry + "\n    SMSFiles.FileShortCode,";
            strqry = strqry + "\n    SMSFiles.FileExtention,";
            strqry = strqry + "\n    SMSFiles.FileType,";
            strqry = strqry + "\n    SMSFiles.UploadTime,";
            strqry = strqry + "\n    SMSFiles.eStatus,";
            strqry = strqry + "\n    SMSFiles.ViewCount,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    Client.ClientId,";
            strqry = strqry + "\n    Client.ClientName";
            strqry = strqry + "\n";
            strqry = strqry + "\nSELECT ";
            strqry = strqry + "\n\t#SM.*,";
            // TotalRecord counts all of #SM, not the slice: 35 matching files with rows 1–20
            // requested return 20 rows, each showing 35.
            strqry = strqry + "\n\t(Select Count(1) From #SM) TotalRecord";
            strqry = strqry + "\nFROM #SM";
            strqry = strqry + "\n";
            strqry = strqry + "\nWHERE (@FromRow Is NULL OR RowIndex >= @FromRow)";
            strqry = strqry + "\n\tAND (@ToRow Is NULL OR RowIndex <= @ToRow)";
            strqry = strqry + "\n";
            // The final ORDER BY repeats the RowIndex sort so the slice comes back in numbered
            // order; without it the server may return #SM rows in any order.
            strqry = strqry + "\nORDER BY #SM.eStatus, #SM.ClientName, #SM.UploadTime DESC";
            strqry = strqry + "\n";
            
            return strqry;
        }
        #endregion

        #region public static string qry_SMSGroupDetailMaster()
        /// <summary>
        /// Returns group detail-master rows with their member group and client, ordered by status,
        /// client name, group name and SerialNo. The LEFT JOIN keeps masters with no group unless a
        /// group filter is set, since comparing the NULL group columns then fails.
        /// </summary>
        public static string qry_SMSGroupDetailMaster()
        {
            // The GetINQuery("SMSMemberGroupIdIn") text comes first because the
            // @SMSMemberGroupIdIn filter reads #SMSMemberGroupIdIn.Id.
            string strqry = GetINQuery("SMSMemberGroupIdIn");
            strqry = strqry + "\nSelect";
            strqry = strqry + "\n\tSMSGroupDetailMaster.SMSGroupDetailMasterId,";
            strqry = strqry + "\n\tSMSGroupDetailMaster.DetailName,";
            strqry = strqry + "\n\tSMSGroupDetailMaster.SerialNo,";
            strqry = strqry + "\n\tSMSGroupDetailMaster.eStatus,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    SMSMemberGroup.SMSMemberGroupId,";
            strqry = strqry + "\n\tSMSMemberGroup.SMSMemberGroupName,";
            strqry = strqry + "\n\tSMSMemberGroup.IsAutoEventWish,";
            strqry = strqry + "\n    \t";
            strqry = strqry + "\n    Client.ClientId,";
            strqry = strqry + "\n    Client.ClientName";
            strqry = strqry + "\n";
            strqry = strqry + "\nFrom SMSGroupDetailMaster";
            strqry = strqry + "\n\tLEFT JOIN SMSMemberGroup   On SMSMemberGroup.SMSMemberGroupId  = SMSGroupDetailMaster.SMSMemberGroupId";
            // Client is inner-joined on the master's own ClientId, so masters without a client are
            // left out even when they have a group.
            strqry = strqry + "\n\tINNER JOIN Client           On Client.ClientId  = SMSGroupDetailMaster.ClientId";
            strqry = strqry + "\n\t";
            strqry = strqry + "\nWhere";
            strqry = strqry + "\n\t    (@SMSGroupDetailMasterId\tIS NULL OR SMSGroupDetailMaster.SMSGroupDetailMasterId\t= @SMSGroupDetailMasterId)";
            strqry = strqry + "\n\tAND\t(@SerialNo\t\t            IS NULL OR SMSGroupDetailMaster.SerialNo\t            = @SerialNo)";
            strqry = strqry + "\n    AND (@DetailName\t\t        IS NULL OR SMSGroupDetailMaster.DetailName\t            = @DetailName)";
            // @DetailName needs an exact match and @DetailNameLike a substring; when both are set,
            // a row must satisfy both.
            strqry = strqry + "\n    AND (@DetailNameLike            IS NULL OR SMSGroupDetailMaster.DetailName\t            LIKE '%' + @DetailNameLike +'%')";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND\t(@SMSMemberGroupId\t\t    IS NULL OR SMSMemberGroup.SMSMemberGroupId\t    = @SMSMemberGroupId)";
            strqry = strqry + "\n    AND\t(@SMSMemberGroupIdIn\t    IS NULL OR SMSMemberGroup.SMSMemberGroupId      IN(SELECT #SMSMemberGroupIdIn.Id FROM #SMSMemberGroupIdIn))";
            strqry = strqry + "\n    AND (@IsAutoEventWish\t\t    IS NULL OR SMSMemberGroup.IsAutoEventWish\t= @IsAutoEventWish)";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@ClientId\t\t\t        IS NULL OR Client.ClientId\t                    = @ClientId)";
            strqry = strqry + "\n";
            // For a master with no group, the SMSMemberGroupName LIKE meets NULL, so @MasterSearch
            // can still match it by detail name or client name.
            strqry = strqry + "\n    AND\t(@MasterSearch\t\t        IS NULL OR SMSMemberGroup.SMSMemberGroupName\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                        OR SMSGroupDetailMaster.DetailName\t        LIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                        OR Client.ClientName\t                    LIKE '%' + @MasterSearch +'%')";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@eStatus \t\t\t\tIS NULL OR SMSGroupDetailMaster.eStatus\t= @eStatus)";
            strqry = strqry + "\n    AND (@eStatusNot \t\t\tIS NULL OR SMSGroupDetailMaster.eStatus\t<> @eStatusNot)";
            strqry = strqry + "\n";
            // No paging parameters are used; every matching master comes back in this order.
            strqry = strqry + "\nORDER BY SMSGroupDetailMaster.eStatus, Client.ClientName, SMSMemberGroup.SMSMemberGroupName, SMSGroupDetailMaster.SerialNo";
            strqry = strqry + "\n";
            
            return strqry;
        }
        #endregion

        #region public static string qry_SMSGroupDetail()
        /// <summary>
        /// Returns each member's detail entries with the member, detail master, group and client.
        /// Although SMSGroupDetailMaster is left-joined, the inner joins after it compare its
        /// SMSMemberGroupId and ClientId, so a detail with no master is dropped all the same.
        /// </summary>
        public static string qry_SMSGroupDetail()
        {
            // Same SMSMemberGroupIdIn prefix as qry_SMSGroupDetailMaster, read by the IN filter
            // below.
            string strqry = GetINQuery("SMSMemberGroupIdIn");
            strqry = strqry + "\nSelect";
            strqry = strqry + "\n    SMSGroupDetail.SMSGroupDetailid,";
            strqry = strqry + "\n    SMSGroupDetail.DetailInfo,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    SMSMember.SMSMemberId,";
            strqry = strqry + "\n    SMSMember.MemberName,";
            strqry = strqry + "\n    SMSMember.MobileNo,";
            strqry = strqry + "\n    SMSMember.DOB,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSGroupDetailMaster.SMSGroupDetailMasterId,";
            strqry = strqry + "\n\tSMSGroupDetailMaster.DetailName,";
            strqry = strqry + "\n\tSMSGroupDetailMaster.SerialNo,";
            strqry = strqry + "\n\tSMSGroupDetailMaster.eStatus,";
            strqry = strqry + "\n";
            strqry = strqry + "\n    SMSMemberGroup.SMSMemberGroupId,";
            strqry = strqry + "\n\tSMSMemberGroup.SMSMemberGroupName,";
            strqry = strqry + "\n\tSMSMemberGroup.IsAutoEventWish,";
            strqry = strqry + "\n    \t";
            strqry = strqry + "\n    Client.ClientId,";
            strqry = strqry + "\n    Client.ClientName";
            strqry = strqry + "\n";
            strqry = strqry + "\nFrom SMSGroupDetail";
            strqry = strqry + "\n\tINNER JOIN SMSMember   On SMSMember.SMSMemberId  = SMSGroupDetail.SMSMemberId";
            strqry = strqry + "\n\tLEFT JOIN SMSGroupDetailMaster   On SMSGroupDetailMaster.SMSGroupDetailMasterId  = SMSGroupDetail.SMSGroupDetailMasterId";
            strqry = strqry + "\n\tINNER JOIN SMSMemberGroup         On SMSMemberGroup.SMSMemberGroupId  = SMSGroupDetailMaster.SMSMemberGroupId";
            strqry = strqry + "\n\tINNER JOIN Client                 On Client.ClientId  = SMSGroupDetailMaster.ClientId";
            strqry = strqry + "\n\t";
            strqry = strqry + "\nWhere";
            // Apart from its id, nothing in SMSGroupDetail itself is filtered; SerialNo,
            // DetailName and eStatus are matched on the master, and @SMSMemberId narrows to one
            // member.
            strqry = strqry + "\n\t    (@SMSGroupDetailid      \tIS NULL OR SMSGroupDetail.SMSGroupDetailid          \t= @SMSGroupDetailid)";
            strqry = strqry + "\n\tAND (@SMSMemberId\t            IS NULL OR SMSMember.SMSMemberId\t                    = @SMSMemberId)";
            strqry = strqry + "\n\tAND (@SMSGroupDetailMasterId\tIS NULL OR SMSGroupDetailMaster.SMSGroupDetailMasterId\t= @SMSGroupDetailMasterId)";
            strqry = strqry + "\n\tAND\t(@SerialNo\t\t            IS NULL OR SMSGroupDetailMaster.SerialNo\t            = @SerialNo)";
            strqry = strqry + "\n    AND (@DetailName\t\t        IS NULL OR SMSGroupDetailMaster.DetailName\t            = @DetailName)";
            strqry = strqry + "\n    AND (@DetailNameLike            IS NULL OR SMSGroupDetailMaster.DetailName\t            LIKE '%' + @DetailNameLike +'%')";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND\t(@SMSMemberGroupId\t\t    IS NULL OR SMSMemberGroup.SMSMemberGroupId\t    = @SMSMemberGroupId)";
            strqry = strqry + "\n    AND\t(@SMSMemberGroupIdIn\t    IS NULL OR SMSMemberGroup.SMSMemberGroupId      IN(SELECT #SMSMemberGroupIdIn.Id FROM #SMSMemberGroupIdIn))";
            strqry = strqry + "\n    AND (@IsAutoEventWish\t\tIS NULL OR SMSMemberGroup.IsAutoEventWish\t= @IsAutoEventWish)";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@ClientId\t\t\t        IS NULL OR Client.ClientId\t                    = @ClientId)";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND\t(@MasterSearch\t\t        IS NULL OR SMSMemberGroup.SMSMemberGroupName\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                        OR SMSGroupDetailMaster.DetailName\t        LIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                        OR Client.ClientName\t                    LIKE '%' + @MasterSearch +'%')";
            strqry = strqry + "\n";
            strqry = strqry + "\n    AND (@eStatus \t\t\t\tIS NULL OR SMSGroupDetailMaster.eStatus\t= @eStatus)";
            strqry = strqry + "\n    AND (@eStatusNot \t\t\tIS NULL OR SMSGroupDetailMaster.eStatus\t<> @eStatusNot)";
            strqry = strqry + "\n";
            // Rows are ordered by status, ClientId and master id, so one master's detail entries
            // stay together; order within a master is left to the server.
            strqry = strqry + "\nORDER BY SMSGroupDetailMaster.eStatus, Client.ClientId, SMSGroupDetailMaster.SMSGroupDetailMasterId";
            strqry = strqry + "\n";
            
            return strqry;
        }
        #endregion

        #region public static string qry_SMSLog()
        /// <summary>
        /// Returns the paged SMS log with client, provider and delivery-response names, text labels
        /// for status, response, source and route codes, and a total of SMSDeduction. Logs whose
        /// client or provider is missing are left out; a missing delivery response leaves its
        /// columns NULL.
        /// </summary>
        public static string qry_SMSLog()
        {
            // The GetINQuery("SMSLogIdIn") text comes first since the @SMSLogIdIn filter reads
            // #SMSLogIdIn.Id.
            string strqry = GetINQuery("SMSLogIdIn");
            strqry = strqry + "\n";
            strqry = strqry + "\nSELECT ";
            // RowIndex numbers rows by SMSSendTime, newest first, only when @FromRow or @ToRow is
            // set; with both NULL every row gets 0 and passes the slice.
            strqry = strqry + "\n    Case When (@FromRow Is Null AND @ToRow Is Null)\tThen 0";
            strqry = strqry + "\n\t\tElse ROW_NUMBER() OVER (ORDER BY SMSLog.SMSSendTime DESC) END as RowIndex,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSLog.SMSLogId,";
            strqry = strqry + "\n\tSMSLog.SenderName,";
            strqry = strqry + "\n\tClient.ClientName,";
            strqry = strqry + "\n\tSMSLog.SMSText,";
            strqry = strqry + "\n\tSMSLog.MobileNo,";
            strqry = strqry + "\n\tSMSLog.SMSSendTime,";
            strqry = strqry + "\n\tSMSLog.SMSDeduction,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSLog.eSMSStatus,";
            strqry = strqry + "\n\tSMSLog.eSMSResponse,";
            strqry = strqry + "\n\tSMSLog.InsertDate,";
            strqry = strqry + "\n\tSMSLog.ScheduleTime,";
            strqry = strqry + "\n\tSMSLog.eSMSSource,";
            strqry = strqry + "\n\tSMSLog.eRouteType,";
            strqry = strqry + "\n\tSMSLog.MessageId,";
            strqry = strqry + "\n\tSMSLog.IsUnicode,";
            strqry = strqry + "\n\tSMSLog.eSMSDisplayType,";
            strqry = strqry + "\n\t";
            // Each label CASE covers only the listed codes, and any other code gives NULL. Code 1
            // of status, response and source reads the text 'Null', a string that differs from a
            // NULL label.
            strqry = strqry + "\n\tCase When SMSLog.eSMSStatus = 1 Then 'Null'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSStatus = 2 Then 'PendingSubmission'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSStatus = 3 Then 'Submitted'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSStatus = 4 Then 'InProgress'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSStatus = 5 Then 'Completed'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSStatus = 6 Then 'Responded' END Status,";
            strqry = strqry + "\n\t\t ";
            strqry = strqry + "\n\tCase When SMSLog.eSMSResponse = 1 Then 'Null'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSResponse = 2 Then 'Pending'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSResponse = 3 Then 'Succeeded'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSResponse = 4 Then 'Fail' END Response,";
            strqry = strqry + "\n\t\t ";
            strqry = strqry + "\n\tCase When SMSLog.eSMSSource = 1 Then 'Null'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSSource = 2 Then 'HttpRequest'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSSource = 3 Then 'ServiceCallSingle'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSSource = 4 Then 'ServiceCallMulti'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSSource = 5 Then 'WebSite'";
            strqry = strqry + "\n\t\t When SMSLog.eSMSSource = 6 Then 'SMSApplication' END Source,";
            strqry = strqry + "\n\t\t ";
            // eRouteType 1 is 'Transactional' and 2 'Promotional'; the column can also be filtered
            // exactly through @eRouteType.
            strqry = strqry + "\n\tCase When SMSLog.eRouteType = 1 Then 'Transactional'";
            strqry = strqry + "\n\t\t When SMSLog.eRouteType = 2 Then 'Promotional' END Route,";
            strqry = strqry + "\n\t";
            strqry = strqry + "\n\tClient.ClientId,";
            strqry = strqry + "\n\t";
            strqry = strqry + "\n\tSMSProvider.SMSProviderId,";
            strqry = strqry + "\n\tSMSProvider.SMSProviderName,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSDeliveryResponse.SMSDeliveryResponseId,";
            strqry = strqry + "\n\tSMSDeliveryResponse.DeliveryResponseName";
            strqry = strqry + "\n";
            strqry = strqry + "\nINTO #SM";
            strqry = strqry + "\nFROM SMSLog";
            strqry = strqry + "\n\tINNER JOIN Client ON Client.ClientId = SMSLog.ClientId";
            strqry = strqry + "\n\tINNER JOIN SMSProvider ON SMSProvider.SMSProviderId = SMSLog.SMSProviderId";
            strqry = strqry + "\n\tLEFT JOIN SMSDeliveryResponse ON SMSDeliveryResponse.SMSDeliveryResponseId = SMSLog.DeliveryResponseId ";
            strqry = strqry + "\n\t";
            strqry = strqry + "\nWHERE";
            // The code filters @eSMSStatus, @eSMSResponse, @eSMSSource and @eRouteType take the
            // numeric codes, not the text labels built above.
            strqry = strqry + "\n    (@SMSLogId\t\t\t\tIS NULL OR SMSLog.SMSLogId\t\t= @SMSLogId)";
            strqry = strqry + "\nAND\t(@eSMSStatus\t\t\tIS NULL OR SMSLog.eSMSStatus\t= @eSMSStatus)";
            strqry = strqry + "\nAND\t(@eSMSResponse\t\t\tIS NULL OR SMSLog.eSMSResponse\t= @eSMSResponse)";
            strqry = strqry + "\nAND (@eSMSSource\t\t\tIS NULL OR SMSLog.eSMSSource\t= @eSMSSource)";
            strqry = strqry + "\nAND (@eRouteType\t\t\tIS NULL OR SMSLog.eRouteType\t= @eRouteType)";
            // @SenderIdName matches any part of SenderName, unlike the exact-match id and code
            // filters around it.
            strqry = strqry + "\nAND (@SenderIdName          IS NULL OR SMSLog.SenderName LIKE '%' + @SenderIdName + '%')";
            strqry = strqry + "\nAND\t(@SMSLogIdIn        \tIS NULL OR SMSLog.SMSLogId   IN(SELECT #SMSLogIdIn.Id FROM #SMSLogIdIn))";
            strqry = strqry + "\n";
            strqry = strqry + "\nAND (@IsUnicode\t\t\t\tIS NULL OR SMSLog.IsUnicode\t\t= @IsUnicode)";
            strqry = strqry + "\n";
            // @SMSDeliveryResponseId and @DeliveryResponseName test the left-joined response, so
            // setting either drops logs that have none.
            strqry = strqry + "\nAND (@ClientId\t\t\t\tIS NULL OR Client.ClientId\t= @ClientId)";
            strqry = strqry + "\nAND (@SMSProviderId\t\t\tIS NULL OR SMSProvider.SMSProviderId\t= @SMSProviderId)";
            strqry = strqry + "\nAND (@SMSDeliveryResponseId\tIS NULL OR SMSDeliveryResponse.SMSDeliveryResponseId\t= @SMSDeliveryResponseId)";
            strqry = strqry + "\nAND (@DeliveryResponseName IS NULL OR SMSDeliveryResponse.DeliveryResponseName\t= @DeliveryResponseName)";
            strqry = strqry + "\n";
            // @MasterSearch also looks in SMSLog.Response, which is not returned, and in
            // DeliveryResponseName, which is NULL for logs without a delivery response and then
            // fails only that one test.
            strqry = strqry + "\nAND\t(@MasterSearch\t\t    IS NULL OR SMSLog.SMSText\t\t\t\t\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n\t\t\t\t\t\t\t\t\tOR SMSLog.MobileNo\t\t\t\t\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n\t\t\t\t\t\t\t\t\tOR SMSLog.SenderName\t\t\t\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n\t\t\t\t\t\t\t\t\tOR SMSLog.Response\t\t\t\t\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n\t\t\t\t\t\t\t\t\tOR Client.ClientName\t\t\t\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n\t\t\t\t\t\t\t\t\tOR SMSProvider.SMSProviderName\t\tLIKE '%' + @MasterSearch +'%'";
            strqry = strqry + "\n                                    OR SMSDeliveryResponse.DeliveryResponseName\t\tLIKE '%' + @MasterSearch +'%')";
            strqry = strqry + "\n";
            // @FromDate and @ToDate bound SMSSendTime inclusively; if @ToDate carries midnight,
            // logs sent later that day fall outside.
            strqry = strqry + "\nAND (@FromDate      IS NULL OR SMSLog.SMSSendTime   >= @FromDate)";
            strqry = strqry + "\nAND (@ToDate\t\tIS NULL OR SMSLog.SMSSendTime   <= @ToDate)";
            // @IsSchedule is three-way: NULL keeps every log, 0 keeps only logs with no
            // ScheduleTime, and any other value keeps only logs that have one.
            strqry = strqry + "\nAND (@IsSchedule    IS NULL OR (@IsSchedule = 0 AND SMSLog.ScheduleTime IS NULL) OR\t";
            strqry = strqry + "\n                               (@IsSchedule <> 0 AND SMSLog.ScheduleTime IS NOT NULL))";
            strqry = strqry + "\n";
            // GROUP BY lists every selected source column with no aggregate, so duplicate joined
            // rows fold together before RowIndex is assigned.
            strqry = strqry + "\nGROUP BY ";
            strqry = strqry + "\n    SMSLog.SMSLogId,";
            strqry = strqry + "\n\tSMSLog.SMSText,";
            strqry = strqry + "\n\tSMSLog.MobileNo,";
            strqry = strqry + "\n\tSMSLog.eSMSStatus,";
            strqry = strqry + "\n\tSMSLog.eSMSResponse,";
            strqry = strqry + "\n\tSMSLog.InsertDate,";
            strqry = strqry + "\n\tSMSLog.ScheduleTime,";
            strqry = strqry + "\n\tSMSLog.SMSSendTime,";
            strqry = strqry + "\n\tSMSLog.eSMSSource,";
            strqry = strqry + "\n\tSMSLog.SMSDeduction,";
            strqry = strqry + "\n\tSMSLog.SenderName,";
            strqry = strqry + "\n\tSMSLog.eRouteType,";
            strqry = strqry + "\n\tSMSLog.MessageId,";
            strqry = strqry + "\n\tSMSLog.IsUnicode,";
            strqry = strqry + "\n\tSMSLog.eSMSDisplayType,";
            strqry = strqry + "\n\t";
            strqry = strqry + "\n\tClient.ClientId,";
            strqry = strqry + "\n\tClient.ClientName,";
            strqry = strqry + "\n\t";
            strqry = strqry + "\n\tSMSProvider.SMSProviderId,";
            strqry = strqry + "\n\tSMSProvider.SMSProviderName,";
            strqry = strqry + "\n";
            strqry = strqry + "\n\tSMSDeliveryResponse.SMSDeliveryResponseId,";
            strqry = strqry + "\n\tSMSDeliveryResponse.DeliveryResponseName";
            strqry = strqry + "\n";
            strqry = strqry + "\n----------------------------------------------------------------------------------------------";
            strqry = strqry + "\n";
            strqry = strqry + "\nSELECT ";
            strqry = strqry + "\n\t#SM.*,";
            // TotalRecord and TotalDeduction are taken over all of #SM, so they describe every
            // filtered log, not the slice: 200 logs deducting 1 each, paged 1–50, show 200 and 200
            // on each of the 50 rows.
            strqry = strqry + "\n\t(SELECT COUNT(1) FROM #SM) TotalRecord,";
            strqry = strqry + "\n\t(SELECT SUM(#SM.SMSDeduction) FROM #SM) TotalDeduction";
            strqry = strqry + "\n";
            strqry = strqry + "\nFROM #SM";
            strqry = strqry + "\n";
            strqry = strqry + "\nWHERE ";
            strqry = strqry + "\n    (@FromRow   IS NULL OR RowIndex >= @FromRow)";
            strqry = strqry + "\nAND (@ToRow     IS NULL OR RowIndex <= @ToRow)";
            strqry = strqry + "\n";
            // The outer ORDER BY matches the RowIndex order, newest SMSSendTime first, so the
            // slice comes back in numbered order.
            strqry = strqry + "\nORDER BY #SM.SMSSendTime DESC";
            strqry = strqry + "\n";
            
            return strqry;
        }
        #endregion
    }
}
