/*
 * Holds T-SQL batch texts for client, location, contact and login lookups. GetQuery picks a text
 * by the name of an eSP value, and GetINQuery is a prelude that turns a comma-separated parameter
 * into a temp table for IN filters. Most filters take the form (@X IS NULL OR column = @X), so a
 * NULL switches that filter off, and the caller must bind a value or NULL for every variable a
 * text names. The paged lists number matching rows into #SM, then return RowIndex @FromRow through
 * @ToRow with TotalRecord.
 */
using System;
using System.Reflection;
using System.Web;
using System.Xml.Serialization;

namespace BOL
{
    public partial class Queries
    {
        /// <summary>
        /// Resolves the text whose method name equals SP.ToString(), so an eSP member must be
        /// spelled exactly like a public method here, including case. The method is invoked with no
        /// arguments, so it must take no parameters. For the static qry_ methods, the new Queries
        /// instance passed as the target is ignored.
        /// </summary>
        public string GetQuery(eSP SP)
        {
            Type t = typeof(Queries);
            // GetMethod returns null when no public method has that name, and the Invoke below
            // then throws a NullReferenceException instead of returning text.
            MethodInfo m = t.GetMethod(SP.ToString());
            return m.Invoke(new Queries(), null).ToString();
        }

        /// <summary>
        /// Returns T-SQL that creates #{ParaIn} and fills it from the comma-separated variable
        /// @{ParaIn}, for use as IN (SELECT Id FROM #{ParaIn}). The variable must already exist as
        /// a parameter, and the loop consumes it, leaving the last piece or an empty string. It
        /// never becomes NULL, so a later (@{ParaIn} IS NULL OR ...) test still tells whether a
        /// list was given. A NULL list skips the loop and leaves the table empty.
        /// </summary>
        public static string GetINQuery(string ParaIn)
        {
            // Each pass finds the first comma. At position 0 the remainder is inserted and the
            // loop stops. Above 1, the text before the comma is inserted and the text after it
            // kept. At 1 (a leading or doubled comma) only the comma is dropped, so empty pieces
            // are never inserted. For '5,12,7': the comma at 2 inserts '5', leaving '12,7'; the
            // comma at 3 inserts '12', leaving '7'; then '7' is inserted. An empty string inserts
            // nothing yet is not NULL, so its IN filter matches no rows.
            return $@" create table #{ParaIn}
(
	Id   nvarchar(MAX)
)

Declare @{ParaIn}DelimiterO varchar
Set @{ParaIn}DelimiterO = ',' 

DECLARE @{ParaIn}IndexO int
SET @{ParaIn}IndexO = -1

WHILE (LEN(@{ParaIn}) > 0)
  BEGIN 
    SET @{ParaIn}IndexO = CHARINDEX(@{ParaIn}DelimiterO , @{ParaIn}) 
    IF (@{ParaIn}IndexO = 0) AND (LEN(@{ParaIn}) > 0) 
      BEGIN  
        INSERT INTO #{ParaIn} VALUES (@{ParaIn})
          BREAK 
      END 
    IF (@{ParaIn}IndexO > 1) 
      BEGIN  
        INSERT INTO #{ParaIn} VALUES (LEFT(@{ParaIn}, @{ParaIn}IndexO - 1))  
        SET @{ParaIn} = RIGHT(@{ParaIn}, (LEN(@{ParaIn}) - @{ParaIn}IndexO)) 
      END 
    ELSE
      SET @{ParaIn} = RIGHT(@{ParaIn}, (LEN(@{ParaIn}) - @{ParaIn}IndexO))
    END ";
        }

        /// <summary>
        /// Builds the full client listing in stages. #SS keeps each client's SMSSubscription row
        /// with the latest EndDate; CROSS APPLY leaves out clients with none, so their subscription
        /// columns come back NULL from the LEFT JOIN. #CAutho keeps each client's earliest
        /// ClientAuthority ExpiryDate. The schedule and organization joins can repeat a client, so
        /// the final SELECT groups by its plain columns, and any column FullAddress adds must also
        /// appear in AddressGroupBy. AddressJoin's text sits between CA.ClientId and WHERE with no
        /// spaces, so it must start and end with whitespace.
        /// </summary>
        public static string qry_Client()
        {
            // Day counts are inclusive and percentages use integer division. With StartDate on the
            // 1st and EndDate on the 30th, SMSValidityDays is 30; on the 16th, SMSRemDays is 15
            // and SMSRemDaysPerc is 50. MaxSMS 1000 with UsedSMS 250 gives BalSMS 750 and BalPerc
            // 75000/1001 = 74; the +1 keeps the division defined when MaxSMS is 0. OrganizationId
            // lists all the client's organizations: FOR XML PATH builds 'A, B, ', and the
            // reverse-stuff-reverse trims the final ', '. The three Is...Client filters are off
            // only when all are NULL; otherwise a client matching any given flag passes.
            return @"
--qry_Client
Select SS.*
INTO #SS
From Client
CROSS APPLY
(
	SELECT  TOP 1 *
    FROM    SMSSubscription
    WHERE   SMSSubscription.ClientId  = Client.ClientId
    ORDER BY SMSSubscription.EndDate DESC
) SS

SELECT
    ClientId,
    ToTime,
    FromTime,
    grp = DATEDIFF(day, 0, FromTime) -
            ROW_NUMBER() OVER (PARTITION BY ClientId ORDER BY FromTime)
INTO #TS
FROM TimeSchedule

----------------------------------------------------------------------------------------------

SELECT
	ClientId,
	MIN(ExpiryDate) AS ExpiryDate

INTO #CAutho
FROM ClientAuthority
GROUP BY ClientId

----------------------------------------------------------------------------------------------

SELECT 
    --ROW_NUMBER() OVER (ORDER BY Client.eStatus, Client.ClientName, Country.CountryName, State.StateName, City.CityName, Area.AreaName) as RowIndex,

    Client.ClientId,
    Client.ClientName,
    Client.MobileNo,
    Client.Email,
    Client.DesignationId,
    Client.ReminderDate,
    Client.ClientAddressId,
    Client.eRouteType,
    Client.eTemplateRestriction,
    Client.SMSProviderId,
    Client.SuggestedProviderId,
    Client.SenderIdCount,
    Client.IsAutoEventWish,
    Client.eDefaultLanguage,
    Client.IsAdverticeClient,
    Client.IsSMSClient,
    Client.IsBooksClient,
    Client.eStatus,

    Client.ClientName + ' (' + Convert(varchar, (SELECT COUNT(1) FROM Template WHERE Template.ClientId = Client.ClientId AND Template.eStatus = 1)) + ')' as DisplayClientName,
    CASE WHEN Client.DesignationId = 1 THEN 'Admin'
	     WHEN Client.DesignationId = 2 THEN 'Client' END As DesignationName,

    Logins.UserName,
	SS.SMSSubscriptionId,
	SS.StartDate,
	SS.EndDate,
	SS.MaxSMS,
    SS.UsedSMS,
    SS.CalculatedSMS,
    SS.AssignSMS,
    SMSValidityDays = DATEDIFF(DAY, SS.StartDate, SS.EndDate) + 1,
    SMSRemDays = DATEDIFF(DAY, GETDATE(), SS.EndDate) + 1,
    ((DATEDIFF(DAY, GETDATE(), SS.EndDate) + 1) * 100) / (DATEDIFF(DAY, SS.StartDate, SS.EndDate) + 1) SMSRemDaysPerc,
    (SS.MaxSMS - SS.UsedSMS) BalSMS,
    ((SS.MaxSMS - SS.UsedSMS) * 100) / (SS.MaxSMS+1) BalPerc,
    FromTime = MIN(TS.ToTime),
    ToTime = MAX(Ts.FromTime),

    reverse(stuff(reverse((SELECT ISNULL(ZohoOrganization.OrganizationId,'') + ', ' 
	FROM ZohoOrganization 
	WHERE ZohoOrganization.ClientId = Client.ClientId
	FOR XML PATH(''))), 1, 2, '')) AS OrganizationId,

    FORMAT (CA.ExpiryDate, 'dd-MM-yyyy') AS ExpiryDate,

    --ZOrg.OrganizationId,

    --DateFrom = convert(varchar, (SELECT MIN(ToTime) From #TS Where #TS.ClientId = Client.ClientId GROUP BY #TS.ClientId),105),
    --DateTo = convert(varchar,(SELECT MAX(FromTime) From #TS Where #TS.ClientId = Client.ClientId GROUP BY #TS.ClientId),105)
    	
    " + FullAddress() + @" 
    	
FROM Client
    LEFT JOIN Logins                    ON Logins.ClientId  = Client.ClientId
    LEFT JOIN ZohoOrganization ZOrg     ON ZOrg.ClientId    = Client.ClientId
    LEFT JOIN #SS SS                    ON SS.ClientId      = Client.ClientId
    LEFT JOIN #TS TS                    ON TS.ClientId      = Client.ClientId
    LEFT JOIN #CAutho CA                ON CA.ClientId      = Client.ClientId" + AddressJoin("Client.ClientAddressId") + @"WHERE
    (@ClientId	    IS NULL OR Client.ClientId	    = @ClientId)
AND (@MobileNo	    IS NULL OR Client.MobileNo	    = @MobileNo)
AND (@DesignationId IS NULL OR Client.DesignationId = @DesignationId)

AND (@FromReminderDate  IS NULL OR Client.ReminderDate   >= @FromReminderDate)
AND (@ToReminderDate    IS NULL OR Client.ReminderDate   <= @ToReminderDate)

--AND	(@ClientUId	    IS NULL OR Client.ClientUId	        = @ClientUId)

AND	(@MasterSearch		    IS NULL OR Client.ClientName  LIKE '%' + @MasterSearch +'%'
                                    OR Client.ClientId    LIKE '%' + @MasterSearch +'%'
                                    OR Logins.UserName    LIKE '%' + @MasterSearch +'%')

AND (@eRouteType			IS NULL OR Client.eRouteType			= @eRouteType)
AND (@eTemplateRestriction	IS NULL OR Client.eTemplateRestriction	= @eTemplateRestriction)
AND (@SMSProviderId			IS NULL OR Client.SMSProviderId			= @SMSProviderId)
AND (@SuggestedProviderId	IS NULL OR Client.SuggestedProviderId	= @SuggestedProviderId)
AND (@SenderIdCount			IS NULL OR Client.SenderIdCount			= @SenderIdCount)
AND (@IsAutoEventWish	    IS NULL OR Client.IsAutoEventWish	    = @IsAutoEventWish)
AND (@eDefaultLanguage		IS NULL OR Client.eDefaultLanguage		= @eDefaultLanguage)

AND (@OrganizationId		IS NULL OR ZOrg.OrganizationId		    = @OrganizationId)

AND ((@IsAdverticeClient IS NULL AND @IsSMSClient IS NULL AND @IsBooksClient IS NULL)
    OR (Client.IsAdverticeClient = @IsAdverticeClient OR Client.IsSMSClient = @IsSMSClient OR Client.IsBooksClient = @IsBooksClient))

AND (@eStatus			    IS NULL OR Client.eStatus			= @eStatus)
AND	(@eStatusNot		    IS NULL OR Client.eStatus      	    <> @eStatusNot)

GROUP BY
    Client.ClientId,
    Client.ClientName,
    Client.MobileNo,
    Client.Email,
    Client.DesignationId,
    Client.ReminderDate,
    Client.ClientAddressId,
    Client.eRouteType,
    Client.eTemplateRestriction,
    Client.SMSProviderId,
    Client.SuggestedProviderId,
    Client.SenderIdCount,
    Client.IsAutoEventWish,
    Client.eDefaultLanguage,
    Client.IsAdverticeClient,
    Client.IsSMSClient,
    Client.IsBooksClient,
    Client.eStatus,

    Logins.UserName,
    SS.SMSSubscriptionId,
	SS.StartDate,
	SS.EndDate,
	SS.MaxSMS,
    SS.UsedSMS,
    SS.CalculatedSMS,
    SS.AssignSMS,

    CA.ExpiryDate,

    --ZOrg.OrganizationId,

    " + AddressGroupBy() + @"

ORDER BY Client.eStatus, Client.ClientName

--SELECT 
--	#SM.*,
--	(Select Count(1) From #SM) TotalRecord
--FROM #SM

--WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
--	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
    
--ORDER BY Client.eStatus, Client.ClientName, Country.CountryName, State.StateName, City.CityName, Area.AreaName


----------------------------------------------------------------------------------------

DROP TABLE #CAutho

";
        }

        /// <summary>
        /// Looks up a client's country and currency code through its address. Both joins are LEFT,
        /// so a client without an address or country still appears, with NULL country columns.
        /// </summary>
        public static string qry_Get_Client_Country_Currency_Code()
        {

            return @"
SELECT 
    Client.ClientId,
    Country.CountryId,
    Country.CountryName,
    Country.CountryCode,
    Country.CurrencyCode 
From Client
    LEFT JOIN Address ON Address.AddressId = Client.ClientAddressId
    LEFT JOIN Country ON Country.CountryId = Address.CountryId
WHERE
	(@ClientId      IS NULL OR Client.ClientId  = @ClientId)
AND (@eStatus		IS NULL OR Client.eStatus	= @eStatus)
AND	(@eStatusNot	IS NULL OR Client.eStatus   <> @eStatusNot)
";
        }

        public static string qry_Client_Organization_Wise()
        {

            return @"
SELECT 
    Client.ClientId,
    Client.ClientName,
    Client.MobileNo,
    Client.Email,
    Client.eStatus,

    Logins.UserName
    	
From ZohoOrganization ZOrg
	INNER JOIN Client ON Client.ClientId = ZOrg.ClientId
    Left JOIN Logins ON Logins.ClientId = Client.ClientId

WHERE
	(@ClientId			IS NULL OR Client.ClientId  = @ClientId)
AND (@OrganizationId	IS NULL OR ZOrg.OrganizationId = @OrganizationId)

AND	(@MasterSearch	IS NULL OR Client.ClientName    LIKE '%' + @MasterSearch +'%'
                            OR Logins.UserName      LIKE '%' + @MasterSearch +'%')

AND (@eStatus			    IS NULL OR Client.eStatus			= @eStatus)
AND	(@eStatusNot		    IS NULL OR Client.eStatus      	    <> @eStatusNot)
";
        }
        public static string qry_ClientCompact()
        {
            // DisplayClientName appends the count of templates with eStatus 1, as 'Name (3)'.
            // DesignationName maps 1 to Admin, 2 to Client and other values to NULL, computed as
            // in qry_Client.
            return @"
--qry_Client
SELECT 
    --ROW_NUMBER() OVER (ORDER BY Client.eStatus, Client.ClientName) as RowIndex,

    Client.ClientId,
    Client.ClientName,
    Client.MobileNo,
    Client.Email,
    Client.DesignationId,
    Client.ReminderDate,
    Client.ClientAddressId,
    Client.eRouteType,
    Client.eTemplateRestriction,
    Client.SMSProviderId,
    Client.SuggestedProviderId,
    Client.SenderIdCount,
    Client.IsAutoEventWish,
    Client.eDefaultLanguage,
    Client.IsAdverticeClient,
    Client.IsSMSClient,
    Client.IsBooksClient,
    Client.eStatus,

    Client.ClientName + ' (' + Convert(varchar, (SELECT COUNT(1) FROM Template WHERE Template.ClientId = Client.ClientId AND Template.eStatus = 1)) + ')' as DisplayClientName,
    CASE WHEN Client.DesignationId = 1 THEN 'Admin'
	     WHEN Client.DesignationId = 2 THEN 'Client' END As DesignationName

--INTO #SM
From Client
WHERE
		(@ClientId	    IS NULL OR Client.ClientId	            = @ClientId)
    AND (@MobileNo	    IS NULL OR Client.MobileNo	            = @MobileNo)
    AND (@DesignationId	IS NULL OR Client.DesignationId	        = @DesignationId)

    AND (@FromReminderDate  IS NULL OR Client.ReminderDate   >= @FromReminderDate)
    AND (@ToReminderDate    IS NULL OR Client.ReminderDate   <= @ToReminderDate)
    AND	(@ClientNameLike	IS NULL OR Client.ClientName	    LIKE '%' + @ClientNameLike +'%')
    AND	(@MasterSearch		IS NULL OR Client.ClientName	    LIKE '%' + @MasterSearch +'%')
	AND (@eRouteType			IS NULL OR Client.eRouteType			= @eRouteType)
	AND (@IsAutoEventWish	    IS NULL OR Client.IsAutoEventWish	    = @IsAutoEventWish)
	AND (@eDefaultLanguage		IS NULL OR Client.eDefaultLanguage		= @eDefaultLanguage)
	AND (@IsAdverticeClient		IS NULL OR Client.IsAdverticeClient		= @IsAdverticeClient)
	AND (@IsSMSClient			IS NULL OR Client.IsSMSClient			= @IsSMSClient)
	AND (@IsBooksClient			IS NULL OR Client.IsBooksClient			= @IsBooksClient)

	AND (@eStatus			    IS NULL OR Client.eStatus			= @eStatus)
    AND	(@eStatusNot		    IS NULL OR Client.eStatus      	    <> @eStatusNot)
    --AND (@eTemplateRestriction	IS NULL OR Client.eTemplateRestriction	= @eTemplateRestriction)
	--AND (@SMSProviderId			IS NULL OR Client.SMSProviderId			= @SMSProviderId)
	--AND (@SuggestedProviderId	IS NULL OR Client.SuggestedProviderId	= @SuggestedProviderId)
	--AND (@SenderIdCount			IS NULL OR Client.SenderIdCount			= @SenderIdCount)

Group By
    Client.ClientId,
    Client.ClientName,
    Client.MobileNo,
    Client.Email,
    Client.DesignationId,
    Client.ReminderDate,
    Client.ClientAddressId,
    Client.eRouteType,
    Client.eTemplateRestriction,
    Client.SMSProviderId,
    Client.SuggestedProviderId,
    Client.SenderIdCount,
    Client.IsAutoEventWish,
    Client.eDefaultLanguage,
    Client.IsAdverticeClient,
    Client.IsSMSClient,
    Client.IsBooksClient,
    Client.eStatus
ORDER BY Client.eStatus, Client.ClientName

--SELECT 
--	#SM.*,
--	(Select Count(1) From #SM) TotalRecord
--FROM #SM

--WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
--	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
    
--ORDER BY Client.eStatus, Client.ClientName, Country.CountryName, State.StateName, City.CityName, Area.AreaName
";
        }

        /// <summary>
        /// Returns clients' reminder dates and notes within an inclusive ReminderDate range whose
        /// bounds are each optional. Once either bound is set, a client with a NULL ReminderDate is
        /// excluded.
        /// </summary>
        public static string qry_Client_Reminder()
        {
            return @"
--qry_Client_Reminder
SELECT
    Client.ClientId,
    Client.ClientName,
    Client.ReminderDate,
    Client.RemindNote

From Client
WHERE
		(@FromReminderDate  IS NULL OR Client.ReminderDate  >= @FromReminderDate)
    AND (@ToReminderDate    IS NULL OR Client.ReminderDate  <= @ToReminderDate)
	AND (@eStatus			IS NULL OR Client.eStatus		= @eStatus)
";
        }

        public static string qry_Country()
        {
            // @MasterSearch removes spaces from both the search text and the compared columns
            // before the substring test, so 'ab c' finds names containing 'abc' or 'a bc'.
            return @"
--qry_Country

SELECT 
    ROW_NUMBER() OVER (ORDER BY Country.eStatus, Country.CountryName) as RowIndex,
    Country.CountryId,
    Country.CountryName,
    Country.CountryCode,
    Country.CurrencyCode,
    Country.Description,
    Country.eStatus

INTO #SM
FROM Country

WHERE
    (@CountryId	            IS NULL OR Country.CountryId    = @CountryId)
AND (@CountryName		    IS NULL OR Country.CountryName  = @CountryName)

AND	(@MasterSearch		    IS NULL OR REPLACE(Country.CountryName,' ','')	LIKE '%' + REPLACE(@MasterSearch,' ','') +'%'
                                    OR REPLACE(Country.Description,' ','')	LIKE '%' + REPLACE(@MasterSearch,' ','') +'%')

AND (@eStatus			    IS NULL OR Country.eStatus      = @eStatus)
AND	(@eStatusNot		    IS NULL OR Country.eStatus      <> @eStatusNot)

Group By
    Country.CountryId,
    Country.CountryName,
    Country.CountryCode,
    Country.CurrencyCode,
    Country.Description,
    Country.eStatus

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
";
        }

        /// <summary>
        /// Pages states in the #SM pattern of qry_Country, ordered by status, country name, then
        /// state name. The INNER JOIN leaves out states with no matching Country row.
        /// </summary>
        public static string qry_State()
        {
            // FullStateName reads 'State (Country)'. @MasterSearch strips spaces as in qry_Country
            // and also matches country name and description, so searching a country lists its
            // states.
            return $@"
--qry_State
SELECT ROW_NUMBER() OVER (ORDER BY State.eStatus, Country.CountryName, State.StateName) as RowIndex,

State.StateId,
State.StateName,
State.Description,
State.eStatus,

State.StateName + ' (' + Country.CountryName + ')' as FullStateName,

Country.CountryName,
Country.CountryId

INTO #SM
From State
    INNER JOIN Country Country ON Country.CountryId = State.CountryId      
        
WHERE
		(@StateId	            IS NULL OR State.StateId	        = @StateId)
	AND	(@CountryId	            IS NULL OR Country.CountryId	    = @CountryId)
	AND (@StateName		        IS NULL OR State.StateName	        = @StateName)
    AND (@CountryName		    IS NULL OR Country.CountryName	    = @CountryName)

    AND	(@MasterSearch		    IS NULL OR REPLACE(State.StateName,' ','')	        LIKE '%' + REPLACE(@MasterSearch,' ','') +'%'
                                        OR REPLACE(State.Description,' ','')        LIKE '%' + REPLACE(@MasterSearch,' ','') +'%'
                                        OR REPLACE(Country.CountryName,' ','')      LIKE '%' + REPLACE(@MasterSearch,' ','') +'%'
                                        OR REPLACE(Country.Description,' ','')      LIKE '%' + REPLACE(@MasterSearch,' ','') +'%')

	AND (@eStatus			    IS NULL OR State.eStatus			= @eStatus)
    AND	(@eStatusNot		    IS NULL OR State.eStatus      	    <> @eStatusNot)

Group By
    State.StateId,
    State.StateName,
    State.Description,
    State.eStatus,

    Country.CountryName,
    Country.CountryId

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
";
        }
        /// <summary>
        /// Pages cities numbered by country, state and city name into #SM. Both INNER JOINs drop
        /// cities whose state or country row is missing.
        /// </summary>
        public static string qry_City()
        {
            // FullCityName reads 'City (State, Country)'. @MasterSearch here is a plain substring
            // match, so spaces in the search text must appear in the stored names.
            return @"
--qry_City
   
SELECT ROW_NUMBER() OVER (ORDER BY Country.CountryName, State.StateName, City.CityName) as RowIndex,

City.CityId,
City.CityName,
City.eStatus,
City.CityName + ' (' + State.StateName + ', ' + Country.CountryName + ')' as FullCityName,
State.StateName,
State.StateId,
State.StateName + ' (' + Country.CountryName + ')' as FullStateName,
Country.CountryName,
Country.CountryId

INTO #SM
From City
    INNER JOIN State ON State.StateId = City.StateId
    INNER JOIN Country ON Country.CountryId = State.CountryId      
WHERE
		(@CityId	            IS NULL OR City.CityId	            = @CityId)
    AND (@StateId	            IS NULL OR State.StateId	        = @StateId)
    AND (@CountryId	            IS NULL OR Country.CountryId	            = @CountryId)

	AND (@CityName		        IS NULL OR City.CityName	        = @CityName)
    AND (@StateName		        IS NULL OR State.StateName	        = @StateName)
    AND (@CountryName		    IS NULL OR Country.CountryName	        = @CountryName)
	AND (@eStatus			    IS NULL OR City.eStatus			= @eStatus)
    AND	(@eStatusNot		    IS NULL OR City.eStatus      	    <> @eStatusNot)
    AND	(@MasterSearch		    IS NULL OR City.CityName	        LIKE '%' + @MasterSearch +'%'
										OR State.StateName	        LIKE '%' + @MasterSearch +'%'
										OR Country.CountryName	    LIKE '%' + @MasterSearch +'%')

Group By
	City.CityId,
	City.CityName,
	City.eStatus,
	State.StateName,
	State.StateId,
	Country.CountryName,
	Country.CountryId

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
";
        }

        /// <summary>
        /// Pages areas with their city, state and country. The three INNER JOINs keep only areas
        /// whose whole chain exists, numbered by country, state, city and area name.
        /// </summary>
        public static string qry_Area()
        {
            // @Pincode needs an exact match, while @MasterSearch also finds a pincode substring.
            // FullAreaName reads 'Area (City, State, Country)'.
            return @"
--qry_Area
	SELECT ROW_NUMBER() OVER (ORDER BY Country.CountryName, State.StateName, City.CityName, Area.AreaName) as RowIndex,

    Area.AreaId,
    Area.AreaName,
    Area.Pincode,
    Area.eStatus,
    Area.AreaName + ' (' + City.CityName + ', ' + State.StateName + ', ' + Country.CountryName + ')' as FullAreaName,
    City.CityName,
    City.CityName + ' (' + State.StateName + ', ' + Country.CountryName + ')' as FullCityName,
    City.CityId,
    State.StateName,
    State.StateName + ' (' + Country.CountryName + ')' as FullStateName,
    State.StateId,
    Country.CountryName,
    Country.CountryId

INTO #SM
From Area
    INNER JOIN City ON City.CityId = Area.CityId
    INNER JOIN State ON State.StateId = City.StateId
    INNER JOIN Country ON Country.CountryId = State.CountryId
        
WHERE
		(@AreaId	            IS NULL OR Area.AreaId	            = @AreaId)
	AND	(@CityId	            IS NULL OR City.CityId	            = @CityId)
    AND (@StateId	            IS NULL OR State.StateId	        = @StateId)
    AND (@CountryId	            IS NULL OR Country.CountryId	            = @CountryId)

	AND (@AreaName		        IS NULL OR Area.AreaName	        = @AreaName)
    AND (@CityName		        IS NULL OR City.CityName	        = @CityName)
    AND (@StateName		        IS NULL OR State.StateName	        = @StateName)
    AND (@CountryName		    IS NULL OR Country.CountryName	        = @CountryName)


	AND (@Pincode			    IS NULL OR Area.Pincode			= @Pincode)
	AND (@eStatus			    IS NULL OR Area.eStatus			= @eStatus)
    AND	(@eStatusNot		    IS NULL OR Area.eStatus      	    <> @eStatusNot)
    AND	(@MasterSearch		    IS NULL OR Area.AreaName	        LIKE '%' + @MasterSearch +'%'
										OR City.CityName	        LIKE '%' + @MasterSearch +'%'
										OR State.StateName	        LIKE '%' + @MasterSearch +'%'
										OR Area.Pincode				LIKE '%' + @MasterSearch +'%')


Group By
    Area.AreaId,
    Area.AreaName,
    Area.Pincode,
    Area.eStatus,
    City.CityName,
    City.CityId,
    State.StateName,
    State.StateId,
    Country.CountryName,
    Country.CountryId

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord
FROM #SM

WHERE (@FromRow Is NULL OR RowIndex >= @FromRow)
	AND (@ToRow Is NULL OR RowIndex <= @ToRow)
";
        }
        public static string qry_Contacts()
        {
            // A @Limit of NULL or 0 becomes 2147483647, the largest int, so TOP returns every
            // match. With no ORDER BY in effect, which matches TOP keeps is left to the server.
            return @"
--qry_Contacts
IF @Limit IS NULL OR @Limit = 0
SET @Limit = 2147483647

Select TOP(cast(@Limit as int))
Contacts.*

From Contacts
        
WHERE
		(@ContactId	            IS NULL OR Contacts.ContactId	            = @ContactId)
	AND	(@ParentId	            IS NULL OR Contacts.ParentId	            = @ParentId)
    AND (@eParentType	            IS NULL OR Contacts.eParentType	        = @eParentType)
    AND (@eContactType	            IS NULL OR Contacts.eContactType	            = @eContactType)

	AND (@ContactName		        IS NULL OR Contacts.ContactName	        = @ContactName)
    AND (@ContactText		        IS NULL OR Contacts.ContactText	        = @ContactText)

    AND (@ContactNameLike		        IS NULL OR Contacts.ContactName	        LIKE '%' + @ContactNameLike +'%')
    AND (@ContactTextLike		        IS NULL OR Contacts.ContactText	        LIKE '%' + @ContactTextLike +'%')

    AND	(@MasterSearch		    IS NULL OR Contacts.ContactName	        LIKE '%' + @MasterSearch +'%'
                                        OR Contacts.ContactText	        LIKE '%' + @MasterSearch +'%')
    --ORDER BY Contacts.ContactName, Contacts.ContactText
";
        }

        public static string qry_Logins()
        {
            return @"
--qry_Logins
SELECT 
    Logins.Password,
    Logins.PwdSalt,

	Client.ClientId

From Logins
	INNER Join Client On Client.ClientId = Logins.ClientId
	
Where	
    (@ClientId  IS NULL OR Client.ClientId = @ClientId)
AND (@Username	IS NULL OR Logins.Username = @Username)
AND (@eStatus	IS NULL OR Client.eStatus  = @eStatus)
";
        }
    }
}
