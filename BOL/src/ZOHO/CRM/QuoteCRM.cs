/*
 * Holds a list of CRMQuote records with an Info object, and the quote record itself: owner,
 * account and contact links, billing and shipping fields, product lines, line taxes and decimal
 * money totals. The quote class also has code, details, message and status fields beside the quote
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BOL.ZOHO.CRM
{
    public class CRMQuotes
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMQuote> data { get; set; }
        public Info info { get; set; }

        public string ModuleName = "Quotes";
        public string ObjectName = "data";
    }
    public class CRMQuote
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        //CRM

        public Owner Owner { get; set; }
        /// <summary>
        /// Money fields are decimal here, unlike the double amounts in the report rows, so
        /// converting between them needs an explicit cast, e.g. (double)Grand_Total.
        /// </summary>
        public decimal Discount { get; set; }
        public string Description { get; set; }
        public string currency_symbol { get; set; }
        /// <summary>
        /// The shipping fields are object while the billing ones are string, so shipping values
        /// must be type-checked before use as text.
        /// </summary>
        public object Shipping_State { get; set; }
        public decimal Tax { get; set; }

        public ModifiedBy Modified_By { get; set; }
        public bool converted { get; set; }
        public bool process_flow { get; set; }
        public object Deal_Name { get; set; }
        public object Valid_Till { get; set; }
        public string Billing_Country { get; set; }
        public object Team { get; set; }
        public AccountName Account_Name { get; set; }
        public string id { get; set; }
        public string Carrier { get; set; }
        public bool approved { get; set; }
        public string Quote_Stage { get; set; }
        public decimal Grand_Total { get; set; }
        public Approval approval { get; set; }
        public DateTime Modified_Time { get; set; }
        public string Billing_Street { get; set; }
        public decimal Adjustment { get; set; }
        public DateTime Created_Time { get; set; }
        public string Terms_and_Conditions { get; set; }
        public decimal Sub_Total { get; set; }
        public bool editable { get; set; }
        public string Billing_Code { get; set; }
        /// <summary>
        /// Product_Details and line_tax are lists, and nothing here keeps Sub_Total, Tax or
        /// Grand_Total in step with them. A change to a line needs the totals recomputed by the
        /// caller.
        /// </summary>
        public List<ProductDetail> Product_Details { get; set; }
        public string Subject { get; set; }
        public ContactName Contact_Name { get; set; }
        public object Shipping_City { get; set; }
        public object Shipping_Country { get; set; }
        public object Shipping_Code { get; set; }
        public string Billing_City { get; set; }
        public string Quote_Number { get; set; }
        public string Billing_State { get; set; }
        public List<LineTax> line_tax { get; set; }
        public CreatedBy Created_By { get; set; }
        public List<object> Tag { get; set; }
        public object Shipping_Street { get; set; }


        public string code { get; set; }
        public Details details { get; set; }
        public string message { get; set; }
        public string status { get; set; }

        /// <summary>
        /// These are the same preset fields as on the CRMQuotes wrapper, so each quote also carries
        /// Quotes and data.
        /// </summary>
        public string ModuleName = "Quotes";
        public string ObjectName = "data";
    }
}
