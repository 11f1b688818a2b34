/*
 * Links one facility to a QuotationId string. Its CFacilityId matches ZohoCFacility's key in name
 * and type, and FacilityName is stored again here rather than read from that record.
 */
namespace BOL
{
    [ModelAttribute("ZohoCFacilityData", true)]
    public class ZohoCFacilityData : IModel
    {

        [ModelProperty("CFacilityDataId", "identity-select-delete-update")]
        public int? CFacilityDataId { get; set; }

        [ModelProperty("CFacilityId", "insert-select-delete-update")]
        public int? CFacilityId { get; set; }

        [ModelProperty("QuotationId", "insert-select-delete-update")]
        public string QuotationId { get; set; }

        [ModelProperty("FacilityName", "insert-select-delete-update")]
        public string FacilityName { get; set; }
    }
}
