/*
 * Describes price books as data-only classes: a header with its items, each item with an optional
 * list of price brackets bounded by start and end quantities. Pricebook and PricebookUpdate
 * declare the same members and differ only in the preset ModuleName.
 */
using System.Collections.Generic;

namespace BOL.ZOHO    
{
    //https://www.zoho.com/books/api/v3/#Pricebooks_Get_Pricebook_Details
    public class Pricebook
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        public string pricebook_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        public string status { get; set; }
        public string pricebook_type { get; set; }
        public string sales_or_purchase_type { get; set; }
        /// <summary>
        /// percentage is typed as object, so it takes any value assigned, such as a number, a
        /// string or null. Callers must check its type before doing arithmetic.
        /// </summary>
        public object percentage { get; set; }
        public bool is_increase { get; set; }
        public string rounding_type { get; set; }
        public string rounding_type_formatted { get; set; }
        public int decimal_place { get; set; }
        public string pricing_scheme { get; set; }
        public List<PricebookItem> pricebook_items { get; set; }
        public string ModuleName = "pricebooks/editpage";
        public string ObjectName = "pricebook";

    }
    /// <summary>
    /// One item in a price book, carrying both rate and pricebook_rate and an optional list of
    /// brackets.
    /// </summary>
    public class PricebookItem
    {
        public string item_id { get; set; }
        public string name { get; set; }
        public double rate { get; set; }
        public string rate_formatted { get; set; }
        public string pricebook_item_id { get; set; }
        public double pricebook_rate { get; set; }
        public List<PriceBracket> price_brackets { get; set; }
    }
    public class PriceBracket
    {
        public string pricebook_item_id { get; set; }
        public double start_quantity { get; set; }
        /// <summary>
        /// end_quantity is an object rather than a double like start_quantity, so it can hold null
        /// or a non-numeric value; check it before casting.
        /// </summary>
        public object end_quantity { get; set; }
        public double pricebook_rate { get; set; }
    }

    /// <summary>
    /// Declares the same members as Pricebook, with only ModuleName different. Copying between the
    /// two means moving each property by hand or through serialization.
    /// </summary>
    public class PricebookUpdate
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string pricebook_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        public string status { get; set; }
        public string pricebook_type { get; set; }
        public string sales_or_purchase_type { get; set; }
        public object percentage { get; set; }
        public bool is_increase { get; set; }
        public string rounding_type { get; set; }
        public string rounding_type_formatted { get; set; }
        public int decimal_place { get; set; }
        public string pricing_scheme { get; set; }
        public List<PricebookItem> pricebook_items { get; set; }
        public string ModuleName = "pricebooks";
        public string ObjectName = "pricebook";
    }

}
