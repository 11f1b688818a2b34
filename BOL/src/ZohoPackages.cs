/*
 * Stores a single PackageId string under its own identity key, and has no other fields.
 */
namespace BOL
{
    [ModelAttribute("ZohoPackages", true)]
    public class ZohoPackages : IModel
    {

        [ModelProperty("ZohoPackagesId", "identity-select-delete-update")]
        public int? ZohoPackagesId { get; set; }

        [ModelProperty("PackageId", "insert-select-delete-update")]
        public string PackageId { get; set; }
    }
}
