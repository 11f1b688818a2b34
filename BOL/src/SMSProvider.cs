/*
 * Holds one SMSProvider row. It has a name, website, email and remarks, plus UserName, Password
 * and APIKey strings. It also has three nullable Boolean flags for promotional, transactional and
 * sender-id auto-approval, and an integer eStatus. SMSPurchase and SMSSenderName carry
 * SMSProviderId to match it.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSProvider", true)]
    public class SMSProvider : IModel
    {
        #region Model Roles
        /// <summary>
        /// SMSProviderId is the only property here whose role string starts with "identity".
        /// </summary>
        [ModelPropertyAttribute("SMSProviderId", "identity-select-delete-update")]
        public Int32? SMSProviderId { get; set; }
        [ModelPropertyAttribute("SMSProviderName", "insert-select-delete-update")]
        public String SMSProviderName { get; set; }
        [ModelPropertyAttribute("Website", "insert-select-delete-update")]
        public String Website { get; set; }
        [ModelPropertyAttribute("Email", "insert-select-delete-update")]
        public String Email { get; set; }
        /// <summary>
        /// ProviderCompany is an Int32?, not a string, so it holds a number rather than a name.
        /// </summary>
        [ModelPropertyAttribute("ProviderCompany", "insert-select-delete-update")]
        public Int32? ProviderCompany { get; set; }
        [ModelPropertyAttribute("Remarks", "insert-select-delete-update")]
        public String Remarks { get; set; }
        [ModelPropertyAttribute("UserName", "insert-select-delete-update")]
        public String UserName { get; set; }
        [ModelPropertyAttribute("Password", "insert-select-delete-update")]
        public String Password { get; set; }
        [ModelPropertyAttribute("APIKey", "insert-select-delete-update")]
        public String APIKey { get; set; }
        /// <summary>
        /// Each of the three Boolean? flags is nullable, so an unset flag reads as null, not false.
        /// </summary>
        [ModelPropertyAttribute("IsPromotional", "insert-select-delete-update")]
        public Boolean? IsPromotional { get; set; }
        [ModelPropertyAttribute("IsTransactional", "insert-select-delete-update")]
        public Boolean? IsTransactional { get; set; }
        [ModelPropertyAttribute("IsAutoApproveSenderId", "insert-select-delete-update")]
        public Boolean? IsAutoApproveSenderId { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        #endregion
    }
    #endregion
}
