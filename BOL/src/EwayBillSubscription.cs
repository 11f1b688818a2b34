/*
 * Maps an e-way bill subscription row: a validity window from StartDate to EndDate, an assigned
 * and a used balance, an amount, remarks and audit columns. It follows the attribute mapping
 * scheme used by the other models.
 */
using System;
using System.Data.SqlClient;

namespace BOL
{
    [Model("EwayBillSubscription", true)]
    public class EwayBillSubscription : IModel
    {
        [ModelProperty("EwayBillSubscriptionId", "identity-select-delete-update")]
        public int? EwayBillSubscriptionId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("StartDate", "insert-select-delete-update")]
        public DateTime? StartDate { get; set; }

        [ModelProperty("EndDate", "insert-select-delete-update")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// AssignBalance and UsedBalance are separate nullable ints. Nothing in this class derives
        /// one from the other or checks that usage stays within the assigned balance.
        /// </summary>
        [ModelProperty("AssignBalance", "insert-select-delete-update")]
        public int? AssignBalance { get; set; }

        [ModelProperty("UsedBalance", "insert-select-delete-update")]
        public int? UsedBalance { get; set; }

        /// <summary>
        /// Declared as decimal? rather than a floating type, so amounts keep exact decimal digits.
        /// </summary>
        [ModelProperty("TotalAmount", "insert-select-delete-update")]
        public decimal? TotalAmount { get; set; }

        [ModelProperty("Remarks", "insert-select-delete-update")]
        public string Remarks { get; set; }

        /// <summary>
        /// The insert and last-update audit pairs each combine a time with a user id. All four are
        /// nullable and none is filled automatically here.
        /// </summary>
        [ModelProperty("LastUpdateTime", "insert-select-delete-update")]
        public DateTime? LastUpdateTime { get; set; }

        [ModelProperty("LastUpdateUserId", "insert-select-delete-update")]
        public int? LastUpdateUserId { get; set; }

        [ModelProperty("InsertTime", "insert-select-delete-update")]
        public DateTime? InsertTime { get; set; }

        [ModelProperty("InsertUserId", "insert-select-delete-update")]
        public int? InsertUserId { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }
}
