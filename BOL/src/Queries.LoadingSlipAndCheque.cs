/*
 * Builds the SQL text for loading-slip, cheque, notification-template, SKU-property and
 * Excel-template lookups; each method only returns a string. Every @parameter the text names must
 * be declared when the batch runs. Most WHERE terms take the form (@P IS NULL OR test), so a NULL
 * parameter switches that filter off and the set ones narrow the result together. The paged
 * queries first fill temp table #SM with a ROW_NUMBER RowIndex, then return the @FromRow..@ToRow
 * slice with TotalRecord counted over all of #SM. Methods that start with GetINQuery text read a
 * matching #NameIn table's Id column in an IN filter.
 */
using System;
using System.Web;

namespace BOL
{
    public partial class Queries
    {

        /// <summary>
        /// Returns the paged loading-slip list: one row per slip with customer, client and
        /// organization names and text labels for the process and approval codes. RowIndex sorts by
        /// eStatus ascending and then LoadingSlipId descending, so within one status the highest
        /// slip id comes first.
        /// </summary>
        public static string qry_LoadingSlip()
        {
            // The organization join takes TOP 1 ZohoOrganizationId for the slip's OrganizationId,
            // which keeps at most one organization row per slip. Codes outside 1–5 (process) or
            // 1–3 (approval) give a NULL label. GROUP BY lists the selected columns with no
            // aggregate, so identical joined rows fold into one. With 57 matching slips, @FromRow
            // 21 and @ToRow 40 return rows 21 to 40, each carrying TotalRecord 57.
            string sb = @"
--qry_LoadingSlip

SELECT ROW_NUMBER() OVER (ORDER BY ZohoLoadingSlip.eStatus, ZohoLoadingSlip.LoadingSlipId DESC) as RowIndex,

ZohoLoadingSlip.LoadingSlipId,
ZohoLoadingSlip.CustomerId,
ZohoLoadingSlip.SalesOrderId,
ZohoLoadingSlip.SalesOrderNo,
ZohoLoadingSlip.LoadingSlipNo,
ZohoLoadingSlip.Date,
ZohoLoadingSlip.Remark,
ZohoLoadingSlip.eStatus,
ZohoLoadingSlip.VehicleNo,
ZohoLoadingSlip.eProcessStatus,
CASE WHEN ZohoLoadingSlip.eProcessStatus = 1 THEN 'Draft'
     WHEN ZohoLoadingSlip.eProcessStatus = 2 THEN 'Confirm'
     WHEN ZohoLoadingSlip.eProcessStatus = 3 THEN 'Inprocess'
     WHEN ZohoLoadingSlip.eProcessStatus = 4 THEN 'Hold'
     WHEN ZohoLoadingSlip.eProcessStatus = 5 THEN 'Complete' END AS ProcessStatus,

ZohoLoadingSlip.eApprovalStatus,
CASE WHEN ZohoLoadingSlip.eApprovalStatus = 1 THEN 'Draft'
     WHEN ZohoLoadingSlip.eApprovalStatus = 2 THEN 'Pending'
     WHEN ZohoLoadingSlip.eApprovalStatus = 3 THEN 'Approved' END AS ApprovalStatus,

ZohoContact.ContactName CustomerName,

Client.ClientId,
Client.ClientName,

ZohoOrganization.OrganizationId,
ZohoOrganization.OrganizationName

INTO #SM
From ZohoLoadingSlip
    LEFT JOIN Client ON Client.ClientId = ZohoLoadingSlip.ClientId
    LEFT JOIN ZohoContact ON ZohoContact.ZohoContactId = ZohoLoadingSlip.CustomerId
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZohoLoadingSlip.OrganizationId)

WHERE
	(@LoadingSlipId	   IS NULL OR ZohoLoadingSlip.LoadingSlipId = @LoadingSlipId)
AND	(@LoadingSlipNo    IS NULL OR ZohoLoadingSlip.LoadingSlipNo = @LoadingSlipNo)
AND	(@SalesOrderId     IS NULL OR ZohoLoadingSlip.SalesOrderId  = @SalesOrderId)
AND	(@Date             IS NULL OR ZohoLoadingSlip.Date = @Date)
AND	(@OrganizationId   IS NULL OR ZohoLoadingSlip.OrganizationId = @OrganizationId)

AND (@FromDate		   IS NULL OR ZohoLoadingSlip.Date   >= @FromDate)
AND (@ToDate		   IS NULL OR ZohoLoadingSlip.Date   <= @ToDate)

AND	(@MasterSearch		IS NULL OR (ZohoLoadingSlip.SalesOrderNo LIKE '%' + @MasterSearch +'%'
                              OR ZohoLoadingSlip.LoadingSlipNo LIKE '%' + @MasterSearch +'%'
                              OR ZohoLoadingSlip.Remark LIKE '%' + @MasterSearch +'%'
                              OR ZohoContact.ContactName LIKE '%' + @MasterSearch +'%'))

AND (@eProcessStatus 	 IS NULL OR ZohoLoadingSlip.eProcessStatus = @eProcessStatus)
AND (@eApprovalStatus 	 IS NULL OR ZohoLoadingSlip.eApprovalStatus = @eApprovalStatus)
AND (@eStatus 	 IS NULL OR ZohoLoadingSlip.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoLoadingSlip.eStatus <> @eStatusNot)

Group By

    ZohoLoadingSlip.LoadingSlipId,
    ZohoLoadingSlip.CustomerId,
    ZohoLoadingSlip.SalesOrderId,
    ZohoLoadingSlip.SalesOrderNo,
    ZohoLoadingSlip.LoadingSlipNo,
    ZohoLoadingSlip.Date,
    ZohoLoadingSlip.Remark,
    ZohoLoadingSlip.eStatus,
    ZohoLoadingSlip.VehicleNo,
    ZohoLoadingSlip.eProcessStatus,
    ZohoLoadingSlip.eApprovalStatus,
    ZohoContact.ContactName,

    Client.ClientId,
    Client.ClientName,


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

            return sb;
        }

        /// <summary>
        /// Returns one row per batch of each item on the matching slips, inner-joined batch to item
        /// to slip, so items with no batch and slips with no items are left out. The three
        /// table-wide * lists return every column of each table.
        /// </summary>
        public static string qry_LoadingSlipItemBatch()
        {
            // ZohoLoadingSlip.Remark is repeated as LoadingSlipRemark so it has a name of its own
            // beside the columns of ZohoLoadingSlip.*. RowIndex only numbers rows; no
            // @FromRow/@ToRow slice follows, so every matching row comes back. Unlike
            // qry_LoadingSlip, @MasterSearch here does not look at the customer name.
            string sb = @"
--qry_LoadingSlipItemBatch

SELECT ROW_NUMBER() OVER (ORDER BY ZohoLoadingSlip.eStatus, ZohoLoadingSlip.LoadingSlipId DESC) as RowIndex,

ZohoLoadingSlipItemBatch.*,

ZohoLoadingSlipItem.*,

ZohoLoadingSlip.*,
ZohoLoadingSlip.Remark LoadingSlipRemark

From ZohoLoadingSlipItemBatch
    INNER JOIN ZohoLoadingSlipItem ON ZohoLoadingSlipItem.LoadingSlipItemId = ZohoLoadingSlipItemBatch.LoadingSlipItemId
    INNER JOIN ZohoLoadingSlip ON ZohoLoadingSlip.LoadingSlipId = ZohoLoadingSlipItem.LoadingSlipId
        
WHERE
	  (@LoadingSlipId IS NULL OR ZohoLoadingSlip.LoadingSlipId = @LoadingSlipId)

AND	(@MasterSearch  IS NULL OR (ZohoLoadingSlip.SalesOrderNo LIKE '%' + @MasterSearch +'%'
                             OR ZohoLoadingSlip.LoadingSlipNo LIKE '%' + @MasterSearch +'%'
                             OR ZohoLoadingSlip.Remark LIKE '%' + @MasterSearch +'%'))

AND (@SalesOrderId  IS NULL OR ZohoLoadingSlip.SalesOrderId = @SalesOrderId)

AND (@eStatus 	 IS NULL OR ZohoLoadingSlip.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoLoadingSlip.eStatus <> @eStatusNot)
";

            return sb;
        }


        /// <summary>
        /// Returns a single LoadingSlipNo column holding the largest slip number among slips that
        /// pass the date, organization and status filters; when no slip matches, MAX yields one row
        /// with NULL.
        /// </summary>
        public static string qry_LoadingSlipNo()
        {
            // The INNER JOIN to Client drops slips whose ClientId finds no client. The LEFT JOIN
            // to ZohoOrganization by ClientId can repeat a slip once per organization of its
            // client, which leaves the MAX unchanged.
            string sb = @"
--qry_LoadingSlipNo
Select 
    Max(ZohoLoadingSlip.LoadingSlipNo) as LoadingSlipNo
From ZohoLoadingSlip
    INNER JOIN Client ON Client.ClientId = ZohoLoadingSlip.ClientId
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ClientId = Client.ClientId

Where 
	(@Date             IS NULL OR ZohoLoadingSlip.Date = @Date)
AND	(@OrganizationId   IS NULL OR ZohoLoadingSlip.OrganizationId = @OrganizationId)
AND (@eStatus 	 IS NULL OR ZohoLoadingSlip.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoLoadingSlip.eStatus <> @eStatusNot)
";

            return sb;
        }
     

        /// <summary>
        /// Returns the paged cheque-leaf list with the setting name of each leaf's cheque book; the
        /// inner joins drop leaves whose book or setting row is missing.
        /// </summary>
        public static string qry_ChequeLeaf()
        {
            // RowIndex orders by eStatus then ChequeNumber, and strChequeDate uses CONVERT style
            // 105, dd-mm-yyyy. ChequeStatus has an ELSE branch, so a NULL or out-of-range
            // eChequeStatus reads 'Pending'. The From/To cheque-number, date and amount bounds are
            // inclusive and combine with the exact filters. ContactId and ZohoBillId can be
            // filtered on though they are not selected. TotalRecord counts every filtered leaf,
            // not just the requested slice.
            string sb = @"
SELECT
	ROW_NUMBER() OVER (ORDER BY ChequeLeaf.eStatus, ChequeLeaf.ChequeNumber) as RowIndex,

    ChequeLeaf.ChequeLeafId,
    ChequeLeaf.ChequeBookId,
    ChequeLeaf.OrganizationId,
    ChequeLeaf.ZohoContactId,
    ChequeLeaf.ZohoPaymentId,
    ChequeLeaf.PayeeName,
	ChequeLeaf.ChequeNumber,
	ChequeLeaf.ChequeDate,
    CONVERT(VARCHAR(15), ChequeLeaf.ChequeDate, 105) strChequeDate,
	ChequeLeaf.Amount,
	ChequeLeaf.Description,
    ChequeLeaf.eStatus,
    ChequeLeaf.eChequeStatus,

    ChequeSetting.SettingName,

    CASE WHEN ChequeLeaf.eChequeStatus = 1 THEN 'Pending'
        WHEN ChequeLeaf.eChequeStatus = 2 THEN 'Issued'
        WHEN ChequeLeaf.eChequeStatus = 3 THEN 'Deposited'
        WHEN ChequeLeaf.eChequeStatus = 4 THEN 'Cleared'
        WHEN ChequeLeaf.eChequeStatus = 5 THEN 'Bounced'
        WHEN ChequeLeaf.eChequeStatus = 6 THEN 'Canceled'
    ELSE 'Pending' END AS ChequeStatus

INTO #SM

FROM ChequeLeaf
    INNER JOIN ChequeBook       ON ChequeBook.ChequeBookId          = ChequeLeaf.ChequeBookId
    INNER JOIN ChequeSetting    ON ChequeSetting.ChequeSettingId    = ChequeBook.ChequeSettingId

Where
    (@ChequeLeafId         IS NULL OR ChequeLeaf.ChequeLeafId    = @ChequeLeafId)
AND (@ChequeSettingId      IS NULL OR ChequeSetting.ChequeSettingId    = @ChequeSettingId)
AND(@ChequeBookId          IS NULL OR ChequeBook.ChequeBookId       = @ChequeBookId)

AND(@ContactId             IS NULL OR ChequeLeaf.ContactId          = @ContactId)
AND(@ZohoContactId         IS NULL OR ChequeLeaf.ZohoContactId      = @ZohoContactId)
AND(@ZohoBillId            IS NULL OR ChequeLeaf.ZohoBillId         = @ZohoBillId)
AND(@OrganizationId        IS NULL OR ChequeLeaf.OrganizationId     = @OrganizationId)
AND(@ZohoPaymentId         IS NULL OR ChequeLeaf.ZohoPaymentId     = @ZohoPaymentId)
AND(@PayeeName             IS NULL OR ChequeLeaf.PayeeName         LIKE '%' + @PayeeName + '%')
AND(@ChequeNumber          IS NULL OR ChequeLeaf.ChequeNumber       = @ChequeNumber)
AND(@FromChequeNumber      IS NULL OR ChequeLeaf.ChequeNumber       >= @FromChequeNumber)
AND(@ToChequeNumber        IS NULL OR ChequeLeaf.ChequeNumber       <= @ToChequeNumber)
AND(@ChequeDate            IS NULL OR ChequeLeaf.ChequeDate         = @ChequeDate)
AND(@Amount                IS NULL OR ChequeLeaf.Amount             = @Amount)

AND(@Description           IS NULL OR ChequeLeaf.Description       LIKE '%' + @Description + '%')
AND(@MasterSearch          IS NULL OR ChequeLeaf.PayeeName         LIKE '%' + @MasterSearch + '%'
                                   OR ChequeLeaf.Description       LIKE '%' + @MasterSearch + '%')

AND(@eStatus               IS NULL OR ChequeLeaf.eStatus            = @eStatus)
AND(@eChequeStatus         IS NULL OR ChequeLeaf.eChequeStatus      = @eChequeStatus)
AND(@eChequeStatusNot      IS NULL OR ChequeLeaf.eChequeStatus      <> @eChequeStatusNot)
AND(@eStatusNot            IS NULL OR ChequeLeaf.eStatus            <> @eStatusNot)
AND(@FromChequeDate        IS NULL OR ChequeLeaf.ChequeDate         >= @FromChequeDate)
AND(@ToChequeDate          IS NULL OR ChequeLeaf.ChequeDate         <= @ToChequeDate)

AND(@FromChequeAmount        IS NULL OR ChequeLeaf.Amount           >= @FromChequeAmount)
AND(@ToChequeAmount          IS NULL OR ChequeLeaf.Amount           <= @ToChequeAmount)

ORDER BY ChequeLeaf.eStatus, ChequeLeaf.ChequeNumber

---------------------------------------------------------------------------------------------------------

SELECT 
	#SM.*,
	(Select Count(1) From #SM) TotalRecord

FROM #SM
WHERE 
    (@FromRow IS NULL OR RowIndex >= @FromRow)
AND (@ToRow   IS NULL OR RowIndex <= @ToRow)
";

            return sb;
        }

        /// <summary>
        /// Returns cheque settings with SettingFullName: the plain SettingName when ClientId is 0,
        /// otherwise the name with the client name in brackets, so setting 'A4' of client 'Main'
        /// gives 'A4 (Main)'.
        /// </summary>
        public static string qry_ChequeSetting()
        {
            // With @MasterChaque 1, the organization and client filters also admit settings stored
            // with OrganizationId '0' or ClientId 0, so @ClientId 7 returns client 7's settings
            // plus the ClientId 0 ones. That branch tests ChequeSetting.ClientId because a
            // ClientId 0 setting may find no Client row through the LEFT JOIN. If a non-zero
            // ClientId finds no client, the concatenation meets NULL and SettingFullName is NULL
            // under the default CONCAT_NULL_YIELDS_NULL setting.
            string sb = @"
--qry_ChequeSetting

Select

	ChequeSetting.*,


    CASE WHEN ChequeSetting.ClientId = 0 THEN ChequeSetting.SettingName
		 ELSE ChequeSetting.SettingName + ' (' + Client.ClientName + ')' END As SettingFullName,

	ChequeSetting.ClientId,
	Client.ClientName

From ChequeSetting
    LEFT JOIN Client ON Client.ClientId = ChequeSetting.ClientId      
        
WHERE
	(@ChequeSettingId	IS NULL OR ChequeSetting.ChequeSettingId = @ChequeSettingId)

AND	(@OrganizationId    IS NULL OR (ChequeSetting.OrganizationId = @OrganizationId
								OR (@MasterChaque = 1 AND ChequeSetting.OrganizationId = '0')))
AND	(@ClientId			IS NULL OR (Client.ClientId = @ClientId
								OR (@MasterChaque = 1 AND ChequeSetting.ClientId = 0)))

AND (@eStatus 			IS NULL OR ChequeSetting.eStatus = @eStatus)
AND (@eStatusNot 		IS NULL OR ChequeSetting.eStatus <> @eStatusNot)

AND	(@MasterSearch		IS NULL OR ChequeSetting.SettingName LIKE '%' + @MasterSearch +'%')
";

            return sb;
        }
        

        /// <summary>
        /// Returns cheque books with their setting name, sorted by SettingName; the inner join
        /// drops books whose setting is missing.
        /// </summary>
        public static string qry_ChequeBook()
        {
            // IsDefaultName is 'Yes' only for IsDefault 1; 0, NULL and any other value read 'No'.
            // @ChequeBookName and @SettingName need an exact match, while @MasterSearch matches a
            // substring of either.
            string sb = @"
SELECT 
    ChequeBook.ChequeBookId,
    ChequeBook.ChequeSettingId,
    ChequeBook.ClientId,
    ChequeBook.OrganizationId,
    ChequeBook.ChequeBookName,
    CASE WHEN ChequeBook.IsDefault = 1 THEN 'Yes'ELSE 'No' END AS IsDefaultName,
    ChequeBook.IsDefault,
    ChequeSetting.SettingName

FROM ChequeBook
    INNER JOIN ChequeSetting ON ChequeBook.ChequeSettingId = ChequeSetting.ChequeSettingId

WHERE 
    (@ChequeBookId          IS NULL OR ChequeBook.ChequeBookId              = @ChequeBookId)
AND (@ClientId              IS NULL OR ChequeBook.ClientId                  = @ClientId)
AND (@OrganizationId        IS NULL OR ChequeBook.OrganizationId            = @OrganizationId)
AND (@ChequeBookName        IS NULL OR ChequeBook.ChequeBookName            = @ChequeBookName)
AND (@SettingName           IS NULL OR ChequeSetting.SettingName            = @SettingName)
AND (@ChequeSettingId       IS NULL OR ChequeBook.ChequeSettingId           = @ChequeSettingId)
AND (@IsDefault             IS NULL OR ChequeBook.IsDefault                 = @IsDefault)
AND	(@MasterSearch		    IS NULL OR ChequeBook.ChequeBookName	        LIKE '%' + @MasterSearch + '%'
                                        OR ChequeSetting.SettingName	        LIKE '%' + @MasterSearch + '%')
ORDER BY
    ChequeSetting.SettingName
";

            return sb;

        }



        /// <summary>
        /// Returns the leaves to print, sorted by ChequeNumber, with their status label and Zoho
        /// payment id.
        /// </summary>
        public static string qry_ChequePrint()
        {
            // The GetINQuery("ZohoPaymentIdIn") text is placed ahead of the SELECT because the
            // @ZohoPaymentIdIn filter reads #ZohoPaymentIdIn.Id. ISNULL turns a missing
            // ZohoPaymentId into '', so callers get an empty string instead of NULL. No ChequeBook
            // column is selected; the join only drops leaves without a book, and @ChequeBookId is
            // tested on the leaf itself.
            string sb = GetINQuery("ZohoPaymentIdIn") + @"
SELECT
    ChequeLeaf.ChequeLeafId,
	ChequeLeaf.ChequeNumber,
    ISNULL(ChequeLeaf.ZohoPaymentId,'') AS ZohoPaymentId,
    CASE WHEN ChequeLeaf.eChequeStatus = 1 THEN 'Pending'
        WHEN ChequeLeaf.eChequeStatus = 2 THEN 'Issued'
        WHEN ChequeLeaf.eChequeStatus = 3 THEN 'Deposited'
        WHEN ChequeLeaf.eChequeStatus = 4 THEN 'Cleared'
        WHEN ChequeLeaf.eChequeStatus = 5 THEN 'Bounced'
        WHEN ChequeLeaf.eChequeStatus = 6 THEN 'Canceled'
    ELSE 'Pending'
    END AS ChequeStatus

FROM ChequeLeaf
    INNER JOIN ChequeBook ON ChequeBook.ChequeBookId = ChequeLeaf.ChequeBookId

WHERE
    (@eChequeStatus             IS NULL OR ChequeLeaf.eChequeStatus         = @eChequeStatus)
AND (@ChequeBookId              IS NULL OR ChequeLeaf.ChequeBookId          = @ChequeBookId)
AND(@OrganizationId             IS NULL OR ChequeLeaf.OrganizationId        = @OrganizationId)
AND (@eStatusNot                IS NULL OR ChequeLeaf.eStatus               <> @eStatusNot)
AND (@ZohoPaymentIdIn           IS NULL OR ChequeLeaf.ZohoPaymentId        IN(SELECT #ZohoPaymentIdIn.Id FROM #ZohoPaymentIdIn))


ORDER BY ChequeLeaf.ChequeNumber
";

            return sb;
        }


          
        public static string qry_ZohoNotificationText()
        {
            string sb = @"
SELECT
    ZNT.ZohoNotificationId,
ZNT.OrganizationId,
ZNT.eModule,
ZNT.TemplateName,
ZNT.NotificationText,
ZNT.SentCount,
ZNT.eWhatsAppSendTo,
ZNT.eDownloadPDF,
    ZNT.eStatus
   
From ZohoNotificationText ZNT

Where
(@ZohoNotificationId IS NULL OR ZNT.ZohoNotificationId = @ZohoNotificationId)
AND (@OrganizationId IS NULL OR ZNT.OrganizationId = @OrganizationId)
AND (@eModule IS NULL OR ZNT.eModule = @eModule)
AND (@TemplateName     IS NULL OR ZNT.TemplateName = @TemplateName)
AND (@TemplateNameLike      IS NULL OR ZNT.TemplateName LIKE '%' + @TemplateNameLike +'%')

AND (@eStatus IS NULL OR ZNT.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZNT.eStatus <> @eStatusNot)

ORDER BY ZNT.eStatus, ZNT.eModule, ZNT.TemplateName
";

            return sb;
        }


        /// <summary>
        /// Returns the value rows of SKU properties together with the property each points to
        /// through SubPropertyId, unpaged and with no ORDER BY, so row order is left to the server.
        /// </summary>
        public static string qry_SKUPropertyValue()
        {
            // @OrganizationId is compared on the joined property row, not on the value row; values
            // whose SubPropertyId finds no SKUProductProperty are dropped by the inner join.
            string sb = @"
SELECT
	PV.PropertyValueId,
	PV.MainPropertyId,
	PV.SubPropertyId,
	PV.RangeFrom,
	PV.RangeTo,
	PV.DisplayValue,
	PV.NamePart,
	PV.SKUPart,
	PV.DescriptionPart,
	PV.PropertyIndex,
	PV.ValueIndex,
	PV.NameFormula,
	PV.SKUFormula,
	PV.DescriptionFormula,

	PP.ProductPropertyId,
	PP.OrganizationId,
	PP.PropertyName,
	PP.PropertyUnit,
	PP.eProductType,
	PP.eValueType

FROM SKUPropertyValue PV
	INNER JOIN SKUProductProperty PP ON PP.ProductPropertyId = PV.SubPropertyId
WHERE 
    (@MainPropertyId IS NULL OR PV.MainPropertyId = @MainPropertyId)
AND (@OrganizationId IS NULL OR PP.OrganizationId = @OrganizationId)
AND (@eStatus 	 IS NULL OR PV.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR PV.eStatus <> @eStatusNot)

";

            return sb;
        }

         
        /// <summary>
        /// Returns the paged list of main values only: the first WHERE term, which no parameter
        /// switches off, keeps rows whose PropertyValueId equals their own MainPropertyId. RowIndex
        /// orders by eStatus then ValueIndex.
        /// </summary>
        public static string qry_Master_SKUPropertyValue()
        {
            // Organization filters go through the TOP 1 ZohoOrganization row, so when
            // @OrganizationId or @OrganizationIdIn is set, a property whose OrganizationId has no
            // ZohoOrganization row drops out. The GetINQuery prefix comes first since the
            // @OrganizationIdIn test reads #OrganizationIdIn. TotalRecord counts all of #SM: 12
            // main values with rows 1–10 requested return 10 rows, each showing 12.
            string sb = GetINQuery("OrganizationIdIn") + @"
--qry_Master_SKUPropertyValue
SELECT ROW_NUMBER() OVER (ORDER BY PV.eStatus, PV.ValueIndex) as RowIndex,
	PV.PropertyValueId,
	PV.DisplayValue,
	PV.NamePart,
	PV.SKUPart,
	PV.DescriptionPart,
	PV.eStatus,
	PV.ValueIndex,
	
	PP.ProductPropertyId,
	PP.PropertyName,
	PP.PropertyUnit,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

INTO #SM
From SKUPropertyValue PV
    INNER JOIN SKUProductProperty PP ON PP.ProductPropertyId = PV.SubPropertyId
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = PP.OrganizationId)
        
WHERE
	(PV.PropertyValueId = PV.MainPropertyId)
AND	(@PropertyValueId	IS NULL OR PV.PropertyValueId = @PropertyValueId)
AND	(@ProductPropertyId IS NULL OR PP.ProductPropertyId = @ProductPropertyId)

AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)
AND (@OrganizationIdIn  IS NULL OR ZohoOrganization.OrganizationId IN(SELECT #OrganizationIdIn.Id FROM #OrganizationIdIn))

AND	(@MasterSearch		IS NULL OR PP.PropertyName	LIKE '%' + @MasterSearch +'%'
								OR PV.DisplayValue	LIKE '%' + @MasterSearch +'%'
								OR PV.NamePart		LIKE '%' + @MasterSearch +'%'
								OR PV.SKUPart		LIKE '%' + @MasterSearch +'%'
								OR PV.DescriptionPart LIKE '%' + @MasterSearch +'%')

AND (@eStatus 	 IS NULL OR PV.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR PV.eStatus <> @eStatusNot)

GROUP BY
	PV.PropertyValueId,
	PV.DisplayValue,
	PV.NamePart,
	PV.SKUPart,
	PV.DescriptionPart,
	PV.eStatus,
	PV.ValueIndex,
	
	PP.ProductPropertyId,
	PP.PropertyName,
	PP.PropertyUnit,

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

            return sb;
        }



        /// <summary>
        /// Returns the paged SKU property list with ValueType 'Range' for eValueType 1 and 'Manual'
        /// for 2; other values give NULL. RowIndex orders by eStatus then ProductPropertyId.
        /// </summary>
        public static string qry_SKUProductProperty()
        {
            // As in qry_Master_SKUPropertyValue, @OrganizationId is matched through the TOP 1
            // ZohoOrganization row, so properties without such a row drop out only when that
            // filter is set. @PropertyName is exact, while @MasterSearch looks for a substring of
            // name or unit.
            string sb = @"
SELECT ROW_NUMBER() OVER (ORDER BY PP.eStatus, PP.ProductPropertyId) as RowIndex,
	PP.ProductPropertyId,
	PP.PropertyName,
	PP.PropertyUnit,
	PP.eProductType,
	PP.eValueType,
	PP.eStatus,

    CASE WHEN PP.eValueType = 1 THEN 'Range'
	     WHEN PP.eValueType = 2 THEN 'Manual' END As ValueType,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName

INTO #SM
From SKUProductProperty PP
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = PP.OrganizationId)
        
WHERE
	(@ProductPropertyId IS NULL OR PP.ProductPropertyId = @ProductPropertyId)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId = @OrganizationId)

AND	(@PropertyName     	IS NULL OR PP.PropertyName = @PropertyName)

AND	(@MasterSearch		IS NULL OR PP.PropertyName	LIKE '%' + @MasterSearch +'%'
								OR PP.PropertyUnit	LIKE '%' + @MasterSearch +'%')

AND (@eStatus 	 IS NULL OR PP.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR PP.eStatus <> @eStatusNot)

GROUP BY
	PP.ProductPropertyId,
	PP.PropertyName,
	PP.PropertyUnit,
	PP.eProductType,
	PP.eValueType,
	PP.eStatus,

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

            return sb;
        }


        /// <summary>
        /// Returns one row per column mapping of each matching Excel template, the template's own
        /// columns repeated on each; a template with no mapping rows is left out by the inner join.
        /// </summary>
        public static string qry_ZohoExcelTemplate()
        {
            // @ZohoExcelTemplateIdNot excludes one template id and combines with
            // @ZohoExcelTemplateId, so giving both the same value returns nothing. @eModule
            // filters on ET.eModule, which is not among the returned columns.
            string sb = @"
SELECT
	ET.ZohoExcelTemplateId,
	ET.OrganizationId,
	ET.TemplateName,
	ET.eStatus,

    ETM.ZohoExcelTemplateMapId,
    ETM.eModuleField,
    ETM.ModuleFieldName,
    ETM.ColumnName,
    ETM.eTemplateMapFieldType,
    ETM.MapFieldFormate,
    ETM.MapFieldValue

From ZohoExcelTemplate ET
    INNER JOIN ZohoExcelTemplateMap ETM ON ETM.ZohoExcelTemplateId = ET.ZohoExcelTemplateId
        
WHERE
	(@ZohoExcelTemplateId IS NULL OR ET.ZohoExcelTemplateId = @ZohoExcelTemplateId)
AND	(@ZohoExcelTemplateIdNot IS NULL OR ET.ZohoExcelTemplateId <> @ZohoExcelTemplateIdNot)
AND	(@OrganizationId IS NULL OR ET.OrganizationId = @OrganizationId)
AND	(@eModule IS NULL OR ET.eModule = @eModule)

AND (@eStatus 	 IS NULL OR ET.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ET.eStatus <> @eStatusNot)
";

            return sb;
        }

    }
}
