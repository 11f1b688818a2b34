/*
 * Maps an e-way bill log row that records a GSTIN, a bill number, a file path, the response text
 * and the requesting email for an organization.
 */
using System;
using System.Data.SqlClient;

namespace BOL
{
    [Model("EwayBillLog", true)]
    public class EwayBillLog : IModel
    {
        /// <summary>
        /// The only column tagged identity instead of insert.
        /// </summary>
        [ModelProperty("EwayBillLogId", "identity-select-delete-update")]
        public int? EwayBillLogId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("GSTIN", "insert-select-delete-update")]
        public string GSTIN { get; set; }

        [ModelProperty("EwayBillNo", "insert-select-delete-update")]
        public string EwayBillNo { get; set; }

        [ModelProperty("FilePath", "insert-select-delete-update")]
        public string FilePath { get; set; }

        [ModelProperty("Response", "insert-select-delete-update")]
        public string Response { get; set; }

        /// <summary>
        /// A nullable int, so a log entry with no page number keeps null rather than 0.
        /// </summary>
        [ModelProperty("PrinteWayBillPageNo", "insert-select-delete-update")]
        public int? PrinteWayBillPageNo { get; set; }

        [ModelProperty("ClientEmail", "insert-select-delete-update")]
        public string ClientEmail { get; set; }

        /// <summary>
        /// A nullable DateTime. Any value has to be assigned explicitly, because the class sets no
        /// defaults.
        /// </summary>
        [ModelProperty("InsertTime", "insert-select-delete-update")]
        public DateTime? InsertTime { get; set; }
    }
}
