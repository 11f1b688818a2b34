/*
 * Supplies SQL text for reading request-for-quotation data at item, vendor, custom field and
 * category parameter level. Most of the queries join RFQ items to their vendor rows and attach
 * optional data through LEFT JOINs, so one result set holds several rows per item that the caller
 * must regroup. Two of them prepend a GetINQuery text whose temp table their IN filter reads, and
 * in all of them a NULL parameter disables its filter.
 */
using System;

namespace BOL
{
    public partial class Queries
    {
        /// <summary>
        /// Lists each category parameter of an item group against every vendor row of every RFQ
        /// item in that group, with the value that vendor saved if any. Because the value is a LEFT
        /// JOIN matched on both parameter and vendor row, unanswered parameters still appear with
        /// null ParaValue; for example 3 parameters and an item quoted by 2 vendors give 6 rows.
        /// The status filters apply to the parameter, not the RFQ.
        /// </summary>
        public static string qry_ItemCategoryPara()
        {
            string qry = @"
SELECT
	ICP.ItemCategoryParaId,
	ICP.ItemGroupId,
	ICP.ParaName,
	ICP.SerialNo,
    ICP.eFieldDataType,
    ICP.Placeholder,
    ICP.UnitName,
    ICP.DropDownFieldPara,

	IPV.ItemParaValueId,
	IPV.ParaValue,

	IV.RFQItemVendorId

FROM ZohoItemCategoryPara ICP
	INNER JOIN ZohoRFQItem Item ON Item.ItemGroupId = ICP.ItemGroupId
	INNER JOIN ZohoRFQItemVendor IV ON IV.RFQItemId = Item.RFQItemId

	LEFT JOIN ZohoItemParaValue IPV ON IPV.ItemCategoryParaId = ICP.ItemCategoryParaId AND IPV.RFQItemVendorId = IV.RFQItemVendorId
      
WHERE
	(@RFQId	            IS NULL OR Item.RFQId = @RFQId)
AND	(@ZohoContactId	    IS NULL OR IV.ZohoContactId = @ZohoContactId)

AND (@eStatus 	 IS NULL OR ICP.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ICP.eStatus <> @eStatusNot)
";
            return qry;
        }

        /// <summary>
        /// Returns the comparison grid for an RFQ: one row per item, vendor and active category
        /// parameter, with the vendor's parameter value when saved. Only parameters with eStatus 1
        /// join, and an item and vendor pair with no such parameter still appears once with null
        /// parameter columns.
        /// </summary>
        public static string qry_Compare_Item_VendorWise()
        {
            // FullRFQNumber joins prefix and number with a hyphen, so prefix RFQ and number 42
            // give RFQ-42, while a null or empty prefix gives just 42. The organization join takes
            // TOP 1 of the rows sharing the RFQ's OrganizationId so it cannot multiply rows, and
            // although it is a LEFT JOIN, setting @OrganizationId drops rows with no matching
            // organization.
            string qry = @"
SELECT
	ZohoRFQ.RFQId,
    CASE WHEN ISNULL(ZohoRFQ.RFQPrefix,'') = '' THEN CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) ELSE ZohoRFQ.RFQPrefix + '-'+ CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) END FullRFQNumber, 
	ISNULL(ZohoRFQ.RFQPrefix,'') AS RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,
	ZohoRFQ.OrganizationId,

	Item.RFQItemId,
	Item.Quantity,
	Item.DeliveryDate,
	Item.ItemPartNo,
	Item.ItemDescription,
	Item.ItemMake,
	Item.ItemModelNo,
	Item.ItemAdditionalDetails,
	Item.PurchaseOrder_Id,
	Item.PurchaseOrder_Number,

	ItemGroup.ItemGroupId,
	ItemGroup.GroupName,

	ZohoItem.ItemName,
	ZohoItem.SKU,

	IV.RFQItemVendorId,
	IV.VendorRate,
	IV.eVendorResponse,
	IV.DeliveryDay,
	IV.Note,
	IV.eAccepted,

    ZohoOrganization.OrganizationId,
    ZohoOrganization.OrganizationName,

	ZC.ZohoContactId,
	ZC.ContactName,

	ICP.ItemCategoryParaId,
	ICP.ParaName,
	ICP.SerialNo,
	ICP.eFieldDataType,
	ICP.Placeholder,
	ICP.UnitName,
	ICP.DropDownFieldPara,

	IPV.ItemParaValueId,
	IPV.ParaValue

FROM ZohoRFQ
	INNER JOIN ZohoRFQItem Item ON Item.RFQId = ZohoRFQ.RFQId
	INNER JOIN ZohoItemGroup ItemGroup ON ItemGroup.ItemGroupId = Item.ItemGroupId
	INNER JOIN ZohoRFQItemVendor IV ON IV.RFQItemId = Item.RFQItemId
    LEFT JOIN ZohoOrganization ON ZohoOrganization.ZohoOrganizationId = (SELECT TOP 1 ZohoOrganizationId FROM ZohoOrganization WHERE OrganizationId = ZohoRFQ.OrganizationId)
    LEFT JOIN ZohoContact ZC ON ZC.ZohoContactId = IV.ZohoContactId
    LEFT JOIN ZohoItem ZohoItem ON ZohoItem.ZohoItemId = Item.ZohoItemId

	LEFT JOIN ZohoItemCategoryPara ICP ON ICP.ItemGroupId = ItemGroup.ItemGroupId AND ICP.eStatus = 1
	LEFT JOIN ZohoItemParaValue IPV ON IPV.ItemCategoryParaId = ICP.ItemCategoryParaId AND IPV.RFQItemVendorId = IV.RFQItemVendorId
      
WHERE
	(@RFQId	            IS NULL OR ZohoRFQ.RFQId                    = @RFQId)
AND	(@RFQItemId	        IS NULL OR Item.RFQItemId                   = @RFQItemId)
AND	(@OrganizationId	IS NULL OR ZohoOrganization.OrganizationId  = @OrganizationId)
AND	(@eAccepted	        IS NULL OR IV.eAccepted                     = @eAccepted)
AND (@eStatus 	        IS NULL OR ZohoRFQ.eStatus                  = @eStatus)
AND (@eStatusNot        IS NULL OR ZohoRFQ.eStatus                  <> @eStatusNot)
";
            return qry;
        }

        /// <summary>
        /// Lists stored custom field values of RFQ items together with the field definition, item
        /// and RFQ header; all joins are inner, so only values whose item, field and RFQ all exist
        /// are returned.
        /// </summary>
        public static string qry_RFQItemCF()
        {
            // The prefix supplies #RFQIdIn for the list filter. @eStatus and @eStatusNot are each
            // tested twice, against the field and against the RFQ, so a status of 1 returns only
            // rows where both carry it. GROUP BY over every selected column merges duplicate rows,
            // and grouping by raw RFQPrefix still allows the computed FullRFQNumber.
            string qry = GetINQuery("RFQIdIn") + @"
SELECT
	IC.ZohoRFQItemCFId,
	IC.Value,

	CF.ZohoCustomFieldId,
	CF.OrganizationId,
	CF.eModule,
	CF.eFieldDataType,
	CF.Name,
	CF.SerialNo,
	CF.ZBCFId,

	Item.RFQItemId,
	Item.ItemGroupId,
	Item.Quantity,
	Item.DeliveryDate,

	ZohoRFQ.RFQId,
    CASE WHEN ISNULL(ZohoRFQ.RFQPrefix,'') = '' THEN CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) ELSE ZohoRFQ.RFQPrefix + '-'+ CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) END FullRFQNumber, 
	ISNULL(ZohoRFQ.RFQPrefix,'') AS RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote

FROM ZohoRFQItemCF IC
	INNER JOIN ZohoRFQItem Item ON Item.RFQItemId = IC.RFQItemId
	INNER JOIN ZohoCustomField CF ON CF.ZohoCustomFieldId = IC.ZohoCustomFieldId
	INNER JOIN ZohoRFQ ON ZohoRFQ.RFQId = Item.RFQId
      
WHERE
	(@ZohoRFQItemCFId	IS NULL OR IC.ZohoRFQItemCFId	= @ZohoRFQItemCFId)
AND	(@ZohoCustomFieldId	IS NULL OR CF.ZohoCustomFieldId = @ZohoCustomFieldId)
AND	(@OrganizationId	IS NULL OR CF.OrganizationId	= @OrganizationId)
AND	(@RFQItemId	        IS NULL OR Item.RFQItemId		= @RFQItemId)
AND	(@RFQId	            IS NULL OR ZohoRFQ.RFQId		= @RFQId)
AND (@RFQIdIn           IS NULL OR ZohoRFQ.RFQId IN(SELECT #RFQIdIn.Id FROM #RFQIdIn))

AND (@eStatus 	 IS NULL OR CF.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR CF.eStatus <> @eStatusNot)

AND (@eStatus 	 IS NULL OR ZohoRFQ.eStatus = @eStatus)
AND (@eStatusNot IS NULL OR ZohoRFQ.eStatus <> @eStatusNot)

GROUP BY
	IC.ZohoRFQItemCFId,
	IC.Value,

	CF.ZohoCustomFieldId,
	CF.OrganizationId,
	CF.eModule,
	CF.eFieldDataType,
	CF.Name,
	CF.SerialNo,
	CF.ZBCFId,

	Item.RFQItemId,
	Item.ItemGroupId,
	Item.Quantity,
	Item.DeliveryDate,

	ZohoRFQ.RFQId,
    ZohoRFQ.RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote
";
            return qry;
        }

        /// <summary>
        /// Gathers what purchase order creation reads per RFQ item and vendor: the rates, response
        /// and acceptance flags, plus the item's custom field values.
        /// </summary>
        public static string qry_RFQDetail_For_CreatePO()
        {
            // The prefix supplies #RFQItemIdIn for the item list filter. CF.eStatus = 1 sits in
            // the join condition rather than WHERE, so a value whose field is inactive still
            // returns its IC columns with null field columns instead of being dropped. GROUP BY on
            // all selected columns removes repeated rows, and @eAccepted and @ePOStatus narrow to
            // chosen vendor and PO states.
            string qry = GetINQuery("RFQItemIdIn") + @"
SELECT
	ZohoRFQ.RFQId,
    CASE WHEN ISNULL(ZohoRFQ.RFQPrefix,'') = '' THEN CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) ELSE ZohoRFQ.RFQPrefix + '-'+ CONVERT(VARCHAR(50),ZohoRFQ.RFQNumber) END FullRFQNumber, 
	ISNULL(ZohoRFQ.RFQPrefix,'') AS RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,

	Item.RFQItemId,
	Item.ItemGroupId,
	Item.ZohoItemId,
	Item.Quantity,
	Item.DeliveryDate,
	Item.ePOStatus,
	Item.PurchaseOrder_Id,
	Item.PurchaseOrder_Number,

	IV.RFQItemVendorId,
	IV.ZohoContactId,
	IV.VendorRate,
	IV.DeliveryDay,
	IV.Note,
	IV.eVendorResponse,
	IV.eAccepted,

	CF.ZohoCustomFieldId,
	CF.eModule,
	CF.eFieldDataType,
	CF.Name,
	CF.SerialNo,
	CF.ZBCFId,

	IC.ZohoRFQItemCFId,
	IC.Value

FROM ZohoRFQ
	INNER JOIN ZohoRFQItem Item ON Item.RFQId = ZohoRFQ.RFQId
	INNER JOIN ZohoRFQItemVendor IV ON IV.RFQItemId = Item.RFQItemId
      
	LEFT JOIN ZohoRFQItemCF IC ON IC.RFQItemId = Item.RFQItemId
	LEFT JOIN ZohoCustomField CF ON CF.ZohoCustomFieldId = IC.ZohoCustomFieldId AND CF.eStatus = 1

WHERE
	(@RFQId		    IS NULL OR ZohoRFQ.RFQId	= @RFQId)
AND	(@RFQItemId     IS NULL OR Item.RFQItemId	= @RFQItemId)
AND (@RFQItemIdIn   IS NULL OR Item.RFQItemId IN(SELECT #RFQItemIdIn.Id FROM #RFQItemIdIn))
AND	(@eAccepted     IS NULL OR IV.eAccepted	    = @eAccepted)
AND	(@ePOStatus     IS NULL OR Item.ePOStatus	= @ePOStatus)

GROUP BY
	ZohoRFQ.RFQId,
    ZohoRFQ.RFQPrefix,
	ZohoRFQ.RFQNumber,
	ZohoRFQ.RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,

	Item.RFQItemId,
	Item.ItemGroupId,
	Item.ZohoItemId,
	Item.Quantity,
	Item.DeliveryDate,
	Item.ePOStatus,
    Item.PurchaseOrder_Id,
	Item.PurchaseOrder_Number,

	IV.RFQItemVendorId,
	IV.ZohoContactId,
	IV.VendorRate,
	IV.DeliveryDay,
	IV.Note,
	IV.eVendorResponse,
	IV.eAccepted,

	CF.ZohoCustomFieldId,
	CF.eModule,
	CF.eFieldDataType,
	CF.Name,
	CF.SerialNo,
	CF.ZBCFId,

	IC.ZohoRFQItemCFId,
	IC.Value
";
            return qry;
        }

        /// <summary>
        /// Flattens RFQs into text-friendly rows: dates become dd-mm-yyyy strings through CONVERT
        /// style 105, which fills VARCHAR(10) exactly, and the numeric codes for module, PO status,
        /// vendor response, acceptance and field type gain readable labels, with any code not
        /// listed yielding NULL.
        /// </summary>
        public static string qry_Get_RFQDetail_For_SyncToAnalytics()
        {
            // The custom field values and the parameter values are both LEFT JOINed from the same
            // item and vendor, so they multiply: a vendor row with 2 custom field values and 3
            // parameter values yields 6 rows. ICP must also match the item's group, so a value
            // whose parameter belongs to another group keeps its IPV columns with null parameter
            // columns. @FromTime and @ToTime bound LastUpdateTime inclusively, and no ORDER BY is
            // applied.
            string qry = @"
SELECT
	ZohoRFQ.RFQId,
	ZohoRFQ.OrganizationId,
	ZohoRFQ.RFQNumber,
    CONVERT(VARCHAR(10), ZohoRFQ.RFQDate, 105) RFQDate,
	ZohoRFQ.SalesNote,
	ZohoRFQ.PurchaseNote,
	ZohoRFQ.eStatus,
    ZohoRFQ.eModule,
    CASE WHEN ZohoRFQ.eModule = 1 THEN 'Invoice'
         WHEN ZohoRFQ.eModule = 2 THEN 'Sales Order'
         WHEN ZohoRFQ.eModule = 3 THEN 'Customer'
         WHEN ZohoRFQ.eModule = 4 THEN 'Item'
         WHEN ZohoRFQ.eModule = 5 THEN 'Credit Note'
         WHEN ZohoRFQ.eModule = 6 THEN 'Debit Note'
         WHEN ZohoRFQ.eModule = 7 THEN 'Payment Received'
         WHEN ZohoRFQ.eModule = 8 THEN 'Purchase Order'
         WHEN ZohoRFQ.eModule = 9 THEN 'Payment Made'
         WHEN ZohoRFQ.eModule = 10 THEN 'Bills'
         WHEN ZohoRFQ.eModule = 11 THEN 'Packages'
         WHEN ZohoRFQ.eModule = 12 THEN 'Transfer Orders'
         WHEN ZohoRFQ.eModule = 13 THEN 'Estimate'
         WHEN ZohoRFQ.eModule = 14 THEN 'Vendors'
         WHEN ZohoRFQ.eModule = 15 THEN 'Contact'
         WHEN ZohoRFQ.eModule = 16 THEN 'Expense'
         WHEN ZohoRFQ.eModule = 17 THEN 'Batches'
         WHEN ZohoRFQ.eModule = 18 THEN 'Picklist' END AS Module,

    ZohoRFQ.ModuleId,
	ZohoRFQ.TermsAndCondition,

	Item.RFQItemId,
	Item.ItemName,
	Item.Quantity,
    CONVERT(VARCHAR(10), Item.DeliveryDate, 105) DeliveryDate,
	Item.ZohoItemId,
    Item.ePOStatus,
    CASE WHEN Item.ePOStatus = 1 THEN 'No'
         WHEN Item.ePOStatus = 2 THEN 'Yes' END AS IsPOCreated,
    Item.PurchaseOrder_Id,
	Item.PurchaseOrder_Number,

	ItemGroup.ItemGroupId,
	ItemGroup.GroupName,
	ItemGroup.ProfitPerc,
	ItemGroup.ZohoCategoryId,
	ItemGroup.ZohoParentCategoryId,

	IV.RFQItemVendorId,
	IV.ZohoContactId,
	IV.VendorRate,
    IV.eVendorResponse,
    CASE WHEN IV.eVendorResponse = 1 THEN 'Refused'
         WHEN IV.eVendorResponse = 2 THEN 'Accepted'
         WHEN IV.eVendorResponse = 3 THEN 'Attempt Later'
         WHEN IV.eVendorResponse = 4 THEN 'Sample Required' END AS VendorResponse,

	IV.DeliveryDay,
	IV.Note,
    IV.eAccepted,
    CASE WHEN IV.eAccepted = 1 THEN 'Yes'
         WHEN IV.eAccepted = 2 THEN 'No' END AS IsAccepted,

	ItemCF.ZohoRFQItemCFId,
	ItemCF.Value ItemCFValue,
	
	ZCF.ZohoCustomFieldId,
	ZCF.ZBCFId,
	ZCF.SerialNo ItemCFSerialNo,
    ZCF.eFieldDataType,
    CASE WHEN ZCF.eFieldDataType = 1 THEN 'Text Box (Single Line)'
         WHEN ZCF.eFieldDataType = 2 THEN 'Email'
         WHEN ZCF.eFieldDataType = 3 THEN 'URL'
         WHEN ZCF.eFieldDataType = 4 THEN 'Phone'
         WHEN ZCF.eFieldDataType = 5 THEN 'Number'
         WHEN ZCF.eFieldDataType = 6 THEN 'Decimal'
         WHEN ZCF.eFieldDataType = 7 THEN 'Amount'
         WHEN ZCF.eFieldDataType = 8 THEN 'Percentage'
         WHEN ZCF.eFieldDataType = 9 THEN 'Date'
         WHEN ZCF.eFieldDataType = 12 THEN 'Dropdown'
         WHEN ZCF.eFieldDataType = 15 THEN 'Text Box (Multi-line)'
         WHEN ZCF.eFieldDataType = 16 THEN 'Attachment'
         WHEN ZCF.eFieldDataType = 17 THEN 'Text Box (Comma Separate)' END AS ItemCFDataType,

	ZCF.DropDownCFField ItemCFDropDownItems,
	ZCF.Name ItemCFName,
	
	IPV.ItemParaValueId,
	IPV.ParaValue,

	ICP.ItemCategoryParaId,
	ICP.ParaName,
	ICP.SerialNo ParaSerialNo,
    ICP.eFieldDataType eParaFieldDataType,
    CASE WHEN ICP.eFieldDataType = 1 THEN 'Text Box (Single Line)'
         WHEN ICP.eFieldDataType = 2 THEN 'Email'
         WHEN ICP.eFieldDataType = 3 THEN 'URL'
         WHEN ICP.eFieldDataType = 4 THEN 'Phone'
         WHEN ICP.eFieldDataType = 5 THEN 'Number'
         WHEN ICP.eFieldDataType = 6 THEN 'Decimal'
         WHEN ICP.eFieldDataType = 7 THEN 'Amount'
         WHEN ICP.eFieldDataType = 8 THEN 'Percentage'
         WHEN ICP.eFieldDataType = 9 THEN 'Date'
         WHEN ICP.eFieldDataType = 12 THEN 'Dropdown'
         WHEN ICP.eFieldDataType = 15 THEN 'Text Box (Multi-line)'
         WHEN ICP.eFieldDataType = 16 THEN 'Attachment'
         WHEN ICP.eFieldDataType = 17 THEN 'Text Box (Comma Separate)' END AS ParaFieldDataType,

	ICP.Placeholder ParaPlaceholder,
	ICP.UnitName ParaUnitName,
	ICP.DropDownFieldPara ParaDropDownItems

FROM ZohoRFQ
	INNER JOIN ZohoRFQItem Item ON Item.RFQId = ZohoRFQ.RFQId
	INNER JOIN ZohoItemGroup ItemGroup ON ItemGroup.ItemGroupId = Item.ItemGroupId
	INNER JOIN ZohoRFQItemVendor IV ON IV.RFQItemId = Item.RFQItemId

	LEFT JOIN ZohoRFQItemCF ItemCF ON ItemCF.RFQItemId = Item.RFQItemId
	LEFT JOIN ZohoCustomField ZCF ON ZCF.ZohoCustomFieldId = ItemCF.ZohoCustomFieldId

	LEFT JOIN ZohoItemParaValue IPV ON IPV.RFQItemVendorId = IV.RFQItemVendorId
	LEFT JOIN ZohoItemCategoryPara ICP ON ICP.ItemCategoryParaId = IPV.ItemCategoryParaId AND ICP.ItemGroupId = ItemGroup.ItemGroupId
      
WHERE
	(@OrganizationId IS NULL OR ZohoRFQ.OrganizationId = @OrganizationId)
AND (@eStatus 		 IS NULL OR ZohoRFQ.eStatus = @eStatus)
AND (@FromTime	     IS NULL OR ZohoRFQ.LastUpdateTime  >= @FromTime)
AND (@ToTime	     IS NULL OR ZohoRFQ.LastUpdateTime  <= @ToTime)
";
            return qry;

        }
    }
}
