/*
 * Maps a cheque book row, linked to a cheque setting, a client and an organization, through the
 * same Model and ModelProperty attribute scheme.
 */
using System.Data.SqlClient;
using System.Web;

namespace BOL
{
    [Model("ChequeBook", true)]
    public class ChequeBook : IModel
    {
        [ModelProperty("ChequeBookId", "identity-select-delete-update")]
        public int? ChequeBookId { get; set; }

        [ModelProperty("ChequeSettingId", "insert-select-delete-update")]
        public int? ChequeSettingId { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        [ModelProperty("OrganizationId", "insert-select-delete-update")]
        public string OrganizationId { get; set; }

        [ModelProperty("ChequeBookName", "insert-select-delete-update")]
        public string ChequeBookName { get; set; }

        /// <summary>
        /// Stored as int? rather than bool, so it can hold null as well as any integer flag value.
        /// </summary>
        [ModelProperty("IsDefault", "insert-select-delete-update")]
        public int? IsDefault { get; set; }
    }
}
