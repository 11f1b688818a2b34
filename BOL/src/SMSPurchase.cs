/*
 * Holds one SMSPurchase row matched to a provider by SMSProviderId. It has a PurchaseDate, a
 * Quantity, three decimal amounts, a PurchaseNote, integer eRouteType and eStatus fields, and a
 * BillFileExtention string.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSPurchase", true)]
    public class SMSPurchase : IModel
    {
        #region Model Roles
        /// <summary>
        /// Only SMSPurchaseId carries "identity" in its role string.
        /// </summary>
        [ModelPropertyAttribute("SMSPurchaseId", "identity-select-delete-update")]
        public Int32? SMSPurchaseId { get; set; }
        [ModelPropertyAttribute("SMSProviderId", "insert-select-delete-update")]
        public Int32? SMSProviderId { get; set; }
        [ModelPropertyAttribute("PurchaseDate", "insert-select-delete-update")]
        public DateTime? PurchaseDate { get; set; }
        [ModelPropertyAttribute("Quantity", "insert-select-delete-update")]
        public Int32? Quantity { get; set; }
        /// <summary>
        /// BasicAmount, TaxAmount and NetAmount are stored separately as Decimal?. Nothing in the
        /// class computes one from the others, so any relation between them is kept outside this
        /// class.
        /// </summary>
        [ModelPropertyAttribute("BasicAmount", "insert-select-delete-update")]
        public Decimal? BasicAmount { get; set; }
        [ModelPropertyAttribute("TaxAmount", "insert-select-delete-update")]
        public Decimal? TaxAmount { get; set; }
        [ModelPropertyAttribute("NetAmount", "insert-select-delete-update")]
        public Decimal? NetAmount { get; set; }
        [ModelPropertyAttribute("PurchaseNote", "insert-select-delete-update")]
        public String PurchaseNote { get; set; }
        [ModelPropertyAttribute("eRouteType", "insert-select-delete-update")]
        public Int32? eRouteType { get; set; }
        /// <summary>
        /// BillFileExtention keeps that spelling in both the property and its attribute argument.
        /// </summary>
        [ModelPropertyAttribute("BillFileExtention", "insert-select-delete-update")]
        public String BillFileExtention { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        #endregion
    }
    #endregion
}
