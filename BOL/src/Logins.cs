/*
 * Holds one Logins row as attribute-tagged auto-properties. LoginLog and PasswordHistory each
 * carry a LoginId property named like this class's identity, so their rows can be matched to it.
 * All properties start as null.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("Logins", true)]
    public class Logins : IModel
    {
        #region Model Roles
        /// <summary>
        /// LoginId's role string begins with "identity", unlike every other property here, whose
        /// role string begins with "insert".
        /// </summary>
        [ModelPropertyAttribute("LoginId", "identity-select-delete-update")]
        public Int32? LoginId { get; set; }
        [ModelPropertyAttribute("Username", "insert-select-delete-update")]
        public String Username { get; set; }
        [ModelPropertyAttribute("Password", "insert-select-delete-update")]
        public String Password { get; set; }
        /// <summary>
        /// Password and PwdSalt are plain strings here, and the same pair of names appears in
        /// PasswordHistory.
        /// </summary>
        [ModelPropertyAttribute("PwdSalt", "insert-select-delete-update")]
        public String PwdSalt { get; set; }
        [ModelPropertyAttribute("CurrentLogin", "insert-select-delete-update")]
        public DateTime? CurrentLogin { get; set; }
        [ModelPropertyAttribute("LastLogin", "insert-select-delete-update")]
        public DateTime? LastLogin { get; set; }
        /// <summary>
        /// FailedPasswordAttemptCount is Int32?, so null and zero are distinct values.
        /// </summary>
        [ModelPropertyAttribute("FailedPasswordAttemptCount", "insert-select-delete-update")]
        public Int32? FailedPasswordAttemptCount { get; set; }
        [ModelPropertyAttribute("OTP", "insert-select-delete-update")]
        public String OTP { get; set; }
        [ModelPropertyAttribute("OTPGenerateTime", "insert-select-delete-update")]
        public DateTime? OTPGenerateTime { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        #endregion
    }
    #endregion
}
