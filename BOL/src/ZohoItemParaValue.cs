/*
 * Stores one parameter value as text. It is keyed to a parameter definition by ItemCategoryParaId
 * and to another record by RFQItemVendorId. ParaValue is a string whatever eFieldDataType the
 * definition holds.
 */
namespace BOL
{
    [ModelAttribute("ZohoItemParaValue", true)]
    public class ZohoItemParaValue : IModel
    {

        [ModelProperty("ItemParaValueId", "identity-select-delete-update")]
        public int? ItemParaValueId { get; set; }

        [ModelProperty("ItemCategoryParaId", "insert-select-delete-update")]
        public int? ItemCategoryParaId { get; set; }

        [ModelProperty("RFQItemVendorId", "insert-select-delete-update")]
        public int? RFQItemVendorId { get; set; }

        [ModelProperty("ParaValue", "insert-select-delete-update")]
        public string ParaValue { get; set; }
    }
}
