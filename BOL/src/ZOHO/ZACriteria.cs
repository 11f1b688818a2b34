/*
 * Groups two string identifiers, one keyed "salesorder_id", as one criteria model.
 */
namespace BOL.ZOHO
{
    public class ZACriteria : IModel
    {
        [ModelProperty("id", "select")]
        public string id { get; set; }

        [ModelProperty("salesorder_id", "select")]
        public string salesorder_id { get; set; }
    }
}
