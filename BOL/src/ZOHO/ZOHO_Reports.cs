/*
 * Models a storage report response: a status code and message, and a paged list of storage
 * locations. Each location has its in and out quantities and per-item in, out and balance figures.
 * Column, Value and ValueFormatted describe columns built from a comparator, a field name, an
 * index, a group and lists of id/text values.
 */
using BOL;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Dynamic;
using System.Net.Mail;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Dynamic;
using BOL;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class rptBinLocationDetailsReport
    {
        public string ModuleName = "reports/storage";
        public string ObjectName = "storage_stock_info";

        public string ErrorMessage { get; set; }
        /// <summary>
        /// An integer here, whereas the bank match type holds its code as a string.
        /// </summary>
        public int code { get; set; }
        public string message { get; set; }
        public List<Storage> storage { get; set; }
        public PageContext page_context { get; set; }
    }

    public class Column
    {
        public string comparator { get; set; }

        public string field { get; set; }

        public List<Value> values { get; set; }

        public List<ValueFormatted> value_formatted { get; set; }

        public int index { get; set; }

        /// <summary>
        /// Separate from values above: a plain string list, not id/text pairs.
        /// </summary>
        public List<string> value { get; set; }

        public string group { get; set; }
    }

    public class Storage
    {
        public string storage_id { get; set; }

        public string storage_name { get; set; }

        public string status { get; set; }

        public string status_formatted { get; set; }

        public List<StorageItemDetail> storage_item_details { get; set; }

        /// <summary>
        /// Location-level totals held apart from the per-item details; nothing here keeps them in
        /// step with the item sums.
        /// </summary>
        public double in_quantity { get; set; }

        public string storage_in_id { get; set; }

        public double out_quantity { get; set; }

        public string storage_out_id { get; set; }
    }

    public class StorageItemDetail
    {
        public string item_id { get; set; }

        public string item_name { get; set; }

        public double in_quantity { get; set; }

        /// <summary>
        /// Display text delivered alongside the double; it is not computed from it here.
        /// </summary>
        public string in_quantity_formatted { get; set; }

        public double out_quantity { get; set; }

        public string out_quantity_formatted { get; set; }

        public double balance_quantity { get; set; }

        public string balance_quantity_formatted { get; set; }
    }

    public class SumColumns
    {
    }

    public class Value
    {
        public string id { get; set; }

        public string text { get; set; }
    }

    public class ValueFormatted
    {
        public string id { get; set; }

        public string text { get; set; }
    }
}
