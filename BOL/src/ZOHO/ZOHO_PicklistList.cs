/*
 * Holds a paged list of picklists and the single picklist record. Each record carries its
 * warehouse, assignee, status, total picking quantity and line items, and the list constructor
 * starts with an empty collection.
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
    public class Picklists
    {
        public string ModuleName = "picklists";
        public string ObjectName = "picklists";

        public Picklists()
        {
            picklists = new List<Picklist>();
        }

        public string ErrorMessage { get; set; }
        public List<Picklist> picklists { get; set; }
        public PageContext page_context { get; set; }
    }

    public class Picklist
    {
        /// <summary>
        /// JsonIgnore keeps both names out of Json.NET serialization and deserialization, so
        /// payload data never contains or overwrites them; the list class above lacks this
        /// attribute.
        /// </summary>
        [JsonIgnore]
        public string ModuleName = "picklists";
        [JsonIgnore]
        public string ObjectName = "picklist";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        public string picklist_id { get; set; }

        public string picklist_number { get; set; }

        public string date { get; set; }

        public string notes { get; set;
                    }
        public string status { get; set; }

        public string assignee_id { get; set; }

        public string assignee_name { get; set; }

        public string warehouse_id { get; set; }

        public string warehouse_name { get; set; }

        public double total_picking_quantity { get; set; }

        /// <summary>
        /// Left null until assigned, unlike the wrapper's list, which its constructor creates.
        /// </summary>
        public List<LineItem> line_items { get; set; }
    }
}
