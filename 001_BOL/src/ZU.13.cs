using System.Data.OleDb;
using System.Data.SqlClient;
using System.Dynamic;
using System.Net.Mail;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using iTextSharp.text;
using NReco.PdfGenerator;
using Newtonsoft.Json;

namespace BOL
{
    public static partial class ZU
    {
    }
}
