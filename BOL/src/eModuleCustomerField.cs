/*
 * Maps each customer field of eModuleCustomerField to an explicit int value and a
 * DescriptionAttribute caption. The values fall in the blocks 0–49, 101, 201 and 501–507.
 * Converting an integer outside those numbers gives an undefined value, which ToString prints as
 * digits. The type is a plain enum with no methods; its behaviour comes only from how callers read
 * its names, values and captions.
 */
using System;
using System.Collections.Generic;

namespace BOL
{
    /// <summary>
    /// Only the listed values are defined, and 50–100, 102–200 and 202–500 are empty. A member
    /// added after OpeningBalanceExchangeRate could take 50 without moving 101 or any higher value.
    /// </summary>
    public enum eModuleCustomerField
    {
        /// <summary>
        /// CustomField is 0, so it equals default(eModuleCustomerField). An unassigned variable of
        /// this type therefore reads as CustomField.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,
        [System.ComponentModel.Description("Display Name")]
        DisplayName = 1,
        [System.ComponentModel.Description("Customer Sub Type")]
        CustomerSubType = 2,
        [System.ComponentModel.Description("Place Of Contact")]
        PlaceOfContact=3,
        [System.ComponentModel.Description("Source Of Supply")]
        SourceOfSupply=4,
        [System.ComponentModel.Description("Payment Terms")]
        PaymentTerms=5,
        [System.ComponentModel.Description("Payment Terms Label")]
        PaymentTermsLabel=6,
        [System.ComponentModel.Description("Currency Code")]
        CurrencyCode=7,
        [System.ComponentModel.Description("Company Name")]
        CompanyName=8,
        [System.ComponentModel.Description("Salutation")]
        Salutation=9,
        [System.ComponentModel.Description("First Name")]
        FirstName=10,
        [System.ComponentModel.Description("Last Name")]
        LastName=11,
        /// <summary>
        /// EmailID and MobilePhone keep the identifier spelling in their captions, with no spaces.
        /// A caption match against "Email ID" or "Mobile Phone" would not find them.
        /// </summary>
        [System.ComponentModel.Description("EmailID")]
        EmailID=12,
        [System.ComponentModel.Description("Phone")]
        Phone=13,
        [System.ComponentModel.Description("MobilePhone")]
        MobilePhone=14,
        [System.ComponentModel.Description("Facebook")]
        Facebook=15,
        [System.ComponentModel.Description("Twitter")]
        Twitter=16,
        [System.ComponentModel.Description("Department")]
        Department=17,
        [System.ComponentModel.Description("Designation")]
        Designation=18,
        [System.ComponentModel.Description("Credit Limit")]
        CreditLimit=19,
        [System.ComponentModel.Description("GST Treatment")]
        GSTTreatment=20,
        [System.ComponentModel.Description("Skype Identity")]
        SkypeIdentity=21,
        /// <summary>
        /// The underscore stands in for the parentheses that an identifier cannot hold. Lookups by
        /// name and by caption need different strings.
        /// </summary>
        [System.ComponentModel.Description("GST Identification Number (GSTIN)")]
        GSTIdentificationNumber_GSTIN=22,
        [System.ComponentModel.Description("PAN Number")]
        PANNumber=23,
        [System.ComponentModel.Description("Notes")]
        Notes=24,
        [System.ComponentModel.Description("Website")]
        Website=25,
        [System.ComponentModel.Description("Billing Attention")]
        BillingAttention=26,
        [System.ComponentModel.Description("Billing Address")]
        BillingAddress=27,
        [System.ComponentModel.Description("Billing Street2")]
        BillingStreet2=28,
        [System.ComponentModel.Description("Billing City")]
        BillingCity=29,
        [System.ComponentModel.Description("Billing State")]
        BillingState=30,
        [System.ComponentModel.Description("Billing Country")]
        BillingCountry=31,
        [System.ComponentModel.Description("Billing Code")]
        BillingCode=32,
        [System.ComponentModel.Description("Billing Phone")]
        BillingPhone=33,
        [System.ComponentModel.Description("Billing Fax")]
        BillingFax=34,
        [System.ComponentModel.Description("Shipping Attention")]
        ShippingAttention=35,
        [System.ComponentModel.Description("Shipping Address")]
        ShippingAddress=36,
        [System.ComponentModel.Description("Shipping Street2")]
        ShippingStreet2=37,
        [System.ComponentModel.Description("Shipping City")]
        ShippingCity=38,
        [System.ComponentModel.Description("Shipping State")]
        ShippingState=39,
        [System.ComponentModel.Description("Shipping Country")]
        ShippingCountry=40,
        [System.ComponentModel.Description("Shipping Code")]
        ShippingCode=41,
        [System.ComponentModel.Description("Shipping Fax")]
        ShippingFax=42,
        [System.ComponentModel.Description("Shipping Phone")]
        ShippingPhone=43,
        /// <summary>
        /// LOCATION and DEPARTMENT are upper case in both name and caption. Enum.Parse is
        /// case-sensitive unless its ignoreCase overload is used, so "Location" does not parse to
        /// this member by default.
        /// </summary>
        [System.ComponentModel.Description("LOCATION")]
        LOCATION=44,
        [System.ComponentModel.Description("DEPARTMENT")]
        DEPARTMENT=45,
        [System.ComponentModel.Description("Owner Name")]
        OwnerName=46,
        [System.ComponentModel.Description("Opening Balance")]
        OpeningBalance=47,
        [System.ComponentModel.Description("Opening Balance Branch Name")]
        OpeningBalanceBranchName=48,
        [System.ComponentModel.Description("Opening Balance Exchange Rate")]
        OpeningBalanceExchangeRate=49,
        /// <summary>
        /// PriceList sits alone at 101, and ExemptionReason sits alone at 201. Each starts a block
        /// that has only one member.
        /// </summary>
        [System.ComponentModel.Description("Price List")]
        PriceList=101,
        [System.ComponentModel.Description("Exemption Reason")]
        ExemptionReason=201,
        /// <summary>
        /// The tax block starts at 501. TaxName is 501 here but 155 in eModuleExpenseField and 301
        /// in eModuleJournalField, so one caption carries a different number in each enum.
        /// </summary>
        [System.ComponentModel.Description("Tax Name")]
        TaxName=501,
        [System.ComponentModel.Description("Tax Percentage")]
        TaxPercentage=502,
        [System.ComponentModel.Description("Tax Type")]
        TaxType=503,
        [System.ComponentModel.Description("Tax Authority")]
        TaxAuthority=504,
        [System.ComponentModel.Description("Track 1099 Payments")]
        Track1099Payments=505,
        [System.ComponentModel.Description("Vendor Identification Type")]
        VendorIdentificationType=506,
        [System.ComponentModel.Description("Vendor Identification")]
        VendorIdentification=507,
    }
}
