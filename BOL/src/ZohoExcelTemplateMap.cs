/*
 * Maps one column mapping of an Excel template: which module field fills which column, with a
 * field type, a format string and a value string.
 */
using System.Web;
using System.Data.SqlClient;

namespace BOL
{
    [Model("ZohoExcelTemplateMap", true)]
    public class ZohoExcelTemplateMap : IModel
    {
        [ModelProperty("ZohoExcelTemplateMapId", "identity-select-delete-update")]
        public int? ZohoExcelTemplateMapId { get; set; }

        /// <summary>
        /// The foreign key to ZohoExcelTemplate.ZohoExcelTemplateId, which lets one template own
        /// many map rows.
        /// </summary>
        [ModelProperty("ZohoExcelTemplateId", "insert-select-delete-update")]
        public int? ZohoExcelTemplateId { get; set; }

        [ModelProperty("eModuleField", "insert-select-delete-update")]
        public int? eModuleField { get; set; }

        /// <summary>
        /// eModuleField and ModuleFieldName both describe the field. ColumnName is the spreadsheet
        /// side of the pair.
        /// </summary>
        [ModelProperty("ModuleFieldName", "insert-select-delete-update")]
        public string ModuleFieldName { get; set; }

        [ModelProperty("ColumnName", "insert-select-delete-update")]
        public string ColumnName { get; set; }

        [ModelProperty("eTemplateMapFieldType", "insert-select-delete-update")]
        public int? eTemplateMapFieldType { get; set; }

        /// <summary>
        /// MapFieldFormate and MapFieldValue are free strings. How they are applied depends on
        /// eTemplateMapFieldType and is handled outside this class.
        /// </summary>
        [ModelProperty("MapFieldFormate", "insert-select-delete-update")]
        public string MapFieldFormate { get; set; }

        [ModelProperty("MapFieldValue", "insert-select-delete-update")]
        public string MapFieldValue { get; set; }
    }
}
