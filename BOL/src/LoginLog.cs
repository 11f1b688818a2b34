/*
 * Holds one LoginLog row as attribute-tagged auto-properties. LoginId shares its name with the
 * identity property of Logins, so a row can be matched to a Logins row by that value. Every
 * property is a nullable value type or a string, so any field left unset reads as null.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("LoginLog", true)]
    public class LoginLog : IModel
    {
        #region Model Roles
        /// <summary>
        /// LoginLogId alone carries "identity" in its role string; every other property lists
        /// "insert" in that place.
        /// </summary>
        [ModelPropertyAttribute("LoginLogId", "identity-select-delete-update")]
        public Int32? LoginLogId { get; set; }
        [ModelPropertyAttribute("LoginId", "insert-select-delete-update")]
        public Int32? LoginId { get; set; }
        /// <summary>
        /// LoginTime is nullable, so a row can exist with no time recorded.
        /// </summary>
        [ModelPropertyAttribute("LoginTime", "insert-select-delete-update")]
        public DateTime? LoginTime { get; set; }
        [ModelPropertyAttribute("BrowserName", "insert-select-delete-update")]
        public String BrowserName { get; set; }
        [ModelPropertyAttribute("OSName", "insert-select-delete-update")]
        public String OSName { get; set; }
        [ModelPropertyAttribute("ParentOS", "insert-select-delete-update")]
        public String ParentOS { get; set; }
        [ModelPropertyAttribute("ClientIP", "insert-select-delete-update")]
        public String ClientIP { get; set; }
        [ModelPropertyAttribute("LoginType", "insert-select-delete-update")]
        public Int32? LoginType { get; set; }
        [ModelPropertyAttribute("CityName", "insert-select-delete-update")]
        public String CityName { get; set; }
        [ModelPropertyAttribute("UserAgent", "insert-select-delete-update")]
        public String UserAgent { get; set; }
        #endregion
    }
    #endregion
}
