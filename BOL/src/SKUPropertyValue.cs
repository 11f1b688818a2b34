/*
 * Maps one SKU property value row. Each value links a main property to a sub property and supplies
 * the text parts used to build item names, SKUs and descriptions, together with formula strings, a
 * numeric range and ordering indexes.
 */
using System.Data.SqlClient;

namespace BOL
{
    [Model("SKUPropertyValue", true)]
    public class SKUPropertyValue : IModel
    {
        [ModelProperty("PropertyValueId", "identity-select-delete-update")]
        public int? PropertyValueId { get; set; }

        /// <summary>
        /// MainPropertyId and SubPropertyId are both nullable ints. This class does not check that
        /// they differ.
        /// </summary>
        [ModelProperty("MainPropertyId", "insert-select-delete-update")]
        public int? MainPropertyId { get; set; }

        [ModelProperty("SubPropertyId", "insert-select-delete-update")]
        public int? SubPropertyId { get; set; }

        [ModelProperty("DisplayValue", "insert-select-delete-update")]
        public string DisplayValue { get; set; }

        /// <summary>
        /// NamePart, SKUPart and DescriptionPart are kept as three separate strings, one for each
        /// output.
        /// </summary>
        [ModelProperty("NamePart", "insert-select-delete-update")]
        public string NamePart { get; set; }

        [ModelProperty("SKUPart", "insert-select-delete-update")]
        public string SKUPart { get; set; }

        [ModelProperty("DescriptionPart", "insert-select-delete-update")]
        public string DescriptionPart { get; set; }

        /// <summary>
        /// RangeFrom and RangeTo are independent nullable ints. Nothing here requires RangeFrom to
        /// be less than or equal to RangeTo.
        /// </summary>
        [ModelProperty("RangeFrom", "insert-select-delete-update")]
        public int? RangeFrom { get; set; }

        [ModelProperty("RangeTo", "insert-select-delete-update")]
        public int? RangeTo { get; set; }

        /// <summary>
        /// PropertyIndex and ValueIndex are stored as plain nullable ints. Any ordering based on
        /// them is applied by code outside this class.
        /// </summary>
        [ModelProperty("PropertyIndex", "insert-select-delete-update")]
        public int? PropertyIndex { get; set; }

        [ModelProperty("ValueIndex", "insert-select-delete-update")]
        public int? ValueIndex { get; set; }

        /// <summary>
        /// NameFormula, SKUFormula and DescriptionFormula are held as strings. This class does not
        /// evaluate them.
        /// </summary>
        [ModelProperty("NameFormula", "insert-select-delete-update")]
        public string NameFormula { get; set; }

        [ModelProperty("SKUFormula", "insert-select-delete-update")]
        public string SKUFormula { get; set; }

        [ModelProperty("DescriptionFormula", "insert-select-delete-update")]
        public string DescriptionFormula { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }
}
