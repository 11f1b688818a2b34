/*
 * Maps an organization's SKU product property row: the property name and unit, plus integer type,
 * sync and value-type settings and a status.
 */
using System.Data.SqlClient;

namespace BOL
{
    [Model("SKUProductProperty", true)]
    public class SKUProductProperty : IModel
    {
        /// <summary>
        /// The key is named ProductPropertyId, not after the class, and it is the column the
        /// attribute tags identity.
        /// </summary>
        [ModelProperty("ProductPropertyId", "identity-select-delete-update")]
        public int? ProductPropertyId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("PropertyName", "insert-select-delete-update")]
        public string PropertyName { get; set; }

        [ModelProperty("PropertyUnit", "insert-select-delete-update")]
        public string PropertyUnit { get; set; }

        [ModelProperty("eProductType", "insert-select-delete-update")]
        public int? eProductType { get; set; }

        /// <summary>
        /// An integer column like the other e-prefixed fields, nullable so that an unset value
        /// stays null.
        /// </summary>
        [ModelProperty("eSyncToBooks", "insert-select-delete-update")]
        public int? eSyncToBooks { get; set; }

        [ModelProperty("eValueType", "insert-select-delete-update")]
        public int? eValueType { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }
}
