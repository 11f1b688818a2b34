/*
 * Models journals. Journal holds one entry with its number, date, status, notes, a total as a
 * double, line items, taxes and custom fields, and JournalList wraps a page of them in a list that
 * starts empty.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class Journal
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string journal_id { get; set; }
        public string entry_number { get; set; }
        /// <summary>
        /// Named journal_date, unlike the date property of the other records, and kept as an
        /// unparsed string.
        /// </summary>
        public string journal_date { get; set; }
        public string status { get; set; }
        public string reference_number { get; set; }
        public string notes { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        public double exchange_rate { get; set; }
        public bool? is_inclusive_tax { get; set; }
        public bool? is_reverse_charge_applied { get; set; }
        /// <summary>
        /// Stored as given; nothing here sums it from line_items.
        /// </summary>
        public double total { get; set; }
        public List<LineItem> line_items { get; set; }
        public List<Tax> taxes { get; set; }
        public List<Tax> reverse_charge_vat_summary { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public string branch_id { get; set; }
        public string branch_name { get; set; }
        public string created_time { get; set; }
        public string last_modified_time { get; set; }
        public string ModuleName = "journals";
        public string ObjectName = "journal";
    }

    public class JournalList
    {
        public JournalList()
        {
            journals = new List<Journal>();
        }
        public string ErrorMessage { get; set; }
        public List<Journal> journals { get; set; }
        /// <summary>
        /// Null until assigned, as the constructor sets only journals.
        /// </summary>
        public PageContext page_context { get; set; }
        public string ModuleName = "journals";
        public string ObjectName = "journals";
    }
}
