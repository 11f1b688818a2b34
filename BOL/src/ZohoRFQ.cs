/*
 * Heads a quotation request: its RFQId is the key that ZohoRFQItem rows refer to, and those rows
 * in turn own the ZohoRFQItemVendor replies. The header ties the request to a client by the int
 * ClientId and to an organization by the string OrganizationId. It keeps a prefix and running
 * number, notes and terms. It also names separate mail templates for the request, submission,
 * approval, follow-up and rejection steps.
 */
using System;
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoRFQ", true)]
    public class ZohoRFQ : IModel
    {

        [ModelProperty("RFQId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RFQId { get; set; }

        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("OrganizationId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationId { get; set; }

        /// <summary>
        /// Prefix and number are held apart, as a string and an int; this class does not join them
        /// or keep the number unique.
        /// </summary>
        [ModelProperty("RFQPrefix", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string RFQPrefix { get; set; }

        [ModelProperty("RFQNumber", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RFQNumber { get; set; }

        [ModelProperty("RFQDate", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public DateTime? RFQDate { get; set; }

        [ModelProperty("SalesNote", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string SalesNote { get; set; }

        [ModelProperty("PurchaseNote", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string PurchaseNote { get; set; }

        [ModelProperty("eStatus", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eStatus { get; set; }

        /// <summary>
        /// eModule is a nullable int code and ModuleId a string; nothing here checks that they
        /// agree or that either is set.
        /// </summary>
        [ModelProperty("eModule", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eModule { get; set; }

        [ModelProperty("ModuleId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ModuleId { get; set; }

        [ModelProperty("TermsAndCondition", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string TermsAndCondition { get; set; }

        /// <summary>
        /// Each of the five template ids is a separate nullable int, so any of them may be null
        /// independently of the others.
        /// </summary>
        [ModelProperty("RequestMailTemplateId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RequestMailTemplateId { get; set; }

        [ModelProperty("SubmittedMailTemplateId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? SubmittedMailTemplateId { get; set; }

        [ModelProperty("ApprovedMailTemplateId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ApprovedMailTemplateId { get; set; }

        [ModelProperty("FollowUpMailTemplateId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? FollowUpMailTemplateId { get; set; }

        [ModelProperty("RejectionMailTemplateId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? RejectionMailTemplateId { get; set; }

        /// <summary>
        /// Nothing in this class sets the time; it stays null unless the caller fills it.
        /// </summary>
        [ModelProperty("LastUpdateTime", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public DateTime? LastUpdateTime { get; set; }

    }

}
