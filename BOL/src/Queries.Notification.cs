/*
 * Builds the SQL text for the notification list in a full and a compact form. Both prepend three
 * GetINQuery blocks, whose #eNotificationTypeIn, #eReadStatusIn and #eViewStatusIn tables the IN
 * filters read, then fill #SM and return the @FromRow..@ToRow slice with TotalRecord counted over
 * all of #SM. Every filter takes the form (@P IS NULL OR test), so a NULL parameter switches it
 * off. RowIndex is 0 on every row when neither @FromRow nor @ToRow is given, and both row tests
 * then pass every row.
 */
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        /// <summary>
        /// Full form: adds the addressee client's name and mobile and the source client or display;
        /// each source side is joined only when eComponantType matches it, so the other side's
        /// columns come back NULL. Type 3 reads 'Client Reminder' here, while the compact form says
        /// 'Reminder'; codes above 6 give NULL. GROUP BY lists the selected columns with no
        /// aggregate, so identical joined rows fold into one before RowIndex is assigned, newest
        /// InsertTime first.
        /// </summary>
        public static string qry_Notification()
        {
            // With @IsNotify non-zero, only notifications whose id reaches a threshold are kept.
            // If the client has no notification with eReadStatus 2 or 3, the threshold is the
            // smallest of its five highest ids; otherwise it is the smallest id among those 2/3
            // rows. Example: ids 1–20 with none in status 2 or 3 give threshold 16 and rows 16–20;
            // rows in those statuses at 9 and 14 give threshold 9. The subqueries match the outer
            // row's Client.ClientId, and only when @ClientId is set; with @ClientId NULL they span
            // all notifications.
            return GetINQuery("eNotificationTypeIn") + GetINQuery("eReadStatusIn")+ GetINQuery("eViewStatusIn") +
            @"
--qry_Notification
    SELECT 
        Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
		Else ROW_NUMBER() OVER (ORDER BY InsertTime DESC) END as RowIndex,

    Notification.NotificationId,
    Notification.ComponantId,
    Notification.eComponantType,
    Notification.NotificationText,
    Notification.eNotificationType,
    Notification.InsertTime,
    Notification.ReadTime,
    Notification.eReadStatus,
    Notification.eViewStatus,

    Notification.NotificationText FullNotificationText,

	Client.ClientName ToClientName,
	Client.MobileNo ToClientMobileNo,
	
	FromClient.ClientName FromClientName,
	FromClient.MobileNo FromClientMobileNo,
	
	FromDisplay.DisplayNo FromDisplayNo,
	FromDisplay.GlobalIP FromDisplayGlobalIP,
	FromDisplay.LastConnectionError FromDisplayLastConnectionError,

    CASE WHEN Notification.eNotificationType = 1 THEN 'Display Lost Connection'
		 WHEN Notification.eNotificationType = 2 THEN 'Display Error'
		 WHEN Notification.eNotificationType = 3 THEN 'Client Reminder'
		 WHEN Notification.eNotificationType = 4 THEN 'Client Contact'
		 WHEN Notification.eNotificationType = 5 THEN 'RFQ Purchase'
		 WHEN Notification.eNotificationType = 6 THEN 'RFQ Sales' END As NotificationType,
	
	Client.ClientId,
	FromDisplay.DisplayId,
	FromDisplay.DisplayNo

INTO #SM
From Notification
	LEFT Join Client On Client.ClientId = Notification.ClientId
	LEFT Join Client FromClient On FromClient.ClientId = Notification.ComponantId AND Notification.eComponantType = 1		--1:Client
	LEFT Join Display FromDisplay On FromDisplay.DisplayId = Notification.ComponantId AND Notification.eComponantType = 2	--2:Display
	
Where	(@NotificationId	    IS NULL OR Notification.NotificationId  = @NotificationId)
    AND (@ClientId	            IS NULL OR Client.ClientId			= @ClientId)
	
    AND (@FromTime	            IS NULL OR Notification.InsertTime  >= @FromTime)
    AND (@ToTime	            IS NULL OR Notification.InsertTime  <= @ToTime)
    AND (@NotificationText      IS NULL OR Notification.NotificationText    LIKE '%' + @NotificationText +'%')
	AND (@eNotificationType	    IS NULL OR Notification.eNotificationType  = @eNotificationType)
    AND	(@eNotificationTypeIn	IS NULL OR Notification.eNotificationType   IN(SELECT #eNotificationTypeIn.Id FROM #eNotificationTypeIn))
    AND	(@eReadStatusIn	        IS NULL OR Notification.eReadStatus         IN(SELECT #eReadStatusIn.Id FROM #eReadStatusIn))
    AND	(@eViewStatusIn	        IS NULL OR Notification.eViewStatus         IN(SELECT #eViewStatusIn.Id FROM #eViewStatusIn))
	AND (@eViewStatus	        IS NULL OR Notification.eViewStatus     = @eViewStatus)
	
	AND (@ComponantId	        IS NULL OR Notification.ComponantId     = @ComponantId)
	AND (@eComponantType        IS NULL OR Notification.eComponantType  = @eComponantType)

    AND (@IsNotify	            IS NULL OR (@IsNotify = 0) 
                                OR (@IsNotify <> 0 
                                    AND Notification.NotificationId >= 
                                    (CASE When (SELECT COUNT(1)
										FROM Notification N 
										WHERE (@ClientId IS NULL OR N.ClientId	= Client.ClientId)
                                        AND	  (N.eReadStatus = 2 OR N.eReadStatus = 3)) = 0
										THEN (SELECT MIN(T.NotificationId)
                                              FROM (SELECT TOP 5 N.NotificationId
                                                  FROM Notification N
                                                  WHERE (@ClientId IS NULL OR N.ClientId = Client.ClientId)
                                                  ORDER BY N.NotificationId DESC) T
		                                          )
										Else (SELECT MIN(N.NotificationId)
											FROM Notification N
											WHERE (@ClientId IS NULL OR N.ClientId	= Client.ClientId)
                                        AND	  (N.eReadStatus = 2 OR N.eReadStatus = 3)) END)))

                                    --(SELECT MIN(NotiFy.NotificationId)
			                        --FROM Notification NotiFy 
			                        --WHERE (@ClientId IS NULL OR NotiFy.ClientId	= @ClientId)
			                        --AND	  (eReadStatus = 2 OR eReadStatus = 3)))) --Read = 1, Unread = 2, WithHold = 3),

Group By
    Notification.NotificationId,
    Notification.ComponantId,
    Notification.eComponantType,
    Notification.NotificationText,
    Notification.eNotificationType,
    Notification.InsertTime,
    Notification.ReadTime,
    Notification.eReadStatus,
    Notification.eViewStatus,

	Client.ClientName,
	Client.MobileNo,
	
	FromClient.ClientName,
	FromClient.MobileNo,
	
	FromDisplay.DisplayNo,
	FromDisplay.GlobalIP,
	FromDisplay.LastConnectionError,
	
	Client.ClientId,
	FromDisplay.DisplayId,
	FromDisplay.DisplayNo

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY InsertTime DESC
";
        }
        public static string qry_NotificationCompact()
        {
            // No FromClient column is selected, and FromDisplay appears only as DisplayNo in the
            // GROUP BY, so rows that differ only in that display number stay separate. The final
            // SELECT puts NotificationText first again as FullNotificationText, so the text comes
            // back under both names.
            return GetINQuery("eNotificationTypeIn") + GetINQuery("eReadStatusIn") + GetINQuery("eViewStatusIn") +
            @"
--qry_NotificationCompact
SELECT 
    Case When (@FromRow Is Null AND @ToRow Is Null)	Then 0
	Else ROW_NUMBER() OVER (ORDER BY InsertTime DESC) END as RowIndex,
    Notification.NotificationId,
    Notification.eNotificationType,
    Notification.InsertTime,
    
    CASE WHEN Notification.eNotificationType = 1 THEN 'Display Lost Connection'
		 WHEN Notification.eNotificationType = 2 THEN 'Display Error'
		 WHEN Notification.eNotificationType = 3 THEN 'Reminder'
		 WHEN Notification.eNotificationType = 4 THEN 'Client Contact'
		 WHEN Notification.eNotificationType = 5 THEN 'RFQ Purchase'
		 WHEN Notification.eNotificationType = 6 THEN 'RFQ Sales' END As NotificationType,
    
    Notification.NotificationText,
    Notification.eReadStatus,
    
	CONVERT(VARCHAR(8), Notification.InsertTime, 5) NotificationDate,
	convert(varchar(10), Notification.InsertTime, 108) NotificationTime 

INTO #SM
From Notification
	LEFT Join Client On Client.ClientId = Notification.ClientId
	LEFT Join Client FromClient On FromClient.ClientId = Notification.ComponantId AND Notification.eComponantType = 1		--1:Client
	LEFT Join Display FromDisplay On FromDisplay.DisplayId = Notification.ComponantId AND Notification.eComponantType = 2	--2:Display
	
Where	(@NotificationId	    IS NULL OR Notification.NotificationId  = @NotificationId)
    AND (@ClientId	            IS NULL OR Client.ClientId			= @ClientId)
	
    AND (@FromTime	            IS NULL OR Notification.InsertTime  >= @FromTime)
    AND (@ToTime	            IS NULL OR Notification.InsertTime  <= @ToTime)
    AND (@NotificationText      IS NULL OR Notification.NotificationText    LIKE '%' + @NotificationText +'%')
	AND (@eNotificationType	    IS NULL OR Notification.eNotificationType  = @eNotificationType)
    AND	(@eNotificationTypeIn	IS NULL OR Notification.eNotificationType   IN(SELECT #eNotificationTypeIn.Id FROM #eNotificationTypeIn))
    AND	(@eReadStatusIn	        IS NULL OR Notification.eReadStatus         IN(SELECT #eReadStatusIn.Id FROM #eReadStatusIn))
    AND	(@eViewStatusIn	        IS NULL OR Notification.eViewStatus         IN(SELECT #eViewStatusIn.Id FROM #eViewStatusIn))
	AND (@eViewStatus	        IS NULL OR Notification.eViewStatus     = @eViewStatus)
	
	AND (@ComponantId	        IS NULL OR Notification.ComponantId     = @ComponantId)
	AND (@eComponantType        IS NULL OR Notification.eComponantType  = @eComponantType)

    AND (@IsNotify	            IS NULL OR (@IsNotify = 0) 
                                OR (@IsNotify <> 0 
                                    AND Notification.NotificationId >= 
                                    (CASE When (SELECT COUNT(1)
										FROM Notification N 
										WHERE (@ClientId IS NULL OR N.ClientId	= Client.ClientId)
                                        AND	  (N.eReadStatus = 2 OR N.eReadStatus = 3)) = 0
										THEN (SELECT MIN(T.NotificationId)
                                              FROM (SELECT TOP 5 N.NotificationId
                                                  FROM Notification N
                                                  WHERE (@ClientId IS NULL OR N.ClientId = Client.ClientId)
                                                  ORDER BY N.NotificationId DESC) T
		                                          )
										Else (SELECT MIN(N.NotificationId)
											FROM Notification N
											WHERE (@ClientId IS NULL OR N.ClientId	= Client.ClientId)
                                        AND	  (N.eReadStatus = 2 OR N.eReadStatus = 3)) END)))
Group By
    Notification.NotificationId,
    Notification.NotificationText,
    Notification.eNotificationType,
    Notification.InsertTime,

    FromDisplay.DisplayNo,
    Notification.eReadStatus  

SELECT 
    NotificationText FullNotificationText,
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)

--ORDER BY InsertTime DESC
";
        }
    }
}
