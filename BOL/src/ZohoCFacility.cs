/*
 * Describes one facility entry for an OrganizationId, with a name, an Extention string and status
 * fields. IsDefaultFacility is int? rather than bool, so any integer or null can be stored, and
 * nothing here limits an organization to one default.
 */
namespace BOL
{
    [ModelAttribute("ZohoCFacility", true)]
    public class ZohoCFacility : IModel
    {

        [ModelProperty("CFacilityId", "identity-select-delete-update")]
        public int? CFacilityId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("FacilityName", "insert-select-delete-update")]
        public string FacilityName { get; set; }

        [ModelProperty("Extention", "insert-select-delete-update")]
        public string Extention { get; set; }

        [ModelProperty("IsDefaultFacility", "insert-select-delete-update")]
        public int? IsDefaultFacility { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }
}
