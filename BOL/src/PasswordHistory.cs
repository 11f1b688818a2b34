/*
 * Holds one PasswordHistory row. It pairs a LoginId, named like the Logins identity property, with
 * a Password and PwdSalt of the same names as in Logins, and stamps the row with a nullable
 * CreateDate.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("PasswordHistory", true)]
    public class PasswordHistory : IModel
    {
        #region Model Roles
        /// <summary>
        /// Only PasswordHistoryId has "identity" in its role string.
        /// </summary>
        [ModelPropertyAttribute("PasswordHistoryId", "identity-select-delete-update")]
        public Int32? PasswordHistoryId { get; set; }
        [ModelPropertyAttribute("LoginId", "insert-select-delete-update")]
        public Int32? LoginId { get; set; }
        [ModelPropertyAttribute("Password", "insert-select-delete-update")]
        public String Password { get; set; }
        [ModelPropertyAttribute("PwdSalt", "insert-select-delete-update")]
        public String PwdSalt { get; set; }
        [ModelPropertyAttribute("CreateDate", "insert-select-delete-update")]
        public DateTime? CreateDate { get; set; }
        #endregion
    }
    #endregion
}
