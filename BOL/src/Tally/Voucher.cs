// Tally's XML request/response shapes: a VOUCHER and its entry lists, as sent in an import's
// TALLYMESSAGE and as read back from the Voucher Register / voucher collection replies.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BOL.Tally
{
    /// <summary>
    /// One voucher, both as sent and as read back. Every value is text, so dates, amounts and
    /// numbers pass through unparsed, and null members are not written. On reading, zDeserializeXML
    /// strips some empty self-closing elements before parsing, so their members also come back
    /// null.
    /// </summary>
    public class VOUCHER
    {
        /// <summary>
        /// REMOTEID is an attribute on the VOUCHER start tag. GUID below is an ordinary child
        /// element.
        /// </summary>
        [XmlAttribute]
        public string REMOTEID { get; set; }
        public string GUID { get; set; }
        /// <summary>
        /// DATE and EFFECTIVEDATE are strings, so whatever date format the caller or Tally uses is
        /// kept as is.
        /// </summary>
        public string DATE { get; set; }
        public string EFFECTIVEDATE { get; set; }
        public string VOUCHERTYPENAME { get; set; }
        public string VOUCHERNUMBER { get; set; }
        public string REFERENCE { get; set; }
        public string REFERENCEDATE { get; set; }
        public string PARTYLEDGERNAME { get; set; }
        public string PARTYNAME { get; set; }
        public string PERSISTEDVIEW { get; set; }
        public string CLASSNAME { get; set; }
        public string ISINVOICE { get; set; }
        public string NARRATION { get; set; }
        public string BASICDUEDATEOFPYMT { get; set; }
        /// <summary>
        /// Flattened: one INVOICEORDERLIST.LIST element per order, each with its own date and
        /// number.
        /// </summary>
        [XmlElement("INVOICEORDERLIST.LIST")]
        public List<INVOICEORDERLIST> lstINVOICEORDERLIST_LIST { get; set; }
        /// <summary>
        /// A single element, not a list, so this shape holds at most one EWAYBILLDETAILS.LIST per
        /// voucher.
        /// </summary>
        [XmlElement("EWAYBILLDETAILS.LIST")]
        public EWAYBILLDETAILSLIST EWAYBILLDETAILSLIST { get; set; }
        public string IRN { get; set; }
        public string IRNACKDATE { get; set; }
        public string IRNACKNO { get; set; }
        public string GSTNATUREOFRETURN { get; set; }
        public string COUNTRYOFRESIDENCE { get; set; }
        public string STATENAME { get; set; }
        public string GSTREGISTRATIONTYPE { get; set; }
        public string PARTYGSTIN { get; set; }
        public string PLACEOFSUPPLY { get; set; }
        /// <summary>
        /// One ADDRESS.LIST element, with one ADDRESS child per line of the party address.
        /// </summary>
        [XmlElement("ADDRESS.LIST")]
        public ADDRESS_LIST ADDRESS_LIST { get; set; }
        public string BASICBUYERNAME { get; set; }
        public string CONSIGNEESTATENAME { get; set; }
        public string CONSIGNEECOUNTRYNAME { get; set; }
        public string CONSIGNEEGSTIN { get; set; }
        /// <summary>
        /// The same one-wrapper, many-lines layout as ADDRESS.LIST, used for the buyer's address.
        /// </summary>
        [XmlElement("BASICBUYERADDRESS.LIST")]
        public BASICBUYERADDRESS_LIST BASICBUYERADDRESS_LIST { get; set; }
        public string BASICFINALDESTINATION { get; set; }
        public string BASICSHIPVESSELNO { get; set; }
        /// <summary>
        /// Flattened: each inventory line is its own ALLINVENTORYENTRIES.LIST element.
        /// </summary>
        [XmlElement("ALLINVENTORYENTRIES.LIST")]
        public List<ALLINVENTORYENTRIES> lstALLINVENTORYENTRIES_LIST { get; set; }
        /// <summary>
        /// INVENTORYENTRIESOUT.LIST elements reuse the ALLINVENTORYENTRIES shape, so both lists
        /// hold the same members under different element names.
        /// </summary>
        [XmlElement("INVENTORYENTRIESOUT.LIST")]
        public List<ALLINVENTORYENTRIES> lstINVENTORYENTRIESOUT_LIST { get; set; }
        /// <summary>
        /// There are two ledger-entry shapes. LEDGERENTRIES.LIST items also carry ROUNDTYPE,
        /// METHODTYPE and a tax-rate wrapper, while ALLLEDGERENTRIES.LIST items can carry bank
        /// allocations.
        /// </summary>
        [XmlElement("LEDGERENTRIES.LIST")]
        public List<LEDGERENTRIES> lstLEDGERENTRIES_LIST { get; set; }
        [XmlElement("ALLLEDGERENTRIES.LIST")]
        public List<ALLLEDGERENTRIES> lstALLLEDGERENTRIES_LIST { get; set; }
    }

    public class INVOICEORDERLIST
    {
        public string BASICORDERDATE { get; set; }
        public string BASICPURCHASEORDERNO { get; set; }
    }

    public class EWAYBILLDETAILSLIST
    {
        public string BILLNUMBER { get; set; }
    }

    public class ADDRESS_LIST
    {
        [XmlElement("ADDRESS")]
        public List<string> lstADDRESS { get; set; }
    }

    public class BASICBUYERADDRESS_LIST
    {
        [XmlElement("BASICBUYERADDRESS")]
        public List<string> lstBASICBUYERADDRESS { get; set; }
    }

    public class LEDGERENTRIES
    {
        /// <summary>
        /// Starts the bill list empty rather than null, so callers can Add allocations at once. An
        /// empty list writes no BILLALLOCATIONS.LIST element.
        /// </summary>
        public LEDGERENTRIES()
        {
            lstBILLALLOCATIONS_LIST = new List<BILLALLOCATIONS>();
        }

        public string LEDGERNAME { get; set; }
        public string ISDEEMEDPOSITIVE { get; set; }
        public string ISLASTDEEMEDPOSITIVE { get; set; }
        public string ROUNDTYPE { get; set; }
        public string METHODTYPE { get; set; }
        public string AMOUNT { get; set; }
        /// <summary>
        /// A single wrapper holding one BASICRATEOFINVOICETAX value as text.
        /// </summary>
        [XmlElement("BASICRATEOFINVOICETAX.LIST")]
        public BASICRATEOFINVOICETAX_LIST BASICRATEOFINVOICETAX_LIST { get; set; }
        [XmlElement("BILLALLOCATIONS.LIST")]
        public List<BILLALLOCATIONS> lstBILLALLOCATIONS_LIST { get; set; }
    }

    public class BASICRATEOFINVOICETAX_LIST
    {
        public string BASICRATEOFINVOICETAX { get; set; }
    }

    /// <summary>
    /// Has no constructor, so lstBILLALLOCATIONS_LIST stays null until set and must be created
    /// before adding to it.
    /// </summary>
    public class ALLLEDGERENTRIES
    {
        public string LEDGERNAME { get; set; }
        public string ISDEEMEDPOSITIVE { get; set; }
        public string ISLASTDEEMEDPOSITIVE { get; set; }
        public string AMOUNT { get; set; }
        [XmlElement("BILLALLOCATIONS.LIST")]
        public List<BILLALLOCATIONS> lstBILLALLOCATIONS_LIST { get; set; }
        /// <summary>
        /// At most one BANKALLOCATIONS.LIST element per entry, since the property is a single
        /// object.
        /// </summary>
        [XmlElement("BANKALLOCATIONS.LIST")]
        public BANKALLOCATIONS_LIST BANKALLOCATIONS_LIST { get; set; }
    }

    /// <summary>
    /// One bill reference within a ledger entry: name, bill type and amount, all as text.
    /// </summary>
    public class BILLALLOCATIONS
    {
        public string NAME { get; set; }
        public string BILLTYPE { get; set; }
        public string AMOUNT { get; set; }
    }

    public class BANKALLOCATIONS_LIST
    {
        public string INSTRUMENTDATE { get; set; }
        public string TRANSACTIONTYPE { get; set; }
        public string BANKNAME { get; set; }
        public string PAYMENTFAVOURING { get; set; }
        public string INSTRUMENTNUMBER { get; set; }
        public string PAYMENTMODE { get; set; }
        public string BANKPARTYNAME { get; set; }
        public string CHEQUEPRINTED { get; set; }
        public string AMOUNT { get; set; }
    }

    /// <summary>
    /// One inventory line. RATE, AMOUNT and the quantities stay text, so their content passes
    /// through unchanged.
    /// </summary>
    public class ALLINVENTORYENTRIES
    {
        /// <summary>
        /// Despite the lst prefix, this is one BASICUSERDESCRIPTION.LIST element. Its list holds
        /// one BASICUSERDESCRIPTION per line.
        /// </summary>
        [XmlElement("BASICUSERDESCRIPTION.LIST")]
        public BASICUSERDESCRIPTION_LIST lstBASICUSERDESCRIPTION_LIST { get; set; }
        public string STOCKITEMNAME { get; set; }
        public string ISDEEMEDPOSITIVE { get; set; }
        public string ISLASTDEEMEDPOSITIVE { get; set; }
        public string RATE { get; set; }
        public string DISCOUNT { get; set; }
        public string AMOUNT { get; set; }
        public string ACTUALQTY { get; set; }
        public string BILLEDQTY { get; set; }
        public string RATEOFVAT { get; set; }
        /// <summary>
        /// Flattened: one BATCHALLOCATIONS.LIST element per allocation.
        /// </summary>
        [XmlElement("BATCHALLOCATIONS.LIST")]
        public List<BATCHALLOCATIONS> lstBATCHALLOCATIONS_LIST { get; set; }
        /// <summary>
        /// Flattened: one ACCOUNTINGALLOCATIONS.LIST element per ledger and amount pair.
        /// </summary>
        [XmlElement("ACCOUNTINGALLOCATIONS.LIST")]
        public List<ACCOUNTINGALLOCATIONS> lstACCOUNTINGALLOCATIONS_LIST { get; set; }
        [XmlElement("VCHSHADENAME.LIST")]
        public VCHSHADENAME_LIST VCHSHADENAME_LIST { get; set; }
        [XmlElement("VCHPRODUCTNAME.LIST")]
        public VCHPRODUCTNAME_LIST VCHPRODUCTNAME_LIST { get; set; }
        /// <summary>
        /// Element names are written exactly as spelled in these attributes, so they must match the
        /// receiving side character for character.
        /// </summary>
        [XmlElement("DISOUNTINRSVOL.LIST")]
        public DISOUNTINRSVOL_LIST DISOUNTINRSVOL_LIST { get; set; }
        [XmlElement("DISOUNTINRS.LIST")]
        public DISOUNTINRS_LIST DISOUNTINRS_LIST { get; set; }
        [XmlElement("DISOUNTINRSINCL.LIST")]
        public DISOUNTINRSINCL_LIST DISOUNTINRSINCL_LIST { get; set; }

        // Tally user-defined fields. XmlSerializer writes the ':' as "_x003A_", which
        // TallyClient.ReplaceTallyResposne turns back into ':' before the request is sent, giving
        // <UDF:ITCZOHODISRS1.LIST><UDF:ITCZOHODISRS1>value</UDF:ITCZOHODISRS1></UDF:ITCZOHODISRS1.LIST>.
        [XmlArray("UDF:ITCZOHODISRS1.LIST"), XmlArrayItem("UDF:ITCZOHODISRS1")]
        public List<UDF_ITCZOHODISRS1> UDF_ITCZOHODISRS1_LIST { get; set; }
        /// <summary>
        /// Same layout as the UDF list above. With XmlArray, a null list writes nothing, while an
        /// empty list still writes an empty wrapper element.
        /// </summary>
        [XmlArray("UDF:ITCZOHODISRS2.LIST"), XmlArrayItem("UDF:ITCZOHODISRS2")]
        public List<UDF_ITCZOHODISRS2> UDF_ITCZOHODISRS2_LIST { get; set; }
        [XmlArray("UDF:ITCZOHODISRS3.LIST"), XmlArrayItem("UDF:ITCZOHODISRS3")]
        public List<UDF_ITCZOHODISRS3> UDF_ITCZOHODISRS3_LIST { get; set; }
        [XmlArray("UDF:ITCZOHODISPER2.LIST"), XmlArrayItem("UDF:ITCZOHODISPER2")]
        public List<UDF_ITCZOHODISPER2> UDF_ITCZOHODISPER2_LIST { get; set; }
        [XmlArray("UDF:ITCZOHODISPER3.LIST"), XmlArrayItem("UDF:ITCZOHODISPER3")]
        public List<UDF_ITCZOHODISPER3> UDF_ITCZOHODISPER3_LIST { get; set; }
    }

    public class BASICUSERDESCRIPTION_LIST
    {
        [XmlElement("BASICUSERDESCRIPTION")]
        public List<string> BASICUSERDESCRIPTION { get; set; }
    }

    /// <summary>
    /// Shared by inventory lines and STOCKITEM. Every member is text, and members left null are
    /// omitted, so each use writes only what it sets.
    /// </summary>
    public class BATCHALLOCATIONS
    {
        public string GODOWNNAME { get; set; }
        public string BATCHNAME { get; set; }
        public string MFDON { get; set; }
        public string EXPIRYPERIOD { get; set; }
        public string INCLVATRATE { get; set; }
        public string AMOUNT { get; set; }
        public string ACTUALQTY { get; set; }
        public string BILLEDQTY { get; set; }
        public string OPENINGBALANCE { get; set; }
        public string OPENINGRATE { get; set; }
        public string OPENINGVALUE { get; set; }
    }

    /// <summary>
    /// Ledger name and amount text for one accounting allocation.
    /// </summary>
    public class ACCOUNTINGALLOCATIONS
    {
        public string LEDGERNAME { get; set; }
        public string AMOUNT { get; set; }
    }

    /// <summary>
    /// Each of these wrappers holds one text value inside its dotted .LIST element, for example
    /// &lt;VCHSHADENAME.LIST&gt;&lt;VCHSHADENAME&gt;x&lt;/VCHSHADENAME&gt;&lt;/VCHSHADENAME.LIST&gt;.
    /// </summary>
    public class VCHSHADENAME_LIST
    {
        public string VCHSHADENAME { get; set; }
    }

    public class VCHPRODUCTNAME_LIST
    {
        public string VCHPRODUCTNAME { get; set; }
    }

    public class DISOUNTINRSVOL_LIST
    {
        public string DISOUNTINRSVOL { get; set; }
    }

    public class DISOUNTINRS_LIST
    {
        public string DISOUNTINRS { get; set; }
    }

    public class DISOUNTINRSINCL_LIST
    {
        public string DISOUNTINRSINCL { get; set; }
    }

    public class UDF_ITCZOHODISRS1
    {
        /// <summary>
        /// [XmlText] writes Value directly as the element's text with no child tag, so each list
        /// item becomes just the UDF element around its value.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The same single-text shape as UDF_ITCZOHODISRS1, as its own type for the second UDF list.
    /// </summary>
    public class UDF_ITCZOHODISRS2
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The same single-text shape, used for the third UDF list.
    /// </summary>
    public class UDF_ITCZOHODISRS3
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The same single-text shape, used for the ITCZOHODISPER2 list.
    /// </summary>
    public class UDF_ITCZOHODISPER2
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The same single-text shape, used for the ITCZOHODISPER3 list.
    /// </summary>
    public class UDF_ITCZOHODISPER3
    {
        [XmlText]
        public string Value { get; set; }
    }
}
