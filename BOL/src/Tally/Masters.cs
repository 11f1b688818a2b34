// Tally's XML request/response shapes: the masters (LEDGER, also used for GROUP; STOCKITEM;
// STOCKGROUP; UNIT) sent in an import's TALLYMESSAGE and read back from collection replies.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BOL.Tally
{
    /// <summary>
    /// Ledger master, and also the shape for GROUP elements. Every value is a string carrying
    /// Tally's text, so amounts, flags and dates pass through unparsed and unchecked. A member left
    /// null is not written.
    /// </summary>
    public class LEDGER
    {
        /// <summary>
        /// Written as an attribute on the LEDGER start tag rather than as a child element.
        /// </summary>
        [XmlAttribute]
        public string NAME { get; set; }
        /// <summary>
        /// Tally's element names contain dots, which a C# name cannot. The property therefore uses
        /// an underscore, and [XmlElement] supplies the dotted name.
        /// </summary>
        [XmlElement("LANGUAGENAME.LIST")]
        public LANGUAGENAME_LIST LANGUAGENAME_LIST { get; set; }
        [XmlElement("MAILINGNAME.LIST")]
        public MAILINGNAME_LIST MAILINGNAME_LIST { get; set; }
        public string PARENT { get; set; }
        public string INCOMETAXNUMBER { get; set; }
        public string GSTREGISTRATIONTYPE { get; set; }
        public string VATDEALERTYPE { get; set; }
        public string PARTYGSTIN { get; set; }
        public string PRICELEVEL { get; set; }
        public string ISBILLWISEON { get; set; }
        public string ISCREDITDAYSCHKON { get; set; }
        public string ISCHEQUEPRINTINGENABLED { get; set; }
        /// <summary>
        /// A single ADDRESS.LIST element. Its ADDRESS_LIST type, shared with vouchers and address
        /// entries, holds one ADDRESS child per line.
        /// </summary>
        [XmlElement("ADDRESS.LIST")]
        public ADDRESS_LIST ADDRESS_LIST { get; set; }
        public string PINCODE { get; set; }
        public string COUNTRYNAME { get; set; }
        public string COUNTRYOFRESIDENCE { get; set; }
        public string PRIORSTATENAME { get; set; }
        public string LEDGERPHONE { get; set; }
        public string LEDGERFAX { get; set; }
        public string LEDGERCONTACT { get; set; }
        public string LEDGERMOBILE { get; set; }
        public string EMAIL { get; set; }
        public string WEBSITE { get; set; }
        public string LEDSTATENAME { get; set; }
        /// <summary>
        /// Flattened list: each item is its own sibling LEDMULTIADDRESSLIST.LIST element, so two
        /// addresses give two such elements under LEDGER.
        /// </summary>
        [XmlElement("LEDMULTIADDRESSLIST.LIST")]
        public List<LEDMULTIADDRESSLIST_LIST> LEDMULTIADDRESSLIST_LIST { get; set; }
        /// <summary>
        /// Flattened like the address list: one LEDGSTREGDETAILS.LIST element per registration
        /// entry.
        /// </summary>
        [XmlElement("LEDGSTREGDETAILS.LIST")]
        public List<LEDGSTREGDETAILS_LIST> LEDGSTREGDETAILS_LIST { get; set; }
        [XmlElement("LEDMAILINGDETAILS.LIST")]
        public List<LEDMAILINGDETAILS_LIST> LEDMAILINGDETAILS_LIST { get; set; }
        public string OPENINGBALANCE { get; set; }
        public string TAXTYPE { get; set; }
        public string RATEOFTAXCALCULATION { get; set; }
        public string GSTDUTYHEAD { get; set; }
        public string GSTAPPLICABLE { get; set; }
        public string GSTTYPEOFSUPPLY { get; set; }
        public string AFFECTSSTOCK { get; set; }
        /// <summary>
        /// GSTDETAILS_LIST is shared with STOCKITEM. Each item writes one GSTDETAILS.LIST element,
        /// though the property is named lstGSTDETAILS.
        /// </summary>
        [XmlElement("GSTDETAILS.LIST")]
        public List<GSTDETAILS_LIST> lstGSTDETAILS { get; set; }
    }

    /// <summary>
    /// Holds one NAME.LIST element, whose NAME children carry the master's names.
    /// </summary>
    public class LANGUAGENAME_LIST
    {
        [XmlElement("NAME.LIST")]
        public NAME_LIST NAME_LIST { get; set; }
    }

    public class NAME_LIST
    {
        /// <summary>
        /// Flattened strings: a list of "A" and "B" writes
        /// &lt;NAME&gt;A&lt;/NAME&gt;&lt;NAME&gt;B&lt;/NAME&gt; with no extra wrapper.
        /// </summary>
        [XmlElement("NAME")]
        public List<string> NAME { get; set; }
    }

    /// <summary>
    /// Same flattening as NAME: each string is one MAILINGNAME element.
    /// </summary>
    public class MAILINGNAME_LIST
    {
        [XmlElement("MAILINGNAME")]
        public List<string> MAILINGNAME { get; set; }
    }

    /// <summary>
    /// One entry of a ledger's LEDMULTIADDRESSLIST.LIST elements. Its own ADDRESS.LIST holds the
    /// address lines, and the remaining members are plain text elements.
    /// </summary>
    public class LEDMULTIADDRESSLIST_LIST
    {
        [XmlElement("ADDRESS.LIST")]
        public ADDRESS_LIST ADDRESS_LIST { get; set; }
        public string ADDRESSNAME { get; set; }
        public string COUNTRYNAME { get; set; }
        public string PRIORSTATENAME { get; set; }
        public string STATE { get; set; }
        public string PINCODE { get; set; }
        public string EMAIL { get; set; }
        public string PHONENUMBER { get; set; }
        public string MOBILENUMBER { get; set; }
        public string CONTACTPERSON { get; set; }
        public string FAXNUMBER { get; set; }
        public string GSTREGISTRATIONTYPE { get; set; }
        public string PARTYGSTIN { get; set; }
    }

    /// <summary>
    /// Registration details, each entry tied to its own APPLICABLEFROM text. The values are passed
    /// through as given.
    /// </summary>
    public class LEDGSTREGDETAILS_LIST
    {
        public string APPLICABLEFROM { get; set; }
        public string GSTREGISTRATIONTYPE { get; set; }
        public string PLACEOFSUPPLY { get; set; }
        public string GSTIN { get; set; }
        public string ISOTHTERRITORYASSESSEE { get; set; }
        public string CONSIDERPURCHASEFOREXPORT { get; set; }
        public string ISTRANSPORTER { get; set; }
        public string ISCOMMONPARTY { get; set; }
    }

    /// <summary>
    /// A mailing details entry with its own ADDRESS.LIST and APPLICABLEFROM text.
    /// </summary>
    public class LEDMAILINGDETAILS_LIST
    {
        [XmlElement("ADDRESS.LIST")]
        public ADDRESS_LIST ADDRESS_LIST { get; set; }
        public string APPLICABLEFROM { get; set; }
        public string PINCODE { get; set; }
        public string MAILINGNAME { get; set; }
        public string STATE { get; set; }
        public string COUNTRY { get; set; }
    }

    /// <summary>
    /// Dated GST settings used by both ledgers and stock items. One STATEWISEDETAILS.LIST element
    /// holds a state name and its rate entries.
    /// </summary>
    public class GSTDETAILS_LIST
    {
        public string APPLICABLEFROM { get; set; }
        public string HSNCODE { get; set; }
        public string TAXABILITY { get; set; }
        public string SRCOFGSTDETAILS { get; set; }
        [XmlElement("STATEWISEDETAILS.LIST")]
        public STATEWISEDETAILS_LIST STATEWISEDETAILS_LIST { get; set; }
    }

    public class STATEWISEDETAILS_LIST
    {
        public string STATENAME { get; set; }
        /// <summary>
        /// Flattened: one RATEDETAILS.LIST element per duty head, each with its own rate text.
        /// </summary>
        [XmlElement("RATEDETAILS.LIST")]
        public List<RATEDETAILS_LIST> RATEDETAILS_LIST { get; set; }
    }

    public class RATEDETAILS_LIST
    {
        public string GSTRATEDUTYHEAD { get; set; }
        public string GSTRATEVALUATIONTYPE { get; set; }
        /// <summary>
        /// Kept as text, so a rate such as 18 is sent and read back without numeric conversion.
        /// </summary>
        public string GSTRATE { get; set; }
    }

    /// <summary>
    /// Stock item master. As in LEDGER, NAME is an attribute, every value is text, and null members
    /// are left out.
    /// </summary>
    public class STOCKITEM
    {
        [XmlAttribute]
        public string NAME { get; set; }
        [XmlElement("LANGUAGENAME.LIST")]
        public LANGUAGENAME_LIST LANGUAGENAME_LIST { get; set; }
        [XmlElement("MAILINGNAME.LIST")]
        public MAILINGNAME_LIST MAILINGNAME_LIST { get; set; }
        public string PARENT { get; set; }
        public string DESCRIPTION { get; set; }
        public string GSTAPPLICABLE { get; set; }
        public string VATAPPLICABLE { get; set; }
        public string GSTTYPEOFSUPPLY { get; set; }
        public string BASEUNITS { get; set; }
        public string ISBATCHWISEON { get; set; }
        public string ISPERISHABLEON { get; set; }
        public string HASMFGDATE { get; set; }
        public string OPENINGBALANCE { get; set; }
        public string OPENINGRATE { get; set; }
        public string OPENINGVALUE { get; set; }
        /// <summary>
        /// Each list here is flattened, one dotted element per item. The property names carry an
        /// lst prefix that the element names lack.
        /// </summary>
        [XmlElement("HSNDETAILS.LIST")]
        public List<HSNDETAILS_LIST> lstHSNDETAILS { get; set; }
        [XmlElement("GSTDETAILS.LIST")]
        public List<GSTDETAILS_LIST> lstGSTDETAILS { get; set; }
        [XmlElement("VATDETAILS.LIST")]
        public List<VATDETAILS_LIST> lstVATDETAILS { get; set; }
        [XmlElement("MRPDETAILS.LIST")]
        public List<MRPDETAILS_LIST> lstMRPDETAILS { get; set; }
        [XmlElement("STANDARDCOSTLIST.LIST")]
        public List<STANDARDCOSTLIST_LIST> lstSTANDARDCOSTLIST { get; set; }
        [XmlElement("STANDARDPRICELIST.LIST")]
        public List<STANDARDPRICELIST_LIST> lstSTANDARDPRICELIST { get; set; }
        /// <summary>
        /// Reuses the BATCHALLOCATIONS shape from vouchers, which also carries OPENINGBALANCE,
        /// OPENINGRATE and OPENINGVALUE per batch.
        /// </summary>
        [XmlElement("BATCHALLOCATIONS.LIST")]
        public List<BATCHALLOCATIONS> lstBATCHALLOCATIONS_LIST { get; set; }
    }

    public class HSNDETAILS_LIST
    {
        public string APPLICABLEFROM { get; set; }
        public string HSNCODE { get; set; }
        public string HSN { get; set; }
        public string SRCOFHSNDETAILS { get; set; }
    }

    public class VATDETAILS_LIST
    {
        public string FROMDATE { get; set; }
        public string FRMDATE { get; set; }
        public string TAXTYPE { get; set; }
        public string ISCALCONACTUALQTY { get; set; }
        public string ISINVDETAILSENABLE { get; set; }
        public string ISINZRBASICSERVICES { get; set; }
    }

    /// <summary>
    /// An MRP entry: dated, with one MRPRATEDETAILS.LIST element per state rate in
    /// lstMRPRATEDETAILS.
    /// </summary>
    public class MRPDETAILS_LIST
    {
        public string FROMDATE { get; set; }
        public string TOTALVERCOUNT { get; set; }
        public string VERCOUNT { get; set; }
        [XmlElement("MRPRATEDETAILS.LIST")]
        public List<MRPRATEDETAILS_LIST> lstMRPRATEDETAILS { get; set; }
    }

    public class MRPRATEDETAILS_LIST
    {
        public string STATENAME { get; set; }
        public string MRPRATE { get; set; }
    }

    /// <summary>
    /// A dated rate pair. Both members are text, so dates and rates keep whatever format they
    /// arrive in.
    /// </summary>
    public class STANDARDCOSTLIST_LIST
    {
        public string DATE { get; set; }
        public string RATE { get; set; }
    }

    /// <summary>
    /// The same DATE and RATE pair as the cost list, written under STANDARDPRICELIST.LIST.
    /// </summary>
    public class STANDARDPRICELIST_LIST
    {
        public string DATE { get; set; }
        public string RATE { get; set; }
    }

    /// <summary>
    /// Stock group master: names in LANGUAGENAME.LIST and the parent group's name as text.
    /// </summary>
    public class STOCKGROUP
    {
        [XmlElement("LANGUAGENAME.LIST")]
        public LANGUAGENAME_LIST LANGUAGENAME_LIST { get; set; }
        public string PARENT { get; set; }
    }

    public class UNIT
    {
        /// <summary>
        /// NAME is written as an attribute on the UNIT start tag. The other two members are child
        /// elements.
        /// </summary>
        [XmlAttribute]
        public string NAME { get; set; }
        public string ISSIMPLEUNIT { get; set; }
        public string GSTREPUOM { get; set; }
    }
}
