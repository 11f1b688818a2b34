/*
 * Holds one LoginCookie row as plain auto-properties. The class and each property carry an
 * attribute whose first argument repeats its own name.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("LoginCookie", true)]
    public class LoginCookie : IModel
    {
        #region Model Roles
        /// <summary>
        /// LoginCookieId is the only property whose role string starts with "identity" rather than
        /// "insert", and it stays null until a value is set.
        /// </summary>
        [ModelPropertyAttribute("LoginCookieId", "identity-select-delete-update")]
        public Int32? LoginCookieId { get; set; }
        [ModelPropertyAttribute("SessionId", "insert-select-delete-update")]
        public Int32? SessionId { get; set; }
        [ModelPropertyAttribute("CookieClUser", "insert-select-delete-update")]
        public String CookieClUser { get; set; }
        [ModelPropertyAttribute("CookieLtocu", "insert-select-delete-update")]
        public String CookieLtocu { get; set; }
        [ModelPropertyAttribute("CookieCreateTime", "insert-select-delete-update")]
        public DateTime? CookieCreateTime { get; set; }
        [ModelPropertyAttribute("CookieExpireTime", "insert-select-delete-update")]
        public DateTime? CookieExpireTime { get; set; }
        #endregion
    }
    #endregion
}
