/*
 * Holds one SMSMember row: a member's name, mobile number and date of birth, tied to a ClientId
 * and an SMSMemberGroupId. It also has an integer eStatus and a nullable LastBirthdayWish
 * timestamp.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSMember", true)]
    public class SMSMember : IModel
    {
        #region Model Roles
        /// <summary>
        /// SMSMemberId is the identity-tagged property, and SMSGroupDetail refers to it by the same
        /// name.
        /// </summary>
        [ModelPropertyAttribute("SMSMemberId", "identity-select-delete-update")]
        public Int32? SMSMemberId { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelPropertyAttribute("SMSMemberGroupId", "insert-select-delete-update")]
        public Int32? SMSMemberGroupId { get; set; }
        [ModelPropertyAttribute("MemberName", "insert-select-delete-update")]
        public String MemberName { get; set; }
        /// <summary>
        /// MobileNo is a String, so leading zeros or a plus sign are kept as entered.
        /// </summary>
        [ModelPropertyAttribute("MobileNo", "insert-select-delete-update")]
        public String MobileNo { get; set; }
        [ModelPropertyAttribute("DOB", "insert-select-delete-update")]
        public DateTime? DOB { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        [ModelPropertyAttribute("LastBirthdayWish", "insert-select-delete-update")]
        public DateTime? LastBirthdayWish { get; set; }
        #endregion
    }
    #endregion
}
