/*
 * Models one expense and a page of expenses. An expense links an account, a paid-through account
 * name, a vendor and a customer, and holds amount and total as doubles with line items, taxes and
 * custom fields. ExpenseList starts with an empty expenses list and carries a PageContext.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class Expense
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string expense_id { get; set; }
        public string date { get; set; }
        public string status { get; set; }
        public string account_id { get; set; }
        public string account_name { get; set; }
        public string paid_through_account_name { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public string customer_id { get; set; }
        public string customer_name { get; set; }
        public string reference_number { get; set; }
        public string description { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        public double exchange_rate { get; set; }
        /// <summary>
        /// Nullable, so an expense on which this flag was never set reads null rather than false.
        /// </summary>
        public bool? is_inclusive_tax { get; set; }
        public bool? is_reverse_charge_applied { get; set; }
        /// <summary>
        /// amount and total are separate values; nothing here derives one from the other or from
        /// line_items and taxes.
        /// </summary>
        public double amount { get; set; }
        public double total { get; set; }
        public List<LineItem> line_items { get; set; }
        public List<Tax> taxes { get; set; }
        public List<Tax> reverse_charge_vat_summary { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string location_name { get; set; }
        public string created_time { get; set; }
        /// <summary>
        /// Timestamps stay strings, unlike Estimate's mail times, so sorting them as text orders
        /// them correctly only if every value has the same format.
        /// </summary>
        public string last_modified_time { get; set; }
        public string ModuleName = "expenses";
        public string ObjectName = "expense";
    }

    public class ExpenseList
    {
        public ExpenseList()
        {
            expenses = new List<Expense>();
        }
        public string ErrorMessage { get; set; }
        public List<Expense> expenses { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "expenses";
        public string ObjectName = "expenses";
    }
}
