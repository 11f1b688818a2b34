/*
 * Creates ledgers and their parent groups in Tally for accounts read from Zoho. The work is routed
 * by account name. A TDS/TCS tax name gets an "Others" ledger under a group that is created if
 * missing. A GST component name gets a GST ledger under "Duties & Taxes". A "Sales @"/"Purchase @"
 * name gets a GST sales or purchase ledger. Any other account is fetched from Zoho, its parent
 * chain is exported first, and a ledger is created only if none exists. Names of parents pass
 * between calls through ref parameters: each call clears the parent name on entry and sets it to
 * its own account name on the way out, so the caller can use it as a parent.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZBtoTally.Api.Tally
{
    public static partial class TallyExporter
    {
        #region CHART OF ACCOUNTS
        /// <summary>
        /// Import Chart of Account Information from Zoho to Tally
        /// </summary>
        static BOL.Tally.RESPONSE ExportChartofAccount(string AccountNameOrId, string AuthToken, string OrgId, bool IsSearchByName, ref string ParentAccName, bool IsCheckTaxAcc, string TDSOrTCSTaxName = "", double TDSOrTCSTaxPercentage = 0)
        {
            // Every branch below replaces this response with its own upsert result or failure, so
            // the default instance only shows through when nothing else sets it.
            BOL.Tally.RESPONSE oRES = new BOL.Tally.RESPONSE();
            // This branch is taken only when the caller asks for tax handling and passes the
            // TDS/TCS tax name as the account itself. ParentAccName must then already hold the
            // group the tax ledger belongs in.
            if (IsCheckTaxAcc && AccountNameOrId == TDSOrTCSTaxName)
            {
                // The parent name is copied so the ledger below uses the exact group name that was
                // looked up or created.
                string NewParentAccName = ParentAccName;
                // Tally is asked for any group whose name or alias equals ParentAccName. An empty
                // GROUP collection means the group still has to be created.
                BOL.Tally.STATICVARIABLES oSV = new BOL.Tally.STATICVARIABLES() { AccountName = ParentAccName };
                string TDef = "$Name = $$String:##AccountName or $$alias = $$String:##AccountName";
                var ResponseGroup = GetTallyData("GROUP", oSV, new List<string> { "*" }, TDef, false);
                if (ResponseGroup.BODY.DATA.COLLECTION.lstGROUP.Count == 0)
                {
                    BOL.Tally.ENVELOPE oEnv = new BOL.Tally.ENVELOPE()
                    {
                        HEADER = new BOL.Tally.HEADER() { TALLYREQUEST = "Import Data" },
                        BODY = new BOL.Tally.BODY()
                        {
                            IMPORTDATA = new BOL.Tally.IMPORTDATA()
                            {
                                REQUESTDESC = new BOL.Tally.REQUESTDESC() { REPORTNAME = "All Masters" },
                                REQUESTDATA = new BOL.Tally.REQUESTDATA()
                                {
                                    lstTALLYMESSAGE = new List<BOL.Tally.TALLYMESSAGE>
                                    {
                                        new BOL.Tally.TALLYMESSAGE
                                        {
                                            // The group is built with the same LEDGER type as a
                                            // ledger, but it is placed in the message's group
                                            // list, so Tally imports it as a group. It has a
                                            // single name and no alias.
                                            lstGROUP = new List<BOL.Tally.LEDGER>()
                                            {
                                                new BOL.Tally.LEDGER()
                                                {
                                                    LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST() { NAME_LIST = new BOL.Tally.NAME_LIST() { NAME = new List<string>() { ParentAccName } },},
                                                    MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { ParentAccName } },
                                                    PARENT = "Duties & Taxes"
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    };
                    // If the group import fails, the ledger is not attempted. Either a false
                    // IsSuccess or ERRORS of "1" counts as failure.
                    oRES = UpsertTally(oEnv);
                    if (!oRES.IsSuccess || oRES.ERRORS == "1")
                    {
                        return oRES;
                    }
                }
                // Creates the TDS/TCS ledger as tax type "Others", with the caller's percentage as
                // its rate. double.ToString formats with the current culture, so 2.5 becomes "2.5"
                // under a culture that uses a dot. This result is what the method finally returns.
                oRES = UpsertTally(new BOL.Tally.ENVELOPE()
                {
                    HEADER = new BOL.Tally.HEADER() { TALLYREQUEST = "Import Data" },
                    BODY = new BOL.Tally.BODY()
                    {
                        IMPORTDATA = new BOL.Tally.IMPORTDATA()
                        {
                            REQUESTDESC = new BOL.Tally.REQUESTDESC() { REPORTNAME = "All Masters" },
                            REQUESTDATA = new BOL.Tally.REQUESTDATA()
                            {
                                lstTALLYMESSAGE = new List<BOL.Tally.TALLYMESSAGE>
                                {
                                    new BOL.Tally.TALLYMESSAGE
                                    {
                                        LEDGER = new BOL.Tally.LEDGER()
                                        {
                                            LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST() { NAME_LIST = new BOL.Tally.NAME_LIST() { NAME = new List<string>() { AccountNameOrId } },},
                                            MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { AccountNameOrId } },
                                            PARENT = NewParentAccName,
                                            TAXTYPE = "Others",
                                            RATEOFTAXCALCULATION = TDSOrTCSTaxPercentage.ToString()
                                        }
                                    }
                                }
                            }
                        }
                    }
                });
            }
            else
            {
                // Only GST component names are handled here. Any other account, even with tax
                // checking on, falls through to the sales/purchase or general path below.
                if (IsCheckTaxAcc)
                {
                    // The name is matched in lower case. "Output SGST" and "Cess 1%" match, and so
                    // does "Compensation Cess" through " cess". "Excess Income" does not match,
                    // because "cess" there neither starts the name nor follows a space.
                    if (AccountNameOrId.ToLower().Contains("sgst") || AccountNameOrId.ToLower().Contains("cgst") ||
                        AccountNameOrId.ToLower().Contains("igst") || AccountNameOrId.ToLower().Contains(" cess") ||
                         AccountNameOrId.ToLower().StartsWith("cess"))
                    {
                        double TaxRate = 0;
                        // The rate is looked up in Zoho by tax name first. An empty tax_name in
                        // the reply means Zoho has no such tax.
                        BOL.ZOHO.Tax oTax = BOL.ZU.GetTaxIdFromName(AccountNameOrId, OrgId, AuthToken, LoginClientId, ZohoApp);
                        if (Utility.Validation.zIsNullOrEmpty(oTax.tax_name))
                        {
                            bool TaxNameFound = false;
                            // GetTaxPercentage is the fallback. It reports through its ref
                            // arguments whether the name was recognised and, if so, the rate. If
                            // it is still unknown, the call fails without touching Tally.
                            GetTaxPercentage(AccountNameOrId, ref TaxRate, ref TaxNameFound);
                            if (!TaxNameFound)
                            {
                                oRES.IsSuccess = false;
                                oRES.LINEERROR = AccountNameOrId + " Tax does not exist in Zoho.";
                                return oRES;
                            }
                        }
                        else
                        {
                            TaxRate = oTax.tax_percentage;
                        }
                        string DutyHead = "";
                        // The duty-head wording depends on ZBtoTallyVersion. Versions 1 and 2 use
                        // the "Central/State/Integrated Tax" names, and every other version uses
                        // "CGST/SGST/UTGST/IGST". Both sets end with "Cess".
                        if (ZBtoTallyVersion == 1 || ZBtoTallyVersion == 2)
                        {
                            DutyHead = "Central Tax";
                            // The checks run in a fixed order, so a name holding several markers
                            // takes the first match. "SGST CGST" becomes the state head, and "IGST
                            // Cess" becomes the integrated head, not Cess. A name that passed the
                            // filter only through "cess" reaches the last test.
                            if (AccountNameOrId.ToLower().Contains("sgst"))
                            {
                                DutyHead = "State Tax";
                            }
                            else if (AccountNameOrId.ToLower().Contains("cgst"))
                            {
                                DutyHead = "Central Tax";
                            }
                            else if (AccountNameOrId.ToLower().Contains("igst"))
                            {
                                DutyHead = "Integrated Tax";
                            }
                            else if (AccountNameOrId.ToLower().Contains("cess"))
                            {
                                DutyHead = "Cess";
                            }
                        }
                        else
                        {
                            // CGST is the default here only for names that match none of the tests
                            // below, which the filter above makes unlikely.
                            DutyHead = "CGST";
                            if (AccountNameOrId.ToLower().Contains("sgst"))
                            {
                                DutyHead = "SGST/UTGST";
                            }
                            else if (AccountNameOrId.ToLower().Contains("cgst"))
                            {
                                DutyHead = "CGST";
                            }
                            else if (AccountNameOrId.ToLower().Contains("igst"))
                            {
                                DutyHead = "IGST";
                            }
                            else if (AccountNameOrId.ToLower().Contains("cess"))
                            {
                                DutyHead = "Cess";
                            }
                        }
                        // The GST component ledger always goes under "Duties & Taxes" with tax
                        // type GST. Its result is returned at once, so the sales/purchase and Zoho
                        // lookup paths never run for these names.
                        oRES = UpsertTally(new BOL.Tally.ENVELOPE()
                        {
                            HEADER = new BOL.Tally.HEADER() { TALLYREQUEST = "Import Data" },
                            BODY = new BOL.Tally.BODY()
                            {
                                IMPORTDATA = new BOL.Tally.IMPORTDATA()
                                {
                                    REQUESTDESC = new BOL.Tally.REQUESTDESC() { REPORTNAME = "All Masters" },
                                    REQUESTDATA = new BOL.Tally.REQUESTDATA()
                                    {
                                        lstTALLYMESSAGE = new List<BOL.Tally.TALLYMESSAGE>
                                        {
                                            new BOL.Tally.TALLYMESSAGE
                                            {
                                                LEDGER = new BOL.Tally.LEDGER()
                                                {
                                                    LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST() { NAME_LIST = new BOL.Tally.NAME_LIST() { NAME = new List<string>() { AccountNameOrId } },},
                                                    MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { AccountNameOrId } },
                                                    PARENT = "Duties & Taxes",
                                                    TAXTYPE = "GST",
                                                    GSTDUTYHEAD = DutyHead,
                                                    RATEOFTAXCALCULATION = TaxRate.ToString(),
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        });
                        return oRES;
                    }
                }
                // This is a case-sensitive match on the literal "Sales @" or "Purchase @", space
                // included, so "sales @ 5%" goes down the general path instead.
                if (AccountNameOrId.Contains("Sales @") || AccountNameOrId.Contains("Purchase @")) //GST SALES code convert to tally
                {
                    // The rate is the text after the last '@', with '%' removed and then trimmed.
                    // For "Purchase @ 12%", LastIndexOf gives 9 and sLength is 10. The substring "
                    // 12%" becomes "12", which converts to 12. That text must be a number in the
                    // current culture's format.
                    int sLength = AccountNameOrId.LastIndexOf("@") + 1;
                    double strTaxrate = Convert.ToDouble(AccountNameOrId.Substring(sLength, AccountNameOrId.Length - sLength).Replace("%", "").Trim());
                    string strParentAccName = "Sales Accounts";
                    // If a name contains both markers, "Purchase Accounts" wins because it is
                    // checked last.
                    if (AccountNameOrId.Contains("Purchase @"))
                        strParentAccName = "Purchase Accounts";

                    oRES = UpsertTally(new BOL.Tally.ENVELOPE()
                    {
                        HEADER = new BOL.Tally.HEADER() { TALLYREQUEST = "Import Data" },
                        BODY = new BOL.Tally.BODY()
                        {
                            IMPORTDATA = new BOL.Tally.IMPORTDATA()
                            {
                                REQUESTDESC = new BOL.Tally.REQUESTDESC() { REPORTNAME = "All Masters" },
                                REQUESTDATA = new BOL.Tally.REQUESTDATA()
                                {
                                    lstTALLYMESSAGE = new List<BOL.Tally.TALLYMESSAGE>
                                    {
                                        new BOL.Tally.TALLYMESSAGE
                                        {
                                            // The ledger is marked as GST-applicable goods that
                                            // affect stock. One rate entry covers any state, and
                                            // it lists every duty head under both naming sets, so
                                            // either set matches. The integrated heads get the
                                            // full rate and the four central and state heads get
                                            // half. A 12% name gives 12 for "Integrated Tax" and
                                            // "IGST", and 6 for each of the others.
                                            LEDGER = new BOL.Tally.LEDGER()
                                            {
                                                LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST() { NAME_LIST = new BOL.Tally.NAME_LIST() { NAME = new List<string>() { AccountNameOrId } },},
                                                MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { AccountNameOrId } },
                                                PARENT = strParentAccName,
                                                GSTAPPLICABLE = "&#4; Applicable",
                                                GSTTYPEOFSUPPLY = "Goods",
                                                AFFECTSSTOCK = "Yes",
                                                lstGSTDETAILS = new List<BOL.Tally.GSTDETAILS_LIST>
                                                {
                                                    new BOL.Tally.GSTDETAILS_LIST
                                                    {
                                                        APPLICABLEFROM = "20170401",
                                                        TAXABILITY = "Taxable",
                                                        STATEWISEDETAILS_LIST = new BOL.Tally.STATEWISEDETAILS_LIST
                                                        {
                                                            STATENAME = "&#4; Any",
                                                            RATEDETAILS_LIST = new List<BOL.Tally.RATEDETAILS_LIST>()
                                                            {
                                                                new BOL.Tally.RATEDETAILS_LIST() {GSTRATE= strTaxrate.ToString(),GSTRATEVALUATIONTYPE="Based on Value",GSTRATEDUTYHEAD="Integrated Tax" },
                                                                new BOL.Tally.RATEDETAILS_LIST() {GSTRATE= strTaxrate.ToString(),GSTRATEVALUATIONTYPE="Based on Value",GSTRATEDUTYHEAD="IGST" },
                                                                new BOL.Tally.RATEDETAILS_LIST() {GSTRATE= (strTaxrate / 2).ToString(),GSTRATEVALUATIONTYPE="Based on Value",GSTRATEDUTYHEAD="CGST" },
                                                                new BOL.Tally.RATEDETAILS_LIST() {GSTRATE= (strTaxrate / 2).ToString(),GSTRATEVALUATIONTYPE="Based on Value",GSTRATEDUTYHEAD="Central Tax" },
                                                                new BOL.Tally.RATEDETAILS_LIST() {GSTRATE= (strTaxrate / 2).ToString(),GSTRATEVALUATIONTYPE="Based on Value",GSTRATEDUTYHEAD="SGST/UTGST" },
                                                                new BOL.Tally.RATEDETAILS_LIST() {GSTRATE= (strTaxrate / 2).ToString(),GSTRATEVALUATIONTYPE="Based on Value",GSTRATEDUTYHEAD="State Tax" }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    });
                }
                else
                {
                    // Other accounts are looked up in Zoho by name or by id, as IsSearchByName
                    // says. A ZohoApp of ZKE is queried as ZI, and every other value passes
                    // through unchanged.
                    BOL.ZOHO.ChartOfAccount oChart = BOL.ZU.GetChartOfAccount(AccountNameOrId, OrgId, AuthToken, LoginClientId, IsSearchByName, ZohoApp == BOL.eZohoApp.ZKE ? BOL.eZohoApp.ZI : ZohoApp);
                    // Without an account name in the reply, the call stops here with a failure and
                    // no Tally update. It returns before ParentAccName is cleared, so the caller's
                    // value is left as it was.
                    if (Utility.Validation.zIsNullOrEmpty(oChart.account_name))
                    {
                        if (!Utility.Validation.zIsNullOrEmpty(oChart.ErrorMessage))
                        {
                            oRES.IsSuccess = false; oRES.LINEERROR = (Utility.Validation.zIsNullOrEmpty(oChart.ErrorMessage) ? AccountNameOrId + " Ledger does not exist in Zoho." : oChart.ErrorMessage); return oRES;
                        }
                        else
                        {
                            oRES.IsSuccess = false; oRES.LINEERROR = AccountNameOrId + " Ledger does not exist in Zoho."; return oRES;
                        }
                    }
                    // The name is saved here because ParentAccName is reused below to receive the
                    // parent's name. It is restored into ParentAccName at the end, so a recursive
                    // caller gets it back.
                    string TempParentAccName = oChart.account_name;
                    ParentAccName = "";
                    // A parent id that is neither empty nor "0" means the account has a parent,
                    // which is exported first. The recursion goes by id, so search by name is off,
                    // and the TDS/TCS arguments fall back to their defaults. A 3-level chain A→B→C
                    // therefore exports C, then B, then A.
                    if (!Utility.Validation.zIsNullOrEmpty(oChart.parent_account_id) && oChart.parent_account_id != "0")
                    {
                        var oRes = ExportChartofAccount(oChart.parent_account_id, AuthToken, OrgId, false, ref ParentAccName, IsCheckTaxAcc);
                        // A failed parent call is passed straight up, so no child is created under a
                        // parent that is missing in Tally. A successful parent call always leaves its
                        // account name in ParentAccName.
                        if (!oRes.IsSuccess || oRes.ERRORS == "1")
                        {
                            return oRes;
                        }
                    }
                    // Once the parent's name is known, the parent and all its ancestors are also
                    // upserted as Tally groups, from the root downward. The name
                    // ExportAccountGroup reports back is not used here.
                    if (!Utility.Validation.zIsNullOrEmpty(ParentAccName))
                    {
                        string TempName = "";
                        ExportAccountGroup(oChart.parent_account_id, OrgId, AuthToken, ref TempName);
                    }
                    try
                    {
                        // The existing-ledger check matches the Zoho account id against Tally
                        // names and aliases. It works because new ledgers store the id as their
                        // second name.
                        BOL.Tally.STATICVARIABLES oSV = new BOL.Tally.STATICVARIABLES() { AccountId = oChart.account_id };
                        string TDef = "$Name = $$String:##AccountId or $$alias = $$String:##AccountId";
                        var ResponseGroup = GetTallyData("LEDGER", oSV, new List<string> { "*" }, TDef, false);
                        if (ResponseGroup.BODY.DATA.COLLECTION.lstLEDGER.Count == 0)
                        {
                            // A child account is placed under its parent's name. A top-level
                            // account is placed under the group GetAccountType derives from its
                            // Zoho type, and "0" from GetAccountType means no group could be
                            // chosen.
                            string strAccountType = Utility.Validation.zIsNullOrEmpty(ParentAccName) ? GetAccountType(oChart.account_type, ParentAccName, oChart.account_name) : ParentAccName;
                            if (strAccountType == "0")
                            {
                                oRES.IsSuccess = false; oRES.LINEERROR = "Account Type is Empty for " + AccountNameOrId + " Account."; return oRES;
                            }
                            // The ledger carries the Zoho name and id as its names, with the id as
                            // the second entry that the lookup above relies on. The mailing name
                            // holds only the display name.
                            BOL.Tally.LEDGER oLEDGER = new BOL.Tally.LEDGER()
                            {
                                LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST() { NAME_LIST = new BOL.Tally.NAME_LIST() { NAME = new List<string>() { oChart.account_name, oChart.account_id } },},
                                MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { oChart.account_name } },
                                PARENT = strAccountType
                            };
                            // The account type is compared in lower case, so "Stock" and "stock"
                            // both count. Stock accounts get the same GST goods and stock flags as
                            // the sales/purchase ledgers.
                            if (oChart.account_type.ToLower() == "stock")
                            {
                                oLEDGER.GSTAPPLICABLE = "&#4; Applicable";
                                oLEDGER.GSTTYPEOFSUPPLY = "Goods";
                                oLEDGER.AFFECTSSTOCK = "Yes";
                            }
                            oRES = UpsertTally(new BOL.Tally.ENVELOPE()
                            {
                                HEADER = new BOL.Tally.HEADER() { TALLYREQUEST = "Import Data" },
                                BODY = new BOL.Tally.BODY()
                                {
                                    IMPORTDATA = new BOL.Tally.IMPORTDATA()
                                    {
                                        REQUESTDESC = new BOL.Tally.REQUESTDESC() { REPORTNAME = "All Masters" },
                                        REQUESTDATA = new BOL.Tally.REQUESTDATA()
                                        {
                                            lstTALLYMESSAGE = new List<BOL.Tally.TALLYMESSAGE>
                                            {
                                                new BOL.Tally.TALLYMESSAGE {LEDGER = oLEDGER}
                                            }
                                        }
                                    }
                                }
                            });
                        }
                        else
                        {
                            // An existing ledger is left untouched and reported as success, so
                            // running the export twice does not duplicate it.
                            oRES.IsSuccess = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the Tally lookup or import becomes a failed response.
                        // Execution still reaches the restore below, so the caller gets this
                        // account's name even on failure.
                        oRES.IsSuccess = false; oRES.LINEERROR = ex.Message;
                    }
                    // This hands this account's name back to the caller, which uses it as the
                    // Tally parent of its own ledger.
                    ParentAccName = TempParentAccName;
                }
            }
            // Only the TDS/TCS, sales/purchase and general paths reach this return. The GST
            // component path and every failure return earlier.
            return oRES;
        }

        /// <summary>
        /// Upserts a Zoho account and all its ancestors as Tally groups. The recursion runs before
        /// the upsert, so the root group is created first and each child can name an existing
        /// parent. ParentGroupName is cleared on entry and holds this account's name on exit.
        /// ZohoApp is passed as is here, with no ZKE mapping.
        /// </summary>
        private static void ExportAccountGroup(string AccountId, string OrgId, string AuthToken, ref string ParentGroupName)
        {
            BOL.ZOHO.ChartOfAccount oChart = BOL.ZU.GetChartOfAccount(AccountId, OrgId, AuthToken, LoginClientId, false, ZohoApp);
            // The account's own name is kept aside because ParentGroupName is about to be
            // overwritten with the parent's name by the recursive call.
            string TempParentAccName = oChart.account_name;
            ParentGroupName = "";
            // The same "empty or 0 means no parent" rule as in ExportChartofAccount stops the
            // recursion at the top of the chain.
            if (!Utility.Validation.zIsNullOrEmpty(oChart.parent_account_id) && oChart.parent_account_id != "0")
            {
                ExportAccountGroup(oChart.parent_account_id, OrgId, AuthToken, ref ParentGroupName);
            }

            BOL.Tally.ENVELOPE oEnv = new BOL.Tally.ENVELOPE()
            {
                HEADER = new BOL.Tally.HEADER() { TALLYREQUEST = "Import Data" },
                BODY = new BOL.Tally.BODY()
                {
                    IMPORTDATA = new BOL.Tally.IMPORTDATA()
                    {
                        REQUESTDESC = new BOL.Tally.REQUESTDESC() { REPORTNAME = "All Masters" },
                        REQUESTDATA = new BOL.Tally.REQUESTDATA()
                        {
                            lstTALLYMESSAGE = new List<BOL.Tally.TALLYMESSAGE>
                            {
                                new BOL.Tally.TALLYMESSAGE
                                {
                                    lstGROUP = new List<BOL.Tally.LEDGER>()
                                    {
                                        new BOL.Tally.LEDGER()
                                        {
                                            // The group gets the Zoho name and id as its names,
                                            // matching how ledgers are named, so it can be found
                                            // by either. A child group sits under its parent's
                                            // name. The root group sits under the group
                                            // GetAccountType derives from its Zoho type.
                                            LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST() { NAME_LIST = new BOL.Tally.NAME_LIST() { NAME = new List<string>() { oChart.account_name, oChart.account_id } },},
                                            MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { oChart.account_name } },
                                            PARENT = Utility.Validation.zIsNullOrEmpty(ParentGroupName) ? GetAccountType(oChart.account_type, ParentGroupName, oChart.account_name) : ParentGroupName
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };
            // The caller's ref variable now holds this account's name, ready to be used as the
            // parent of the next group down. This happens regardless of how the upsert below turns
            // out.
            ParentGroupName = TempParentAccName;
            // Each group is upserted whether or not it already exists in Tally.
            var oRes = UpsertTally(oEnv);
        }
        #endregion
    }
}
