/*
 * Models one customer payment and a page of them. A payment holds its customer, mode, amounts as
 * doubles, the invoices it applies to and branch data. CustomerPaymentList starts with an empty
 * customerpayments list and carries a PageContext for paging.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class CustomerPayment
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string payment_id { get; set; }
        public string payment_number { get; set; }
        public string date { get; set; }
        public string customer_id { get; set; }
        public string customer_name { get; set; }
        public string payment_mode { get; set; }
        public string description { get; set; }
        public string reference_number { get; set; }
        public double exchange_rate { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        public double amount { get; set; }
        /// <summary>
        /// Set independently of amount. Nothing here keeps unused_amount at or below amount or
        /// recomputes it from the invoices.
        /// </summary>
        public double unused_amount { get; set; }
        public string account_name { get; set; }
        public string tax_account_name { get; set; }
        public double tax_amount_withheld { get; set; }
        /// <summary>
        /// Reuses the full Invoice class, so each applied invoice also carries Invoice's
        /// amount_applied and tax_amount_withheld.
        /// </summary>
        public List<Invoice> invoices { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string location_name { get; set; }
        public string created_time { get; set; }
        public string last_modified_time { get; set; }
        public string ModuleName = "customerpayments";
        public string ObjectName = "payment";
    }

    public class CustomerPaymentList
    {
        public CustomerPaymentList()
        {
            customerpayments = new List<CustomerPayment>();
        }
        public string ErrorMessage { get; set; }
        public List<CustomerPayment> customerpayments { get; set; }
        public PageContext page_context { get; set; }
        /// <summary>
        /// ModuleName matches CustomerPayment's, but ObjectName is the plural "customerpayments",
        /// where a single payment uses "payment".
        /// </summary>
        public string ModuleName = "customerpayments";
        public string ObjectName = "customerpayments";
    }
}
