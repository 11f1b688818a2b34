/*
 * Maps a QC paragraph row: paragraph text linked to a QC header, a module id and a line item id.
 */
using System.Data.SqlClient;
using System.Web;

namespace BOL
{
    [Model("QCParagraph", true)]
    public class QCParagraph : IModel
    {
        [ModelProperty("QCParagraphId", "identity-select-delete-update")]
        public int? QCParagraphId { get; set; }

        /// <summary>
        /// The link to the header is an int?, while ModuleId and LineItemId are strings.
        /// </summary>
        [ModelProperty("QCHeaderId", "insert-select-delete-update")]
        public int? QCHeaderId { get; set; }

        [ModelProperty("ParagraphValue", "insert-select-delete-update")]
        public string ParagraphValue { get; set; }

        [ModelProperty("ModuleId", "insert-select-delete-update")]
        public string ModuleId { get; set; }

        /// <summary>
        /// A string, so line item ids are matched as text, not as numbers.
        /// </summary>
        [ModelProperty("LineItemId", "insert-select-delete-update")]
        public string LineItemId { get; set; }

        [ModelProperty("eModule", "insert-select-delete-update")]
        public int? eModule { get; set; }
    }
}
