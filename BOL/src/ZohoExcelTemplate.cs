/*
 * Maps an organization's Excel template row for one eModule, with a name, a note and a status.
 */
using System.Web;
using System.Data.SqlClient;

namespace BOL
{
    [Model("ZohoExcelTemplate", true)]
    public class ZohoExcelTemplate : IModel
    {
        /// <summary>
        /// ZohoExcelTemplateMap rows point back to this key through their ZohoExcelTemplateId
        /// column.
        /// </summary>
        [ModelProperty("ZohoExcelTemplateId", "identity-select-delete-update")]
        public int? ZohoExcelTemplateId { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }

        [ModelProperty("TemplateName", "insert-select-delete-update")]
        public string TemplateName { get; set; }

        [ModelProperty("eStatus", "insert-select-delete-update")]
        public int? eStatus { get; set; }

        [ModelProperty("TemplateNote", "insert-select-delete-update")]
        public string TemplateNote { get; set; }

        /// <summary>
        /// The organization column comes last in this class, but it is tagged the same way as the
        /// other insert columns.
        /// </summary>
        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }
    }
}
