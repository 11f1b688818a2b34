/*
 * Holds one SMSSenderName row: a SenderIdName with its SenderIdPurpose, tied to a ClientId and an
 * SMSProviderId. It also has separate integer eApprovalStatus and eStatus fields.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSSenderName", true)]
    public class SMSSenderName : IModel
    {
        #region Model Roles
        /// <summary>
        /// SMSSenderNameId is the identity-tagged property, while every other property lists
        /// "insert" first in its role string.
        /// </summary>
        [ModelPropertyAttribute("SMSSenderNameId", "identity-select-delete-update")]
        public Int32? SMSSenderNameId { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelPropertyAttribute("SenderIdName", "insert-select-delete-update")]
        public String SenderIdName { get; set; }
        [ModelPropertyAttribute("SMSProviderId", "insert-select-delete-update")]
        public Int32? SMSProviderId { get; set; }
        /// <summary>
        /// eApprovalStatus and eStatus are separate integers, so one can change without the other.
        /// </summary>
        [ModelPropertyAttribute("eApprovalStatus", "insert-select-delete-update")]
        public Int32? eApprovalStatus { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        [ModelPropertyAttribute("SenderIdPurpose", "insert-select-delete-update")]
        public String SenderIdPurpose { get; set; }
        #endregion
    }
    #endregion
}
