/*
 * Builds the SQL text that reads ZohoItem rows with their client's name, where any parameter left
 * NULL switches its filter off and a non-null @eStatusNot excludes that status.
 */
namespace BOL
{
    public partial class Queries
    {
        /// <summary>
        /// The final filter selects from #ItemIdIn, which this string never creates, so the
        /// GetINQuery("ItemIdIn") text is placed ahead of the SELECT.
        /// </summary>
        public static string qry_ZohoItem() { return
            GetINQuery("ItemIdIn") + @"
--qry_ZohoItem

SELECT
	ZohoItem.ItemId,
	ZohoItem.OrganizationId,
	ZohoItem.ClientId,
	ZohoItem.ItemName,
	ZohoItem.SKU,
	ZohoItem.ZohoItemId,
	ZohoItem.eStatus,

    Client.ClientId,
    Client.ClientName

FROM ZohoItem
    LEFT JOIN Client ON Client.ClientId = ZohoItem.ClientId      
        
WHERE
	(@ItemId	        IS NULL OR ZohoItem.ItemId          = @ItemId)
AND	(@ClientId	        IS NULL OR Client.ClientId          = @ClientId)
AND	(@OrganizationId    IS NULL OR ZohoItem.OrganizationId  = @OrganizationId)
AND (@eStatus 	        IS NULL OR ZohoItem.eStatus         = @eStatus)
AND (@eStatusNot        IS NULL OR ZohoItem.eStatus         <> @eStatusNot)

AND (@ItemIdIn          IS NULL OR ZohoItem.ItemId          IN(SELECT #ItemIdIn.Id FROM #ItemIdIn))
";} }

}
