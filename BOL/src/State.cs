/*
 * Describes one State record as a nullable property bag with no logic of its own, marked with the
 * same attributes as SMSLog.
 */
namespace BOL
{
    [Model("State", true)]
    public class State : IModel
    {

        /// <summary>
        /// StateId alone carries the identity tag instead of insert.
        /// </summary>
        [ModelProperty("StateId", "identity-select-delete-update")]
        public int? StateId { get; set; }
        [ModelProperty("CountryId", "insert-select-delete-update")]
        public int? CountryId { get; set; }
        [ModelProperty("StateName", "insert-select-delete-update")]
        public string StateName { get; set; }
        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
        [ModelProperty("Description", "insert-select-delete-update")]
        public string Description { get; set; }
    }
}
