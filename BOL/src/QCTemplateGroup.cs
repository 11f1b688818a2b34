/*
 * Maps a QC template group row with a name, a creation time, an eModule value and a status.
 */
using System;
using System.Web;
using System.Data.SqlClient;

namespace BOL
{
    [Model("QCTemplateGroup", true)]
    public class QCTemplateGroup : IModel
    {
        [ModelProperty("QCTemplateGroupId", "identity-select-delete-update")]
        public int? QCTemplateGroupId { get; set; }

        [ModelProperty("TemplateGroupName", "insert-select-delete-update")]
        public string TemplateGroupName { get; set; }

        /// <summary>
        /// Nullable DateTime, so a group created in code stays null until a time is assigned.
        /// </summary>
        [ModelProperty("CreationTime", "insert-select-delete-update")]
        public DateTime? CreationTime { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }
    }
}
