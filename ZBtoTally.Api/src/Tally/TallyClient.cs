/*
 * Sends XML envelopes to a Tally server over HTTP and returns its replies as strings or ENVELOPE
 * objects. An object request has its voucher narrations escaped and is then serialized. Outgoing
 * text gets the same substitutions as Tally's replies before it is POSTed as UTF-16 to an address
 * built from stored system settings. Failures are not thrown: they come back as a serialized
 * ENVELOPE whose RESPONSE holds LINEERROR, which GetTallyVoucher detects by searching the text.
 * GetTallyGUID searches the envelope that was sent, then can ask Tally for matching vouchers
 * through a TDL collection request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using BOL;
using BOL.Tally;

namespace ZBtoTally.Api.Tally
{
    public static class TallyClient
    {
        /// <summary>
        /// Reads host and port from the system configuration store on every call. An empty host
        /// falls back to CS.Localhost and an empty port to 9000. The two strings are joined with no
        /// separator, so the host value carries everything that comes before the port.
        /// </summary>
        private static string TallyUrl()
        {
            string ip = Config.SysConfigStore.GetSysValue(CS.SysIPAddress);
            string port = Config.SysConfigStore.GetSysValue(CS.SysPort);
            if (string.IsNullOrEmpty(ip)) ip = CS.Localhost;
            if (string.IsNullOrEmpty(port)) port = "9000";
            return ip + port;
        }

        /// <summary>
        /// Precondition: objXMLRequest and its BODY must not be null. The IMPORTDATA, REQUESTDATA
        /// and message-list chain below BODY is null-checked.
        /// </summary>
        public static string RequestTally(ENVELOPE objXMLRequest, bool IsWriteLog = false)
        {
            if (objXMLRequest.BODY.IMPORTDATA != null && objXMLRequest.BODY.IMPORTDATA.REQUESTDATA != null && objXMLRequest.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE != null)
            {
                foreach (var TALLYMESSAGE in objXMLRequest.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE)
                {
                    if (TALLYMESSAGE.VOUCHER != null && !Utility.Validation.zIsNullOrEmpty(TALLYMESSAGE.VOUCHER.NARRATION))
                    {
                        if (TALLYMESSAGE.VOUCHER.NARRATION.Contains("\n"))
                        {
                            // Changes the caller's voucher objects in place. \r\n is replaced
                            // before bare \n so that a pair becomes a single CR LF reference:
                            // "a\r\nb" becomes "a&#13;&#10;b", whereas the reverse order would
                            // give "a\r&#13;&#10;b".
                            TALLYMESSAGE.VOUCHER.NARRATION = TALLYMESSAGE.VOUCHER.NARRATION.Replace("\r\n", "&#13;&#10;");
                            TALLYMESSAGE.VOUCHER.NARRATION = TALLYMESSAGE.VOUCHER.NARRATION.Replace("\n", "&#13;&#10;");
                        }
                        if (TALLYMESSAGE.VOUCHER.NARRATION.Contains('\u0002'.ToString())) TALLYMESSAGE.VOUCHER.NARRATION = TALLYMESSAGE.VOUCHER.NARRATION.Replace('\u0002'.ToString(), "");
                    }
                }
            }

            string strXMLRequest = XU.zSerializeXML(objXMLRequest);
            // A serializer failure shows up as a string starting with "XMLError". It is logged but
            // still sent to Tally, so the caller gets Tally's reply to that text.
            if (strXMLRequest.StartsWith("XMLError")) Utility.FileWriteD.Error("RequestTally", true, true, "zSerializeXML", strXMLRequest, "", "");
            return RequestTally(strXMLRequest, IsWriteLog);
        }

        public static string RequestTally(string strXMLRequest, bool IsWriteLog = false)
        {
            try
            {
                // Outgoing XML goes through ReplaceTallyResposne as well, so its tV, rC and
                // tag-rename substitutions also change the request content.
                strXMLRequest = ReplaceTallyResposne(strXMLRequest);
                return RequestTallyUtf16(strXMLRequest, TallyUrl(), IsWriteLog);
            }
            catch (Exception ex)
            {
                // Any exception is logged and wrapped in an ENVELOPE whose RESPONSE.LINEERROR
                // holds the message, so the caller receives a string instead of the exception.
                Utility.FileWriteD.Error("RequestTally", "RequestTally", ex);
                var res = new RESPONSE { LINEERROR = ex.Message };
                return XU.zSerializeXML(new ENVELOPE { RESPONSE = res });
            }
        }

        public static string RequestTallyUtf16(string strXMLRequest, string baseUrlWithPort, bool IsWriteLog = false)
        {
            try
            {
                // Empty or whitespace input is rejected before any network use. The throw lands in
                // the general catch below and comes back as a LINEERROR envelope.
                if (string.IsNullOrWhiteSpace(strXMLRequest)) throw new ArgumentException("XML request is empty.");

                // ServicePointManager settings are static, so these apply to every later HTTP
                // request in the process, not just this one.
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var Request = (HttpWebRequest)WebRequest.Create(baseUrlWithPort);
                Request.Method = "POST";
                Request.ContentType = "text/xml; charset=utf-16";
                Request.Accept = "text/xml";
                Request.KeepAlive = false;
                // 10 * 60 * 1000 = 600,000 ms, so both the whole call and each stream read or
                // write can wait up to ten minutes.
                Request.Timeout = 10 * 60 * 1000;
                Request.ReadWriteTimeout = 10 * 60 * 1000;

                // Encoding.Unicode is UTF-16 little-endian, and GetBytes adds no byte-order mark.
                // ContentLength counts bytes, not characters: a 500-character request of BMP
                // characters is 1000 bytes.
                byte[] bytes = Encoding.Unicode.GetBytes(strXMLRequest);
                Request.ContentLength = bytes.Length;
                using (var stream = Request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);

                string strOutput;
                // The reply is also decoded as UTF-16 and cleaned by ReplaceTallyResposne. A null
                // response stream reads as empty text through Stream.Null.
                using (var Response = (HttpWebResponse)Request.GetResponse())
                using (var stream = Response.GetResponseStream())
                using (var reader = new StreamReader(stream ?? Stream.Null, Encoding.Unicode))
                    strOutput = ReplaceTallyResposne(reader.ReadToEnd());

                // When logging is requested, it records the request after substitution together
                // with the cleaned response.
                if (IsWriteLog)
                    Utility.FileWriteD.Log("RequestTally", true, true, "RequestTally", "objXMLRequest:" + Environment.NewLine + strXMLRequest + Environment.NewLine + Environment.NewLine + "Response: " + Environment.NewLine + strOutput);
                return strOutput;
            }
            catch (WebException webex)
            {
                // HTTP error statuses arrive here with the server's reply attached. Its body is
                // read as UTF-16 into ERRORS, next to the exception message in LINEERROR. Failures
                // while reading that body are ignored so the error envelope is still built.
                string strData = "";
                try
                {
                    if (webex.Response != null)
                        using (var response = (HttpWebResponse)webex.Response)
                        using (var stream = response.GetResponseStream())
                        using (var reader = new StreamReader(stream ?? Stream.Null, Encoding.Unicode))
                            strData = reader.ReadToEnd();
                }
                catch { }
                Utility.FileWriteD.Error("RequestTally", "RequestTally", webex);
                var res = new RESPONSE { LINEERROR = webex.Message, ERRORS = strData };
                return XU.zSerializeXML(new ENVELOPE { RESPONSE = res });
            }
            catch (Exception ex)
            {
                Utility.FileWriteD.Error("RequestTally", "RequestTally", ex);
                var res = new RESPONSE { LINEERROR = ex.Message };
                return XU.zSerializeXML(new ENVELOPE { RESPONSE = res });
            }
        }

        /// <summary>
        /// Collects literal substitutions based on what the text contains, then applies them one
        /// after another over the whole string, including tag names. Each Replace works on the
        /// previous result, so entries interact. For example, "DefaultVoucherClass" ends up as
        /// "Default Voucher Class" whether its own entry runs first or the tV and rC entries do. A
        /// null input throws on the first Contains and is returned as null. An exception partway
        /// through the loop returns the partly replaced text.
        /// </summary>
        public static string ReplaceTallyResposne(string Response)
        {
            try
            {
                var ListReplaceString = new Dictionary<string, string>();
                // Deletes an empty quoted pair in each spacing variant. Which key matches first
                // decides the spacing left behind: "a &quot;&quot; b" becomes "ab" if the key with
                // spaces on both sides runs first, but "a  b" if the bare key does.
                if (Response.Contains("&quot;&quot;"))
                {
                    ListReplaceString[" &quot;&quot; "] = "";
                    ListReplaceString["&quot;&quot; "] = "";
                    ListReplaceString[" &quot;&quot;"] = "";
                    ListReplaceString["&quot;&quot;"] = "";
                }
                // Turns a doubly escaped character reference back into a single &#4; reference.
                if (Response.Contains("&amp;#4;")) ListReplaceString["&amp;#4;"] = "&#4;";
                if (Response.Contains("tV")) ListReplaceString["tV"] = "t V";
                if (Response.Contains("rC")) ListReplaceString["rC"] = "r C";

                string strToBeReplaced = '\u0005'.ToString();
                string strToBeReplaced1 = '\u0001'.ToString();
                if (Response.Contains(strToBeReplaced)) ListReplaceString[strToBeReplaced] = "";
                if (Response.Contains(strToBeReplaced1)) ListReplaceString[strToBeReplaced1] = "";

                if (Response.Contains("DefaultVoucherClass")) ListReplaceString["DefaultVoucherClass"] = "Default Voucher Class";
                // Decodes the XmlConvert-style name escape for a colon, so "a_x003A_b" becomes
                // "a:b".
                if (Response.Contains("_x003A_")) ListReplaceString["_x003A_"] = ":";
                // Removes a line break directly before a closing tag, so "<A>x\n</A>" becomes
                // "<A>x</A>".
                if (Response.Contains("\n</") || Response.Contains("\r\n</"))
                {
                    ListReplaceString["\r\n</"] = "</";
                    ListReplaceString["\n</"] = "</";
                }

                // Renames plain inventory entry lists to the ALLINVENTORYENTRIES form. Tags that
                // already have that form don't match, because each key starts with "<" or "</"
                // right before INVENTORY. The closing tag is renamed only when an opening tag is
                // present.
                if (Response.Contains("<INVENTORYENTRIES.LIST>"))
                {
                    ListReplaceString["<INVENTORYENTRIES.LIST>"] = "<ALLINVENTORYENTRIES.LIST>";
                    ListReplaceString["</INVENTORYENTRIES.LIST>"] = "</ALLINVENTORYENTRIES.LIST>";
                }

                foreach (var item in ListReplaceString) Response = Response.Replace(item.Key, item.Value);
            }
            catch { }
            return Response;
        }

        /// <summary>
        /// Asks Tally to export a report, Voucher Register by default, for one voucher type.
        /// Optional dates are sent as dd-MM-yyyy, and null dates stay null. The reply is classified
        /// by its text. A LINEERROR tag, matched case-insensitively, is read as an error from
        /// either a full envelope or a bare RESPONSE. Text with no angle brackets is taken as the
        /// error message itself. Anything else is deserialized as an ENVELOPE, and a failure there
        /// becomes a LINEERROR.
        /// </summary>
        public static ENVELOPE GetTallyVoucher(string VoucherType, DateTime? FromDate, DateTime? ToDate, string REPORTNAME = "Voucher Register")
        {
            var objReq = new ENVELOPE
            {
                HEADER = new HEADER { TALLYREQUEST = "Export Data" },
                BODY = new BODY
                {
                    EXPORTDATA = new EXPORTDATA
                    {
                        REQUESTDESC = new REQUESTDESC
                        {
                            REPORTNAME = REPORTNAME,
                            STATICVARIABLES = new STATICVARIABLES
                            {
                                SVFROMDATE = FromDate.HasValue ? FromDate.Value.ToString("dd-MM-yyyy") : null,
                                SVTODATE = ToDate.HasValue ? ToDate.Value.ToString("dd-MM-yyyy") : null,
                                VOUCHERTYPENAME = VoucherType
                            }
                        }
                    }
                }
            };

            var objRes = new ENVELOPE();
            string strRes = RequestTally(objReq);
            if (strRes.ToUpper().Contains("<LINEERROR>"))
            {
                if (strRes.ToUpper().Contains("<ENVELOPE")) objRes.RESPONSE = XU.zDeserializeXML<ENVELOPE>(strRes).RESPONSE;
                else objRes.RESPONSE = XU.zDeserializeXML<RESPONSE>(strRes);
            }
            else if (!strRes.Contains("<") && !strRes.Contains(">")) objRes.RESPONSE = new RESPONSE { LINEERROR = strRes };
            else
            {
                try { objRes = XU.zDeserializeXML<ENVELOPE>(strRes); }
                catch (Exception ex) { objRes.RESPONSE = new RESPONSE { LINEERROR = ex.Message }; }
            }
            return objRes;
        }

        /// <summary>
        /// Finds a voucher's GUID, first in the envelope built for import, then, if that fails and
        /// IsDoubleCheck is set, by querying Tally. Names are compared with spaces removed and in
        /// lower case, so "ABC Traders" matches "abctraders". Payments match on party name plus
        /// REFERENCE, then on party name plus VOUCHERNUMBER; other types match on VOUCHERNUMBER
        /// alone. No match, a null link in the chain, or any query failure returns an empty string.
        /// </summary>
        public static string GetTallyGUID(ENVELOPE objENVELOPE, string ContactName, string VoucherNumber, eVoucherType VoucherType, bool IsDoubleCheck = true)
        {
            ContactName = ContactName ?? "";
            try
            {
                if (VoucherType == eVoucherType.Payment)
                {
                    // Indexing [0] on an empty result throws, and that throw is how "no match"
                    // moves on to the next attempt. A null PARTYLEDGERNAME also throws here.
                    try { return objENVELOPE.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE.Where(o => o.VOUCHER != null && o.VOUCHER.PARTYLEDGERNAME.Replace(" ", "").ToLower() == ContactName.Replace(" ", "").ToLower() && o.VOUCHER.REFERENCE == VoucherNumber).ToList()[0].VOUCHER.GUID; }
                    catch { return objENVELOPE.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE.Where(o => o.VOUCHER != null && o.VOUCHER.PARTYLEDGERNAME.Replace(" ", "").ToLower() == ContactName.Replace(" ", "").ToLower() && o.VOUCHER.VOUCHERNUMBER == VoucherNumber).ToList()[0].VOUCHER.GUID; }
                }
                else
                {
                    return objENVELOPE.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE.Where(o => o.VOUCHER != null && o.VOUCHER.VOUCHERNUMBER == VoucherNumber).ToList()[0].VOUCHER.GUID;
                }
            }
            catch
            {
                // Queries Tally. For payments, the first query filters on Reference, and each
                // returned voucher must also have a ledger entry whose name matches the contact.
                if (IsDoubleCheck)
                {
                    try
                    {
                        ENVELOPE objENVELOPE1 = GetTallyGUID(VoucherNumber, VoucherType, VoucherType == eVoucherType.Payment);
                        if (VoucherType == eVoucherType.Payment)
                        {
                            if (objENVELOPE1.BODY.DATA.COLLECTION.lstVOUCHER.Count > 0)
                            {
                                var objMatch = objENVELOPE1.BODY.DATA.COLLECTION.lstVOUCHER.Where(o =>
                                {
                                    if (o != null) return o.lstLEDGERENTRIES_LIST.Where(l => l.LEDGERNAME.Replace(" ", "").ToLower() == ContactName.Replace(" ", "").ToLower()).ToList().Count > 0 && o.REFERENCE == VoucherNumber;
                                    return false;
                                }).FirstOrDefault();
                                if (objMatch != null) return objMatch.GUID;
                            }
                            // If the reference search finds no match or returns nothing, a second
                            // query by voucher number runs. An empty result here throws and ends
                            // in the empty-string return.
                            objENVELOPE1 = GetTallyGUID(VoucherNumber, VoucherType, false);
                            return objENVELOPE1.BODY.DATA.COLLECTION.lstVOUCHER.Where(o =>
                            {
                                if (o != null) return o.lstLEDGERENTRIES_LIST.Where(l => l.LEDGERNAME.Replace(" ", "").ToLower() == ContactName.Replace(" ", "").ToLower()).ToList().Count > 0 && o.VOUCHERNUMBER == VoucherNumber;
                                return false;
                            }).ToList()[0].GUID;
                        }
                        // Non-payment types take the first returned voucher whose number equals
                        // VoucherNumber.
                        return objENVELOPE1.BODY.DATA.COLLECTION.lstVOUCHER.Where(o => o != null && o.VOUCHERNUMBER == VoucherNumber).ToList()[0].GUID;
                    }
                    catch { }
                }
            }
            return "";
        }

        /// <summary>
        /// Builds a TDL collection request for vouchers of the given type whose Reference, or
        /// VoucherNumber by default, equals VoucherNumber. The type name comes from the enum's
        /// description. The key and type name travel as static variables that the filter formula
        /// reads through ##TALREVIA_KEY and ##TALREVIA_VOUCHERTYPENAME. Ledger and inventory
        /// entries are fetched so that callers can check ledger names.
        /// </summary>
        private static ENVELOPE GetTallyGUID(string VoucherNumber, eVoucherType VoucherType, bool IsSearchFromReference = false)
        {
            var objReq = new ENVELOPE
            {
                HEADER = new HEADER { VERSION = "1", TYPE = "COLLECTION", ID = "TALREVIAAllVouchers_FilterForVchNoAndVchType" },
                BODY = new BODY
                {
                    DESC = new DESC
                    {
                        STATICVARIABLES = new STATICVARIABLES { TALREVIA_KEY = VoucherNumber, TALREVIA_VOUCHERTYPENAME = BU.GetDescription(VoucherType), SVEXPORTFORMAT = "$$SysName:XML" },
                        TDL = new TDL
                        {
                            TDLMESSAGE = new TDLMESSAGE
                            {
                                COLLECTION = new COLLECTION
                                {
                                    FETCH = new List<string> { "ALLLEDGERENTRIES.*", "ALLINVENTORYENTRIES.*" },
                                    TYPE = "Voucher",
                                    FILTER = "TALREVIA_FilterForVchNoAndVchType",
                                    ISINITIALIZE = "Yes",
                                    NAME = "TALREVIAAllVouchers_FilterForVchNoAndVchType"
                                },
                                VARIABLE = new List<VARIABLE> { new VARIABLE { NAME = "TALREVIA_KEY", TYPE = "String" }, new VARIABLE { NAME = "TALREVIA_VOUCHERTYPENAME", TYPE = "String" } },
                                SYSTEM = new SYSTEM
                                {
                                    NAME = "TALREVIA_FilterForVchNoAndVchType",
                                    TYPE = "FORMULAE",
                                    Text = IsSearchFromReference ? "$Reference = $$String:##TALREVIA_KEY and $VoucherTypeName = $$String:##TALREVIA_VOUCHERTYPENAME" : "$VoucherNumber = $$String:##TALREVIA_KEY and $VoucherTypeName = $$String:##TALREVIA_VOUCHERTYPENAME"
                                }
                            }
                        }
                    }
                }
            };
            // The reply string is deserialized with no error check here. Any exception passes to
            // the caller's catch, which turns it into an empty GUID.
            return XU.zDeserializeXML<ENVELOPE>(RequestTally(objReq));
        }
    }
}
