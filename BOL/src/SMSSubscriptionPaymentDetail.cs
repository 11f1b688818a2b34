/*
 * Holds one payment row for an SMSSubscription, matched by SMSSubscriptionId. It has a
 * SubscriptionAmount, a SubscriptionDate and an SMSRate, plus three nullable Boolean flags for tax
 * added, showing the tax number and payment received. TaxRate, TaxAmount, TotalAmount and
 * DiscountAmount are Decimal? values. An InsertClientId, Remarks and an integer eStatus complete
 * the row, and SMSSubscriptionPaymentDetailLog repeats most of these fields under its own
 * identity.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSSubscriptionPaymentDetail", true)]
    public class SMSSubscriptionPaymentDetail : IModel
    {
        #region Model Roles
        /// <summary>
        /// Only SMSSubscriptionPaymentDetailId has "identity" in its role string.
        /// </summary>
        [ModelPropertyAttribute("SMSSubscriptionPaymentDetailId", "identity-select-delete-update")]
        public Int32? SMSSubscriptionPaymentDetailId { get; set; }
        [ModelPropertyAttribute("SMSSubscriptionId", "insert-select-delete-update")]
        public Int32? SMSSubscriptionId { get; set; }
        [ModelPropertyAttribute("SubscriptionAmount", "insert-select-delete-update")]
        public Decimal? SubscriptionAmount { get; set; }
        [ModelPropertyAttribute("SubscriptionDate", "insert-select-delete-update")]
        public DateTime? SubscriptionDate { get; set; }
        /// <summary>
        /// SMSRate and TaxRate are Decimal?, and the class does not compute TaxAmount or
        /// TotalAmount from them; those are set directly.
        /// </summary>
        [ModelPropertyAttribute("SMSRate", "insert-select-delete-update")]
        public Decimal? SMSRate { get; set; }
        /// <summary>
        /// IsTaxAdded, IsShowTaxNo and IsPaymentReceive are Boolean?, so each can be true, false or
        /// null.
        /// </summary>
        [ModelPropertyAttribute("IsTaxAdded", "insert-select-delete-update")]
        public Boolean? IsTaxAdded { get; set; }
        [ModelPropertyAttribute("IsShowTaxNo", "insert-select-delete-update")]
        public Boolean? IsShowTaxNo { get; set; }
        [ModelPropertyAttribute("IsPaymentReceive", "insert-select-delete-update")]
        public Boolean? IsPaymentReceive { get; set; }
        [ModelPropertyAttribute("TaxRate", "insert-select-delete-update")]
        public Decimal? TaxRate { get; set; }
        [ModelPropertyAttribute("TaxAmount", "insert-select-delete-update")]
        public Decimal? TaxAmount { get; set; }
        [ModelPropertyAttribute("TotalAmount", "insert-select-delete-update")]
        public Decimal? TotalAmount { get; set; }
        [ModelPropertyAttribute("DiscountAmount", "insert-select-delete-update")]
        public Decimal? DiscountAmount { get; set; }
        [ModelPropertyAttribute("InsertClientId", "insert-select-delete-update")]
        public Int32? InsertClientId { get; set; }
        [ModelPropertyAttribute("Remarks", "insert-select-delete-update")]
        public String Remarks { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        #endregion
    }
    #endregion
}
