/*
 * Holds one SMSMemberGroup row: a group name under a ClientId, a nullable IsAutoEventWish flag,
 * and integer eStatus and eWishBirthday fields. SMSMember, SMSGroupDetailMaster and SMSTemplate
 * carry SMSMemberGroupId to match it.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSMemberGroup", true)]
    public class SMSMemberGroup : IModel
    {
        #region Model Roles
        /// <summary>
        /// SMSMemberGroupId alone has "identity" in its role string.
        /// </summary>
        [ModelPropertyAttribute("SMSMemberGroupId", "identity-select-delete-update")]
        public Int32? SMSMemberGroupId { get; set; }
        [ModelPropertyAttribute("SMSMemberGroupName", "insert-select-delete-update")]
        public String SMSMemberGroupName { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        /// <summary>
        /// Boolean? allows three states, so null is distinct from false here.
        /// </summary>
        [ModelPropertyAttribute("IsAutoEventWish", "insert-select-delete-update")]
        public Boolean? IsAutoEventWish { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        [ModelPropertyAttribute("eWishBirthday", "insert-select-delete-update")]
        public Int32? eWishBirthday { get; set; }
        #endregion
    }
    #endregion
}
