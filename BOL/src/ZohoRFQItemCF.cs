/*
 * Maps the value of one custom field for one RFQ item.
 */
using System.Data.SqlClient;
using System.Web;

namespace BOL
{
    [Model("ZohoRFQItemCF", true)]
    public class ZohoRFQItemCF : IModel
    {
        [ModelProperty("ZohoRFQItemCFId", "identity-select-delete-update")]
        public int? ZohoRFQItemCFId { get; set; }

        /// <summary>
        /// Links to ZohoCustomField.ZohoCustomFieldId. Value is always a string, whatever the
        /// field's eFieldDataType is.
        /// </summary>
        [ModelProperty("ZohoCustomFieldId", "insert-select-delete-update")]
        public int? ZohoCustomFieldId { get; set; }

        [ModelProperty("RFQItemId", "insert-select-delete-update")]
        public int? RFQItemId { get; set; }

        [ModelProperty("Value", "insert-select-delete-update")]
        public string Value { get; set; }
    }
}
