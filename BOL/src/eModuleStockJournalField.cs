/*
 * Assigns integer codes and Description labels to stock journal fields: the journal number and
 * date take 1 and 2, the S-prefixed fields take 101 to 106, the D-prefixed fields take 201 to 206,
 * and CostCentre follows at 207.
 */
namespace BOL
{
    public enum eModuleStockJournalField
    {
        /// <summary>
        /// No member is 0, so the default value of this enum has no name and ToString returns "0".
        /// </summary>
        [System.ComponentModel.Description("No")]
        No = 1,
        [System.ComponentModel.Description("Date")]
        Date = 2,
        [System.ComponentModel.Description("SItem")]
        SItem = 101,
        [System.ComponentModel.Description("SQty")]
        SQty = 102,
        [System.ComponentModel.Description("SRate")]
        SRate = 103,
        [System.ComponentModel.Description("SUnit")]
        SUnit = 104,
        [System.ComponentModel.Description("SBatch")]
        SBatch = 105,
        [System.ComponentModel.Description("SWarehouse")]
        SWarehouse = 106,
        /// <summary>
        /// Each D-prefixed member is its S-prefixed counterpart plus 100; for example SItem is 101
        /// and DItem is 201.
        /// </summary>
        [System.ComponentModel.Description("DItem")]
        DItem = 201,
        [System.ComponentModel.Description("DQty")]
        DQty = 202,
        [System.ComponentModel.Description("DRate")]
        DRate = 203,
        [System.ComponentModel.Description("DUnit")]
        DUnit = 204,
        [System.ComponentModel.Description("DBatch")]
        DBatch = 205,
        [System.ComponentModel.Description("DWarehouse")]
        DWarehouse = 206,
        [System.ComponentModel.Description("Cost Centre")]
        CostCentre = 207,
    }
}
