// Tally's XML request/response shapes: the ENVELOPE sent to Tally (import, export and TDL
// collection requests) and what Tally sends back. Serialized with XU.zSerializeXML /
// XU.zDeserializeXML (XmlSerializer); the class and member names are the XML element names.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BOL.Tally
{
    /// <summary>
    /// Root of every request and reply. XmlSerializer leaves out any null property, so a request
    /// built with only HEADER and BODY writes no RESPONSE element. zDeserializeXML passes a default
    /// XmlRootAttribute, so the root name comes from the type, and a reply read as ENVELOPE must
    /// have ENVELOPE as its root.
    /// </summary>
    public class ENVELOPE
    {
        public HEADER HEADER { get; set; }
        public BODY BODY { get; set; }
        public RESPONSE RESPONSE { get; set; }
    }

    /// <summary>
    /// Each value is written as a child element holding its text as given. Nothing here checks the
    /// values.
    /// </summary>
    public class HEADER
    {
        public string VERSION { get; set; }
        public string TALLYREQUEST { get; set; }
        public string TYPE { get; set; }
        public string ID { get; set; }
    }

    /// <summary>
    /// A request fills only the part it needs: IMPORTDATA for an import, EXPORTDATA for an export,
    /// DESC for a TDL collection request. A collection reply arrives in DATA, and parts left null
    /// are omitted.
    /// </summary>
    public class BODY
    {
        public IMPORTDATA IMPORTDATA { get; set; }
        public EXPORTDATA EXPORTDATA { get; set; }
        public DESC DESC { get; set; }
        public DATA DATA { get; set; }
    }

    public class IMPORTDATA
    {
        /// <summary>
        /// REQUESTDESC names the target report, and REQUESTDATA holds the messages to import.
        /// </summary>
        public REQUESTDESC REQUESTDESC { get; set; }
        public REQUESTDATA REQUESTDATA { get; set; }
    }

    public class EXPORTDATA
    {
        public REQUESTDESC REQUESTDESC { get; set; }
    }

    public class REQUESTDESC
    {
        public string REPORTNAME { get; set; }
        public STATICVARIABLES STATICVARIABLES { get; set; }
    }

    public class REQUESTDATA
    {
        /// <summary>
        /// Flattened list: each item becomes its own TALLYMESSAGE element directly under
        /// REQUESTDATA, with no wrapper element.
        /// </summary>
        [XmlElement("TALLYMESSAGE")]
        public List<TALLYMESSAGE> lstTALLYMESSAGE { get; set; }
    }

    public class TALLYMESSAGE
    {
        public VOUCHER VOUCHER { get; set; }
        public LEDGER LEDGER { get; set; }
        /// <summary>
        /// Groups reuse the LEDGER shape. Each item is written as a GROUP element with LEDGER's
        /// members, and ledger-only members left null do not appear.
        /// </summary>
        [XmlElement("GROUP")]
        public List<LEDGER> lstGROUP { get; set; }
        public STOCKGROUP STOCKGROUP { get; set; }
        public STOCKITEM STOCKITEM { get; set; }
        public UNIT UNIT { get; set; }
    }

    /// <summary>
    /// Each property carries [XmlElement] with its own name: the TDL request declares a VARIABLE
    /// of that name for every property that has a value.
    /// </summary>
    public class STATICVARIABLES
    {
        [XmlElement("SVFROMDATE")]
        public string SVFROMDATE { get; set; }
        [XmlElement("SVTODATE")]
        public string SVTODATE { get; set; }
        [XmlElement("VOUCHERTYPENAME")]
        public string VOUCHERTYPENAME { get; set; }
        [XmlElement("SVEXPORTFORMAT")]
        public string SVEXPORTFORMAT { get; set; }
        [XmlElement("TALREVIA_KEY")]
        public string TALREVIA_KEY { get; set; }
        [XmlElement("TALREVIA_VOUCHERTYPENAME")]
        public string TALREVIA_VOUCHERTYPENAME { get; set; }
        [XmlElement("ContactName")]
        public string ContactName { get; set; }
        [XmlElement("AccountName")]
        public string AccountName { get; set; }
        [XmlElement("AccountId")]
        public string AccountId { get; set; }
        [XmlElement("ItemName")]
        public string ItemName { get; set; }
        [XmlElement("AliasName")]
        public string AliasName { get; set; }
        [XmlElement("PartNo")]
        public string PartNo { get; set; }
        [XmlElement("CategoryName")]
        public string CategoryName { get; set; }
    }

    public class DESC
    {
        public STATICVARIABLES STATICVARIABLES { get; set; }
        public TDL TDL { get; set; }
    }

    public class TDL
    {
        public TDLMESSAGE TDLMESSAGE { get; set; }
    }

    public class TDLMESSAGE
    {
        public COLLECTION COLLECTION { get; set; }
        /// <summary>
        /// Flattened: one VARIABLE element per item, with its name as an attribute and TYPE as a
        /// child element.
        /// </summary>
        [XmlElement("VARIABLE")]
        public List<VARIABLE> VARIABLE { get; set; }
        public SYSTEM SYSTEM { get; set; }
    }

    /// <summary>
    /// The collection definition in a TDL request, and the collection data in Tally's reply
    /// (BODY/DATA/COLLECTION).
    /// </summary>
    public class COLLECTION
    {
        [XmlAttribute]
        public string NAME { get; set; }
        [XmlAttribute]
        public string ISINITIALIZE { get; set; }
        public string TYPE { get; set; }
        /// <summary>
        /// Each string becomes its own FETCH element, so a list of three field names writes three
        /// FETCH elements in list order.
        /// </summary>
        [XmlElement("FETCH")]
        public List<string> FETCH { get; set; }
        public string FILTER { get; set; }

        /// <summary>
        /// These lists are filled from a reply's COLLECTION, one item per repeated element of that
        /// name, and GROUP elements are read into the same LEDGER shape. In a request they stay
        /// null and are omitted.
        /// </summary>
        [XmlElement("LEDGER")]
        public List<LEDGER> lstLEDGER { get; set; }
        [XmlElement("GROUP")]
        public List<LEDGER> lstGROUP { get; set; }
        [XmlElement("STOCKITEM")]
        public List<STOCKITEM> lstSTOCKITEM { get; set; }
        [XmlElement("STOCKGROUP")]
        public List<STOCKGROUP> lstSTOCKGROUP { get; set; }
        [XmlElement("VOUCHER")]
        public List<VOUCHER> lstVOUCHER { get; set; }
    }

    public class VARIABLE
    {
        [XmlAttribute]
        public string NAME { get; set; }
        public string TYPE { get; set; }
    }

    public class SYSTEM
    {
        [XmlAttribute]
        public string NAME { get; set; }
        [XmlAttribute]
        public string TYPE { get; set; }
        /// <summary>
        /// Written as the element's text, between SYSTEM tags that carry NAME and TYPE as
        /// attributes.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }

    public class DATA
    {
        public COLLECTION COLLECTION { get; set; }
    }
}
