/*
 * Maps one approval configuration row: an organization, a client and an eFeature value, with an
 * eStatus integer.
 */
using System.Data.SqlClient;

namespace BOL
{
    [Model("ConfigApprovals", true)]
    public class ConfigApprovals : IModel
    {
        [ModelProperty("ConfigApprovalsId", "identity-select-delete-update")]
        public int? ConfigApprovalsId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("eFeature", "insert-select-delete-update")]
        public int? eFeature { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        /// <summary>
        /// Nullable int, so a status that is not set stays null instead of becoming 0.
        /// </summary>
        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }
}
