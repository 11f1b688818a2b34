/*
 * Holds one SMSTemplate row: a TemplateName and SMSText for a ClientId and an SMSMemberGroupId. It
 * also has an EventId, integer fields eApprovalStatus, eUnicode, eSMSLanguage and eStatus, and a
 * FileExtention string.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSTemplate", true)]
    public class SMSTemplate : IModel
    {
        #region Model Roles
        /// <summary>
        /// SMSTemplateId is the only property whose role string begins with "identity".
        /// </summary>
        [ModelPropertyAttribute("SMSTemplateId", "identity-select-delete-update")]
        public Int32? SMSTemplateId { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelPropertyAttribute("SMSMemberGroupId", "insert-select-delete-update")]
        public Int32? SMSMemberGroupId { get; set; }
        [ModelPropertyAttribute("TemplateName", "insert-select-delete-update")]
        public String TemplateName { get; set; }
        [ModelPropertyAttribute("SMSText", "insert-select-delete-update")]
        public String SMSText { get; set; }
        [ModelPropertyAttribute("eApprovalStatus", "insert-select-delete-update")]
        public Int32? eApprovalStatus { get; set; }
        /// <summary>
        /// eUnicode is an Int32?, not a Boolean, so it can hold more than two values besides null.
        /// </summary>
        [ModelPropertyAttribute("eUnicode", "insert-select-delete-update")]
        public Int32? eUnicode { get; set; }
        [ModelPropertyAttribute("EventId", "insert-select-delete-update")]
        public Int32? EventId { get; set; }
        [ModelPropertyAttribute("eSMSLanguage", "insert-select-delete-update")]
        public Int32? eSMSLanguage { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        /// <summary>
        /// FileExtention keeps that spelling in both the property and its attribute argument, as
        /// BillFileExtention does in SMSPurchase.
        /// </summary>
        [ModelPropertyAttribute("FileExtention", "insert-select-delete-update")]
        public String FileExtention { get; set; }
        #endregion
    }
    #endregion
}
