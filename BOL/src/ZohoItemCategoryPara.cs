/*
 * Defines one parameter for an item group: its ParaName, SerialNo, eFieldDataType, placeholder,
 * unit name and a DropDownFieldPara string. ZohoItemParaValue carries an ItemCategoryParaId with
 * the same name and type as this key.
 */
namespace BOL
{
    [ModelAttribute("ZohoItemCategoryPara", true)]
    public class ZohoItemCategoryPara : IModel
    {

        [ModelProperty("ItemCategoryParaId", "identity-select-delete-update")]
        public int? ItemCategoryParaId { get; set; }

        [ModelProperty("ItemGroupId", "insert-select-delete-update")]
        public int? ItemGroupId { get; set; }

        [ModelProperty("ParaName", "insert-select-delete-update")]
        public string ParaName { get; set; }

        /// <summary>
        /// SerialNo is a plain int?, and this class enforces neither uniqueness nor order within a
        /// group.
        /// </summary>
        [ModelProperty("SerialNo", "insert-select-delete-update")]
        public int? SerialNo { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }

        [ModelProperty("eFieldDataType", "insert-select-delete-update")]
        public int? eFieldDataType { get; set; }

        [ModelProperty("Placeholder", "insert-select-delete-update")]
        public string Placeholder { get; set; }

        [ModelProperty("UnitName", "insert-select-delete-update")]
        public string UnitName { get; set; }

        [ModelProperty("DropDownFieldPara", "insert-select-delete-update")]
        public string DropDownFieldPara { get; set; }
    }
}
