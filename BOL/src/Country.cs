/*
 * Declares Country as a model whose properties are each tagged with a column name and a
 * hyphen-separated list of operations. CountryId carries "identity" where the others carry
 * "insert", and every property lists select, delete and update.
 */
using BOL;

namespace BOL
{
    [Model("Country", true)]
    public class Country : IModel
    {
        [ModelProperty("CountryId", "identity-select-delete-update")]
        public int? CountryId { get; set; }

        [ModelProperty("CountryName", "insert-select-delete-update")]
        public string CountryName { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }

        [ModelProperty("Description", "insert-select-delete-update")]
        public string Description { get; set; }

        [ModelProperty("CountryCode", "insert-select-delete-update")]
        public string CountryCode { get; set; }

        [ModelProperty("CurrencyCode", "insert-select-delete-update")]
        public string CurrencyCode { get; set; }
    }
}
