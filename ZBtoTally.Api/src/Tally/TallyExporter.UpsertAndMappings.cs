/*
 * Converts values from the online service into the forms the desktop package's XML interface
 * accepts, and exchanges request envelopes with that package. Mapping helpers translate GST
 * treatments, account groups in both directions, unit codes and dates, and read a tax rate out of
 * an account name; GetLEDGERENTRIES builds one ledger line from these pieces. Every request goes
 * through TallyClient.RequestTally: GetTallyData builds an EXPORT request for a filtered
 * collection and returns the parsed envelope, while UpsertTally sends a prepared envelope and
 * turns the reply into a RESPONSE. The class keeps no state of its own, and its switches are read
 * from settings on each access.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BOL;
using BOL.Tally;
using Utility;

namespace ZBtoTally.Api.Tally
{
    /// <summary>
    /// Exporting Data to Tally
    /// </summary>
    public static partial class TallyExporter
    {
        /// <summary>
        /// Maps a GST treatment code to the registration type name the desktop package uses, so
        /// "business_none" and "consumer" both give "Unregistered/Consumer".
        /// </summary>
        public static string GetGSTTreatmentZBtoTally(string GstTreatment)
        {
            // A null or empty treatment gives an empty string rather than throwing.
            if (Validation.zIsNullOrEmpty(GstTreatment))
                return "";
            // Lowercasing first makes the match case-insensitive, so "Business_GST" still maps to
            // "Regular".
            switch (GstTreatment.ToLower())
            {
                case "business_gst":
                    return "Regular";
                case "business_none":
                    return "Unregistered/Consumer";
                case "business_registered_composition":
                    return "Composition";
                case "consumer":
                    return "Unregistered/Consumer";
                case "overseas":
                    return "Overseas";
                case "business_sez":
                    return "SEZ";
                case "deemed_export":
                    return "Deemed Export";
                case "vat_registered":
                    return "Regular";
                case "vat_not_registered":
                    return "Unregistered";
                // Any code not listed gives an empty string, the same result as empty input, so
                // callers can't tell the two apart.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Get the entry of TALLYMESSAGE[LEDGERENTRIES]
        /// </summary>
        /// <param name="LEDGERNAME">The Name of Ledger To be used</param>
        /// <param name="IsInv_DN">Sales OR Invoice , Purchase OR Debit Note ?</param>
        /// <param name="AMOUNT"></param>
        /// <param name="ROUNDTYPE"></param>
        /// <param name="METHODTYPE"></param>
        /// <returns>TALLYMESSAGE[LEDGERENTRIES]</returns>
        public static LEDGERENTRIES GetLEDGERENTRIES(string LEDGERNAME, bool IsInv_DN, double AMOUNT
            , string ROUNDTYPE, string METHODTYPE, bool IsOverseas = false, string CurrencySymbol = ""
            , double ExchangeRate = 1.0)
        {
            // IsInv_DN sets both deemed-positive flags to the same "Yes" or "No" and is also
            // passed to GetAmountinOverseasFormat, so the sign side and the amount text are
            // decided together by one flag.
            return new LEDGERENTRIES()
            {
                LEDGERNAME = LEDGERNAME,
                ISDEEMEDPOSITIVE = (IsInv_DN ? "Yes" : "No"),
                ISLASTDEEMEDPOSITIVE = (IsInv_DN ? "Yes" : "No"),
                AMOUNT = GetAmountinOverseasFormat(IsInv_DN, AMOUNT, IsOverseas, CurrencySymbol, ExchangeRate),
                ROUNDTYPE = ROUNDTYPE,
                METHODTYPE = METHODTYPE
            };
        }

        /// <summary>
        /// To convert Date to formate Supported By Tally
        /// </summary>
        /// <param name="ZBDate">Date from ZB (XML format)</param>
        /// <returns>yyyymmdd, -> 20150101 => 1 Jan 2015</returns>
        public static string ConvertorGetDate_ZBToTally(string ZBDate, bool IsSetFirst, string DateFormate = null)
        {
            // Empty input gives an empty string, so an absent date never reaches the parse below.
            if (Validation.zIsNullOrEmpty(ZBDate))
                return "";

            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read; this method does not catch it.
            DateTime objDTNew = Convert.ToDateTime(ZBDate);
            // In develop mode the day is replaced by 1 or 2, chosen by IsSetFirst, while the year
            // and month are kept.
            if (BU.IsDevelopeMode.Value)
                objDTNew = new DateTime(objDTNew.Year, objDTNew.Month, (IsSetFirst ? 1 : 2));
            // With no format given, the result is eight digits of year, month and day with no
            // separators; any other .NET format string is used as given.
            return objDTNew.ToString(Validation.zIsNullOrEmpty(DateFormate) ? "yyyyMMdd" : DateFormate);
        }

        /// <summary>
        /// Sends a prepared envelope and reduces the reply to a RESPONSE. It never throws: a
        /// failure while sending or parsing is returned as text in LINEERROR.
        /// </summary>
        public static RESPONSE UpsertTally(ENVELOPE objXMLRequest, bool IsWriteLog = false)
        {
            RESPONSE objAccountResponce = new RESPONSE();
            string ResponceXML = "";
            try
            {
                // The raw reply text is kept so that both parse attempts below can read it.
                ResponceXML = TallyClient.RequestTally(objXMLRequest, IsWriteLog);
                try
                {
                    // First attempt: the reply has RESPONSE as its root element. SetMessage runs
                    // on whichever shape parses.
                    objAccountResponce = XU.zDeserializeXML<RESPONSE>(ResponceXML);
                    objAccountResponce.SetMessage();
                }
                catch
                {
                    // Fallback for a reply wrapped in an ENVELOPE root with RESPONSE inside; if
                    // this parse also fails, the outer catch records the error.
                    objAccountResponce = XU.zDeserializeXML<ENVELOPE>(ResponceXML).RESPONSE;
                    objAccountResponce.SetMessage();
                }
            }
            catch (Exception ex)
            {
                // The message is written onto the RESPONSE held at that point, which is the empty
                // one created at the start unless a parse had already succeeded.
                objAccountResponce.LINEERROR = ex.Message;
            }
            return objAccountResponce;
        }
        /// <summary>
        /// A fixed value of 4, returned on every read.
        /// </summary>
        private static Int32 ZBtoTallyVersion
        {
            get { return 4; }
        }
        /// <summary>
        /// A getter, not a stored field, so SysBool runs on every read and a change to the setting
        /// is seen by later calls.
        /// </summary>
        private static bool IsMigrateContactOpening
        {
            get { return SysBool(CS.SysMigrateContactOpening, false); }
        }
        /// <summary>
        /// Read on every access through SysBool, like the contact switch above.
        /// </summary>
        private static bool IsMigrateItemOpening
        {
            get { return SysBool(CS.SysMigrateItemOpening, false); }
        }
        /// <summary>
        /// Get Data from Tally
        /// </summary>
        /// <param name="CollectionType">'Group','Ledger','StockItem'</param>
        /// <param name="lstCollectionFetch">Collection Property Names separated by ,; N.E: '.Name'=Group Name; '.PARENT'=Group Parent</param>
        /// <param name="FormulaText">N.E: NOT $$Issubgroupof:$PARENT:$$String:"NetWorth"</param>
        /// <param name="objStaticVariables">Tally Environment Setup</param>
        /// <returns>Data from Tally</returns>
        public static ENVELOPE GetTallyData(string CollectionType, STATICVARIABLES objStaticVariables, List<string> lstCollectionFetch, string FormulaText, bool IsWriteLog = false)
        {
            // Builds an EXPORT request for a collection. The ID in the header, the collection
            // NAME, and the FILTER and SYSTEM names below must keep matching strings, because the
            // request refers to its own definitions by these names.
            ENVELOPE objXMLRequest = new ENVELOPE() { BODY = new BODY() };
            objXMLRequest.HEADER = new HEADER()
            {
                VERSION = "1"
                ,
                TALLYREQUEST = "EXPORT"
                ,
                TYPE = "COLLECTION"
                ,
                ID = "RTS_FilterTallyData"
            };

            // Declares one String VARIABLE per static variable that has a value, so the request
            // can refer to them by their XML element names.
            List<VARIABLE> lstPara = new List<VARIABLE>();

            // getDicParameters already leaves out null and empty values, so every entry returned
            // here has a value and gets a VARIABLE.
            foreach (var dicPara in getDicParameters(objStaticVariables))
                if (dicPara.Value != null)
                    lstPara.Add(new VARIABLE() { NAME = dicPara.Key.ToString(), TYPE = "String" });

            // Set after the variable list is built, so the export format becomes a declared
            // variable only if the caller had already given it a value. The caller's
            // STATICVARIABLES object is changed in place.
            objStaticVariables.SVEXPORTFORMAT = "$$SysName:XML";

            // The filter formula in FormulaText becomes the body of the RTS_FilterSingleTallyData
            // formula, which the collection uses as its FILTER. Only objects for which it holds
            // true are exported, with the properties listed in lstCollectionFetch.
            objXMLRequest.BODY = new BODY()
            {
                DESC = new DESC()
                {
                    STATICVARIABLES = objStaticVariables
                    ,
                    TDL = new TDL()
                    {
                        TDLMESSAGE = new TDLMESSAGE()
                        {
                            COLLECTION = new COLLECTION()
                            {
                                FETCH = lstCollectionFetch
                                ,
                                TYPE = CollectionType
                                ,
                                FILTER = "RTS_FilterSingleTallyData"
                                ,
                                ISINITIALIZE = "Yes"
                                ,
                                NAME = "RTS_FilterTallyData"
                            }
                            ,
                            VARIABLE = lstPara
                            ,
                            SYSTEM = new SYSTEM()
                            {
                                NAME = "RTS_FilterSingleTallyData"
                                ,
                                TYPE = "FORMULAE"
                                ,
                                Text = FormulaText
                            }
                        }
                    }
                }
            };

            // Logging is always off for this request. Unlike UpsertTally, send and parse errors
            // are not caught here and reach the caller.
            string ResponceXML = TallyClient.RequestTally(objXMLRequest, false);

            // The reply is parsed as a whole ENVELOPE, and callers read the collection data from
            // it.
            return XU.zDeserializeXML<ENVELOPE>(ResponceXML);
        }

        /// <summary>
        /// Uses reflection to map each filled public property of STATICVARIABLES to its XML element
        /// name and value text, for example a property with XmlElement("SVCURRENTCOMPANY") and a
        /// value gives that key and the value's ToString().
        /// </summary>
        private static Dictionary<object, object> getDicParameters(STATICVARIABLES objStaticVariables)
        {
            Dictionary<object, object> dicParameters = new Dictionary<object, object>();

            // Every public property is read, including ones with no XmlElement attribute; those
            // are skipped further down.
            foreach (var p in objStaticVariables.GetType().GetProperties())
            {
                var v = p.GetValue(objStaticVariables, new object[0]);

                // Values that are null or whose text is empty are left out entirely.
                if (v != null && !Validation.zIsNullOrEmpty(v.ToString()))
                {
                    // Only an attribute whose type is exactly XmlElementAttribute counts, and the
                    // first one found wins if a property has more than one.
                    Object[] att = p.GetCustomAttributes(true);
                    XmlElementAttribute fieldAttr = null;
                    foreach (object ObjAttr in att)
                        if (ObjAttr.GetType() == typeof(XmlElementAttribute))
                        {
                            fieldAttr = ObjAttr as XmlElementAttribute;
                            break;
                        }
                    // Dictionary.Add throws ArgumentException if two properties carry the same
                    // element name.
                    if (fieldAttr != null)
                        dicParameters.Add(fieldAttr.ElementName, v.ToString());
                }
            }
            return dicParameters;
        }

        /// <summary>
        /// Normalizes text for loose comparison by lowercasing it and dropping every space, tab,
        /// carriage return and line feed, so "Sales  Account\r\n" and "salesaccount" compare equal.
        /// </summary>
        private static string ReplaceStringForCompare(string input)
        {
            if (Validation.zIsNullOrEmpty(input))
                return "";
            input = input.ToLower();
            // Removal happens anywhere in the string, not only at the ends; the Trim that follows
            // only strips other whitespace characters at the ends.
            input = input.Replace(" ", "").Replace("\t", "").Replace("\r", "").Replace("\n", "");
            return input.Trim();
        }

        /// <summary>
        /// Turns a unit from the online service into a unit name, falling back to "Unit" when
        /// nothing usable is left.
        /// </summary>
        private static string CurrectUnitName(string ZBUnit)
        {
            // If zStringToLetter gives null or empty, the fixed name "Unit" is used, so callers
            // always get a non-empty name.
            var ZBUnitString = Validation.zStringToLetter(ZBUnit);
            if (Validation.zIsNullOrEmpty(ZBUnitString))
                ZBUnitString = "Unit";
            return ZBUnitString;
        }

        /// <summary>
        /// Returns 1 April of the financial year that contains today's date, using the local clock.
        /// </summary>
        private static DateTime getFinancialYearStartdate()
        {
            var ZBDate = DateTime.Today;
            var yrYear = ZBDate.Year;
            // A day in January to March belongs to the year that began the previous April: a day
            // in March of year Y gives 1 April of Y-1, while a day from April onward gives 1 April
            // of Y.
            return new DateTime(ZBDate.Month < 4 ? yrYear - 1 : yrYear, 4, 1);
        }

        /// <summary>
        /// Reads a tax rate out of an account name by substring tests. The first match sets both
        /// ref values; if none matches, or the name is empty, both are left unchanged.
        /// </summary>
        private static void GetTaxPercentage(string AccountName, ref double TaxPercentage, ref bool IsFoundPerc)
        {
            if (Validation.zIsNullOrEmpty(AccountName))
                return;
            // The order of tests decides the result, because a name can contain more than one
            // digit pattern: "GST 2.5%" stops here, "IGST 28%" fails the "3" test and gives 28,
            // and "CGST 14%" gives 14.
            if (AccountName.Contains("2.5"))
            {
                TaxPercentage = 2.5;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("3"))
            {
                TaxPercentage = 3;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("28"))
            {
                TaxPercentage = 28;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("18"))
            {
                TaxPercentage = 18;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("14"))
            {
                TaxPercentage = 14;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("12"))
            {
                TaxPercentage = 12;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("9"))
            {
                TaxPercentage = 9;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("6"))
            {
                TaxPercentage = 6;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("5"))
            {
                TaxPercentage = 5;
                IsFoundPerc = true;
            }
            else if (AccountName.Contains("0"))
            {
                TaxPercentage = 0;
                IsFoundPerc = true;
            }
        }

        /// <summary>
        /// Translates an account group in either direction: with IsGetZBType the desktop package's
        /// group name becomes an account type of the online service, otherwise the reverse. The
        /// first branch that matches wins, and text matching no branch is returned as given, with
        /// its original casing.
        /// </summary>
        public static string GetAccountType(string AccType, string Parent, string AccountName, bool IsGetZBType = false)
        {
            // A null or empty type gives the string "0", not an empty string.
            if (Validation.zIsNullOrEmpty(AccType)) return "0";
            //Tally Account Type
            string AccontType = AccType;
            // The original text is kept in AccontType as the fallback result, and only a lowercase
            // copy with spaces removed is used for matching.
            AccType = AccType.ToLower().Replace(" ", "");
            if (IsGetZBType)
            {
                // Each test also checks the other way round, so a short input such as "capital"
                // matches because it appears inside "capitalaccounts", while longer text matches
                // by containing the key.
                if (AccType.Contains("capitalaccount") || "capitalaccounts".Contains(AccType))
                    AccontType = "Equity";
                else if (AccType.Contains("currentasset") || "currentassets".Contains(AccType))
                {
                    // Current assets are split by the parent group or the account name: a parent
                    // containing "bank", or a name starting with "bank" or containing "bank ",
                    // gives Bank, and the same rules for "cash" give Cash. AccountName is
                    // lowercased without a null check.
                    if ((!Validation.zIsNullOrEmpty(Parent) && Parent.ToLower().Contains("bank")) || AccountName.ToLower().Contains("bank ") || AccountName.ToLower().StartsWith("bank"))
                        AccontType = "Bank";
                    else if ((!Validation.zIsNullOrEmpty(Parent) && Parent.ToLower().Contains("cash")) || AccountName.ToLower().Contains("cash ") || AccountName.ToLower().StartsWith("cash"))
                        AccontType = "Cash";
                    else
                        AccontType = "Other Current Asset";
                }
                else if (AccType.Contains("currentliability") || "currentliabilities".Contains(AccType))
                    AccontType = "Other Current Liability";
                else if (!AccType.Contains("indirect") && (AccType.Contains("directexpense") || "directexpenses".Contains(AccType)))
                    AccontType = "Expense";
                else if (AccType.Contains("indirectexpense") || "indirectexpenses".Contains(AccType))
                    AccontType = "Other Expense";
                else if (AccType.Contains("fixedasset") || "fixedassets".Contains(AccType))
                    AccontType = "Fixed Asset";
                else if (AccType.Contains("indirectincome") || "indirectincomes".Contains(AccType))
                    AccontType = "Other Income";
                else if (AccType.Contains("investment") || "investments".Contains(AccType))
                    AccontType = "Fixed Asset";
                else if (AccType.Contains("loans(liability)") || "loans(liabilities)".Contains(AccType) || "loansliability".Contains(AccType))
                    AccontType = "Long Term Liability";
                else if (AccType.Contains("purchaseaccount") || "purchaseaccounts".Contains(AccType))
                    AccontType = "Cost of Goods Sold";
                else if (AccType.Contains("salesaccount") || "salesaccounts".Contains(AccType))
                    AccontType = "Income";
                else if (AccType.Contains("suspensea/c") || "suspenseaccount".Contains(AccType))
                    AccontType = "Other Current Asset";
            }
            else
            {
                // In the reverse direction underscores are removed too, so "other_current_asset"
                // is matched as "othercurrentasset".
                AccType = AccType.Replace("_", "");
                if (AccType.Contains("equity"))
                    AccontType = "Capital Account";
                else if (AccType.Contains("bank"))
                    AccontType = "Bank Accounts";
                else if (AccType.Contains("cash") || AccType.Contains("paymentclearing"))
                    AccontType = "Cash-in-hand";
                else if (AccType.Contains("othercurrentasset"))
                    AccontType = "Current Assets";
                else if (AccType.Contains("othercurrentliability") || AccType.Contains("otherliability"))
                    AccontType = "Current Liabilities";
                else if (AccType.Contains("otherexpense"))
                    AccontType = "Indirect Expenses";
                else if (AccType.Contains("expense"))
                    AccontType = "Direct Expenses";
                else if (AccType.Contains("fixedasset"))
                    AccontType = "Fixed Assets";
                else if (AccType.Contains("otherincome"))
                    AccontType = "Indirect Incomes";
                else if (AccType.Contains("fixedasset"))
                    AccontType = "Investments";
                else if (AccType.Contains("longtermliability"))
                    AccontType = "Loans (Liability)";
                else if (AccType.Contains("costofgoodssold") || AccType.Contains("stock"))
                    AccontType = "Purchase Accounts";
                else if (AccType.Contains("income"))
                    AccontType = "Sales Accounts";
                else if (AccType.Contains("othercurrentasset") || AccType.Contains("otherasset"))
                    AccontType = "Suspense A/c";
            }
            // Returns the mapped name, or the input as given when nothing matched.
            return AccontType;
        }

        /// <summary>
        /// Maps unit codes in two steps: a bare code gives "CODE-NAME", and that "CODE-NAME" form
        /// gives "CODE (Name)". Two calls therefore lead from a code to its display name, for
        /// example "KGS" to "KGS-KILOGRAMS" to "KGS (Kilograms)".
        /// </summary>
        private static string GetUnitUQC(string UQC)
        {
            // Matching is exact and case-sensitive, so "kgs" matches no case and is returned
            // unchanged.
            switch (UQC)
            {
                case "BAG"://BAGS - Bag
                    return "BAG-BAGS";
                case "BAG-BAGS":
                    return "BAG (Bag)";
                case "BKL"://BUCKLES - Buckles
                    return "BKL-BUCKLES";
                case "BKL-BUCKLES":
                    return "BKL (Buckles)";
                case "BOU"://BILLION OF UNITS - Billion Of Units
                    return "BOU-BILLION OF UNITS";
                case "BOU-BILLION OF UNITS":
                    return "BOU (Billion Of Units)";
                case "BOX"://BOX - Box
                    return "BOX-BOX";
                case "BOX-BOX":
                    return "BOX (Box)";
                case "BTL"://BOTTLES - Bottles
                    return "BTL-BOTTLES";
                case "BTL-BOTTLES":
                    return "BTL (Bottles)";
                case "BUN"://BUNCHES - Bunches
                    return "BUN-BUNCHES";
                case "BUN-BUNCHES":
                    return "BUN (Bunches)";
                case "CBM"://CUBICMETERS - Cubic Meter
                    return "CBM-CUBICMETERS";
                case "CBM-CUBICMETERS":
                    return "CBM (Cubic Meter)";
                case "CCM"://CUBICCENTIMETERS - Cubic Centimeter
                    return "CCM-CUBICCENTIMETERS";
                case "CCM-CUBICCENTIMETERS":
                    return "CCM (Cubic Centimeter)";
                case "CMS"://CENTIMETERS - Centimeter
                    return "CMS-CENTIMETERS";
                case "CMS-CENTIMETERS":
                    return "CMS (Centimeter)";
                case "CTN"://CARTONS - Carton
                    return "CTN-CARTONS";
                case "CTN-CARTONS":
                    return "CTN (Carton)";
                case "DOZ"://DOZENS - Dozen
                    return "DOZ-DOZENS";
                case "DOZ-DOZENS":
                    return "DOZ (Dozen)";
                case "DRM"://- drums
                    return "DRM-DRUMS";
                case "DRM-DRUMS":
                    return "DRM (Drum)";
                case "GMS"://GRAMEES - Grams
                    return "GMS-GRAMEES";
                case "GMS-GRAMEES":
                    return "GMS (Grams)";
                case "GRS"://GROSS - Gross
                    return "GRS-GROSS";
                case "GRS-GROSS":
                    return "GRS (Gross)";
                case "GYD"://GROSS YARDS - Gross Yards
                    return "GYD-GROSS YARDS";
                case "GYD-GROSS YARDS":
                    return "GYD (Gross Yards)";
                case "KGS"://KILOGRAMS - Kilograms
                    return "KGS-KILOGRAMS";
                case "KGS-KILOGRAMS":
                    return "KGS (Kilograms)";
                case "KLR"://KILOLITRE - Kiloliter
                    return "KLR-KILOLITRE";
                case "KLR-KILOLITRE":
                    return "KLR (Kiloliter)";
                case "KME"://KILOMETRE - Kilometers
                    return "KME-KILOMETRE";
                case "KME-KILOMETRE":
                    return "KME (Kilometers)";
                case "MTR"://METERS - Meter
                    return "MTR-METERS";
                case "MTR-METERS":
                    return "MTR (Meter)";
                case "MTS"://METRIC TON - Metric Ton
                    return "MTS-METRIC TON";
                case "MTS-METRIC TON":
                    return "MTS (Metric Ton)";
                case "NOS"://NUMBERS - Numbers
                    return "NOS-NUMBERS";
                case "NOS-NUMBERS":
                    return "NOS (Numbers)";
                case "OTH"://OTHERS - Others
                    return "OTH-OTHERS";
                case "OTH-OTHERS":
                    return "OTH (Others)";
                case "PAC"://PACKS - Packs
                    return "PAC-PACKS";
                case "PAC-PACKS":
                    return "PAC (Packs)";
                case "PCS"://PIECES - Pieces
                    return "PCS-PIECES";
                case "PCS-PIECES":
                    return "PCS (Pieces)";
                case "PRS"://PAIRS - Pairs
                    return "PRS-PAIRS";
                case "PRS-PAIRS":
                    return "PRS (Pairs)";
                case "QTL"://QUINTAL - Quintal
                    return "QTL-QUINTAL";
                case "QTL-QUINTAL":
                    return "QTL (Quintal)";
                case "ROL"://rolls
                    return "ROL-ROLLS";
                case "ROL-ROLLS":
                    return "ROL (Rolls)";
                case "SET"://SETS - Sets
                    return "SET-SETS";
                case "SET-SETS":
                    return "SET (Sets)";
                case "SQF"://SQUARE FEET - Square Feet
                    return "SQF-SQUARE FEET";
                case "SQF-SQUARE FEET":
                    return "SQF (Square Feet)";
                case "SQM"://SQUARE METERS - Square Meter
                    return "SQM-SQUARE METERS";
                case "SQM-SQUARE METERS":
                    return "SQM (Square Meter)";
                case "SQY"://SQUARE YARDS - Square Yards
                    return "SQY-SQUARE YARDS";
                case "SQY-SQUARE YARDS":
                    return "SQY (Square Yards)";
                case "TBS"://TABLETS - Tablets
                    return "TBS-TABLETS";
                case "TBS-TABLETS":
                    return "TBS (Tablets)";
                case "THD"://THOUSANDS - Thousands
                    return "THD-THOUSANDS";
                case "THD-THOUSANDS":
                    return "THD (Thousands)";
                case "TON"://TONNES - Great Britain Ton
                    return "TON-TONNES";
                case "TON-TONNES":
                    return "TON (Great Britain Ton)";
                case "TUB"://TUBES - Tubes
                    return "TUB-TUBES";
                case "TUB-TUBES":
                    return "TUB (Tubes)";
                case "UGS"://US GALLONS - Us Gallons
                    return "UGS-US GALLONS";
                case "UGS-US GALLONS":
                    return "UGS (Us Gallons)";
                case "YDS": //YARDS - Yards
                    return "YDS-YARDS";
                case "YDS-YARDS":
                    return "YDS (Yards)";
                // These codes have no entry of their own and all collapse to the general units
                // form, so "LTR" gives "UNT-UNITS" and then "UNT (Units)".
                case "BGS":
                case "CQM":
                case "CIN":
                case "FTS":
                case "GGR":
                case "HKS":
                case "INC":
                case "LBS":
                case "LOT":
                case "LTR":
                case "MGS":
                case "UNT":
                case "ODD":
                case "SDM":
                case "SHT":
                case "SQI":
                case "TOL":
                case "VLS":
                    return "UNT-UNITS";
                // These long forms, some of which no bare code above produces, all map to the
                // general units display name.
                case "UNT-UNITS":
                case "BAL-BALE":
                case "BDL-BUNDLES":
                case "CAN-CANS":
                case "GGK-GREAT GROSS":
                case "MLT-MILILITRE":
                case "TGM-TEN GROSS":
                    return "UNT (Units)";
            }
            // Any input not listed, including null, is returned unchanged.
            return UQC;
        }
    }
}
