/*
 * Defines data carriers for credit notes: a paged list whose creditnotes list starts empty, a List
 * subclass of credit notes with its own page_context, and a criterion made of a field, a
 * comparator and a value.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Utility;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

namespace BOL.ZOHO
{
    public class CreditNoteList
    {
        public CreditNoteList()
        {
            creditnotes = new List<CreditNote>();
        }
        public string ErrorMessage { get; set; }
        public List<CreditNote> creditnotes { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "creditnotes";
        public string ObjectName = "creditnotes";
    }
    public class CreditNoteRefundList : List<CreditNote>
    {
        public PageContext page_context { get; set; }
    }
    public class Criterion
    {
        public string criteria_id { get; set; }
        public string field { get; set; }
        public string comparator { get; set; }
        /// <summary>
        /// Typed as object, so it can hold a string, a number or a nested JSON value. Callers must
        /// check its runtime type before use.
        /// </summary>
        public object value { get; set; }
    }
}
