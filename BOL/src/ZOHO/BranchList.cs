/*
 * Wraps a page of Branches with a PageContext and an ErrorMessage. The constructor starts branches
 * empty so it can be iterated at once, though the setter can still replace it with null.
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
    public class BranchList
    {
        public string ModuleName = "branches";
        public string ObjectName = "branches";

        public BranchList()
        {
            branches = new List<Branches>();
        }
        public string ErrorMessage { get; set; }
        public List<Branches> branches { get; set; }
        public PageContext page_context { get; set; }

    }
}
