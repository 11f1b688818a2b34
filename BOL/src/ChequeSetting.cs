/*
 * Describes one cheque print layout for a bank account of an organization. For each printed field,
 * a pair of Top and Left decimals places it, with extra values for date spacing, the amount
 * suffix, box size, the date format and whether optional parts print. IsDefault and eStatus are
 * plain int codes, and nothing here limits how many layouts one account may have.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ChequeSetting", true)]
    public class ChequeSetting : IModel
    {

        [ModelProperty("ChequeSettingId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ChequeSettingId { get; set; }

        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("OrganizationId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationId { get; set; }

        /// <summary>
        /// The bank account is named by an external string id, while ClientId and OrganizationId
        /// name the owner.
        /// </summary>
        [ModelProperty("ZohoBankAccountId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string ZohoBankAccountId { get; set; }

        [ModelProperty("SettingName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string SettingName { get; set; }

        /// <summary>
        /// All position values are nullable decimals in one unit the class does not fix; a value
        /// such as 12.5 keeps its fraction, and null stays apart from 0.
        /// </summary>
        [ModelProperty("TypeTop", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? TypeTop { get; set; }

        [ModelProperty("TypeLeft", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? TypeLeft { get; set; }

        [ModelProperty("DateTop", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? DateTop { get; set; }

        [ModelProperty("DateLeft", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? DateLeft { get; set; }

        /// <summary>
        /// A single decimal beside the date's Top and Left; this class does not say how it is
        /// applied.
        /// </summary>
        [ModelProperty("DateSpacing", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? DateSpacing { get; set; }

        [ModelProperty("PayeeTop", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? PayeeTop { get; set; }

        [ModelProperty("PayeeLeft", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? PayeeLeft { get; set; }

        [ModelProperty("AmountWordTop", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? AmountWordTop { get; set; }

        [ModelProperty("AmountWordLeft", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? AmountWordLeft { get; set; }

        [ModelProperty("AmountTop", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? AmountTop { get; set; }

        [ModelProperty("AmountLeft", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? AmountLeft { get; set; }

        /// <summary>
        /// Free text kept with the amount position; nothing here limits its length.
        /// </summary>
        [ModelProperty("AmountPostFixValue", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string AmountPostFixValue { get; set; }

        [ModelProperty("OtherTop", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? OtherTop { get; set; }

        [ModelProperty("OtherLeft", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? OtherLeft { get; set; }

        /// <summary>
        /// OtherPrint and BearerPrint are ints, not bools, so any int fits; this class does not
        /// restrict them to 0 and 1.
        /// </summary>
        [ModelProperty("OtherPrint", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? OtherPrint { get; set; }

        /// <summary>
        /// Nothing here keeps only one layout per account marked as default.
        /// </summary>
        [ModelProperty("IsDefault", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? IsDefault { get; set; }

        /// <summary>
        /// Another int flag with no range check.
        /// </summary>
        [ModelProperty("IsHorizontal", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? IsHorizontal { get; set; }

        [ModelProperty("eStatus", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eStatus { get; set; }

        [ModelProperty("BearerPrint", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? BearerPrint { get; set; }

        [ModelProperty("BearerTop", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? BearerTop { get; set; }

        [ModelProperty("BearerLeft", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? BearerLeft { get; set; }

        /// <summary>
        /// Box size is a decimal pair like the positions, and null is allowed.
        /// </summary>
        [ModelProperty("BoxWidth", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? BoxWidth { get; set; }

        [ModelProperty("BoxHeight", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public decimal? BoxHeight { get; set; }

        /// <summary>
        /// Held as a string and not checked here.
        /// </summary>
        [ModelProperty("DateFormat", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string DateFormat { get; set; }

    }

}
