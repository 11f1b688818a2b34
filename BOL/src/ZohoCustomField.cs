/*
 * Maps an organization's Zoho custom field definition: a module, the ZBCFId value, a name, a data
 * type, a serial position, a status and a drop-down field string.
 */
using System.Web;
using System.Data.SqlClient;

namespace BOL
{
    [Model("ZohoCustomField", true)]
    public class ZohoCustomField : IModel
    {
        [ModelProperty("ZohoCustomFieldId", "identity-select-delete-update")]
        public int? ZohoCustomFieldId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }

        /// <summary>
        /// Held as a string, not an int, so the value is kept exactly as supplied.
        /// </summary>
        [ModelProperty("ZBCFId", "insert-select-delete-update")]
        public string ZBCFId { get; set; }

        [ModelProperty("Name", "insert-select-delete-update")]
        public string Name { get; set; }

        [ModelProperty("eFieldDataType", "insert-select-delete-update")]
        public int? eFieldDataType { get; set; }

        /// <summary>
        /// A nullable int with no uniqueness enforced in this class.
        /// </summary>
        [ModelProperty("SerialNo", "insert-select-delete-update")]
        public int? SerialNo { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
        
        /// <summary>
        /// A single string column. The class does not define how drop-down options are encoded in
        /// it.
        /// </summary>
        [ModelProperty("DropDownCFField", "insert-select-delete-update")]
        public string DropDownCFField { get; set; }
    }
}
