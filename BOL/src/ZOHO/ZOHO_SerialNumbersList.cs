/*
 * Holds a paged list of item serial numbers, each entry giving the serial number, its id and its
 * status. The constructor creates the list empty.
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
    public class SerialNumbersList
    {
        public string ModuleName = "items/serialnumbers";
        public string ObjectName = "serial_numbers";

        public SerialNumbersList()
        {
            serial_numbers = new List<SerialNumbers>();
        }


        public List<SerialNumbers> serial_numbers { get; set; }
        public PageContext page_context { get; set; }
    }

    public class SerialNumbers
    {
        public string ModuleName = "items/serialnumbers";
        /// <summary>
        /// Same two names as the list type. With no JsonIgnore, Json.NET serializes them as
        /// ordinary public fields.
        /// </summary>
        public string ObjectName = "serial_numbers";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        /// <summary>
        /// Each id and value is kept as a string, so no numeric parsing or range check happens
        /// here.
        /// </summary>
        public string serialnumber_id { get; set; }
        public string serialnumber { get; set; }
        public string status { get; set; }
    }
}
