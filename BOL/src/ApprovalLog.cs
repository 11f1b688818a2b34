/*
 * Maps one approval log row onto a model object: the Model attribute names the table, and each
 * ModelProperty attribute pairs a property with a column and a dash-separated list of operations.
 */
using System;
using System.Data.SqlClient;

namespace BOL
{
    [Model("ApprovalLog", true)]
    public class ApprovalLog : IModel
    {
        /// <summary>
        /// The key is the only property tagged identity instead of insert. Because it is int?, it
        /// stays null until a value is assigned.
        /// </summary>
        [ModelProperty("ApprovalLogId", "identity-select-delete-update")]
        public int? ApprovalLogId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("eFeature", "insert-select-delete-update")]
        public int? eFeature { get; set; }

        [ModelProperty("FeatureId", "insert-select-delete-update")]
        public int? FeatureId { get; set; }

        [ModelProperty("eZApprovalStatus", "insert-select-delete-update")]
        public int? eZApprovalStatus { get; set; }

        [ModelProperty("Note", "insert-select-delete-update")]
        public string Note { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        /// <summary>
        /// Nullable, so a log entry created without a time carries null rather than
        /// DateTime.MinValue.
        /// </summary>
        [ModelProperty("LogTime", "insert-select-delete-update")]
        public DateTime? LogTime { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }

        [ModelProperty("ModuleId", "insert-select-delete-update")]
        public string ModuleId { get; set; }
    }
}
