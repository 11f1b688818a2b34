/*
 * Carries Zoho data into Tally. A Zoho category becomes a Tally stock group, created only when no
 * group already matches it, and its parent categories are created first through recursion. A list
 * of line items becomes a Consumption voucher. Both are sent as "Import Data" envelopes through
 * UpsertTally. When Tally rejects the voucher because a stock item is missing, the method exports
 * that item with ExportItem and then rebuilds and resends the whole voucher.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using BOL;
using BOL.Tally;
using BOL.ZOHO;
using Utility;
using Newtonsoft.Json;
using System.ComponentModel;

namespace ZBtoTally.Api.Tally
{
    public static partial class TallyExporter
    {
        #region [Export Methods]
        /// <summary>
        /// ParentName works both ways. It is cleared before the parent chain is walked, and on
        /// return it holds this category's name, which the caller uses as PARENT. For category C
        /// under P, where P has parent "0": the call for C recurses into P. P is created with
        /// PARENT "", and ParentName becomes "P". C is then created with PARENT "P", and ParentName
        /// ends as "C".
        /// </summary>
        private static RESPONSE ExportItemCategory(string CategoryId, string AuthToken, string OrgId, ref string ParentName)
        {
            RESPONSE objResponse = new RESPONSE();
            Category objCategory = ZU.GetCategory(CategoryId, OrgId, AuthToken, ZohoApp, false, LoginClientId);
            // An empty name means the lookup found nothing. The lookup's own ErrorMessage is
            // passed on if it has one, otherwise a "does not exist" message is used.
            if (objCategory.name.zIsNullOrEmpty())
            {
                if (!objCategory.ErrorMessage.zIsNullOrEmpty())
                {
                    objResponse.IsSuccess = false;
                    objResponse.LINEERROR = objCategory.ErrorMessage;
                    return objResponse;
                }
                else
                {
                    objResponse.IsSuccess = false;
                    objResponse.LINEERROR = CategoryId + " Category does not exist in Zoho.";
                    return objResponse;
                }
            }
            else
            {
                ParentName = "";
                // "", "0" and "-1" all count as having no parent, which ends the recursion.
                if (!objCategory.parent_category_id.zIsNullOrEmpty() && objCategory.parent_category_id != "0" && objCategory.parent_category_id != "-1")
                {
                    RESPONSE objParentResponse = ExportItemCategory(objCategory.parent_category_id, AuthToken, OrgId, ref ParentName);
                    // ERRORS == "1" counts as a failure even when IsSuccess is true. The parent's
                    // response is returned as is.
                    if (!objParentResponse.IsSuccess || objParentResponse.ERRORS == "1")
                    {
                        return objParentResponse;
                    }
                }
                try
                {
                    STATICVARIABLES objSTATICVARIABLES = new STATICVARIABLES();
                    objSTATICVARIABLES.CategoryName = objCategory.name;
                    // Matches a stock group by either its name or its alias against the
                    // CategoryName variable, so a group already present under either one is reused
                    // rather than duplicated.
                    string strfilter = "$Name = $$String:##CategoryName or $$alias = $$String:##CategoryName";
                    ENVELOPE objENVELOPE = GetTallyData("Stock Groups", objSTATICVARIABLES, new List<string>() { "*" }, strfilter, false);
                    if (objENVELOPE.BODY.DATA.COLLECTION.lstSTOCKGROUP.Count == 0)
                    {
                        List<string> lstNames = new List<string>();
                        lstNames.Add(objCategory.name);
                        // The category id goes in as a second entry of the name list, after the
                        // category name.
                        lstNames.Add(objCategory.category_id);
                        STOCKGROUP objSTOCKGROUP = new STOCKGROUP() { LANGUAGENAME_LIST = new LANGUAGENAME_LIST() { NAME_LIST = new NAME_LIST() { NAME = lstNames } }, PARENT = ParentName };
                        List<TALLYMESSAGE> lsTALLYMESSAGE = new List<TALLYMESSAGE>();
                        lsTALLYMESSAGE.Add(new TALLYMESSAGE { STOCKGROUP = objSTOCKGROUP });
                        objResponse = UpsertTally(new ENVELOPE
                        {
                            HEADER = new HEADER { TALLYREQUEST = "Import Data" },
                            BODY = new BODY
                            {
                                IMPORTDATA = new IMPORTDATA
                                {
                                    REQUESTDESC = new REQUESTDESC
                                    {
                                        REPORTNAME = "All Masters"
                                    },
                                    REQUESTDATA = new REQUESTDATA
                                    {
                                        lstTALLYMESSAGE = lsTALLYMESSAGE
                                    }
                                }
                            }
                        }, false);
                    }
                    else
                    {
                        // The group already exists, so nothing is sent.
                        objResponse.IsSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    objResponse.IsSuccess = false;
                    objResponse.LINEERROR = ex.Message;
                }
            }
            // Reached after success and also after the catch. The caller therefore always gets
            // this category's name, even when the create failed.
            ParentName = objCategory.name;
            return objResponse;
        }


        /// <summary>
        /// Voucher fields come from objZBVoucher through GetProperty, and stock lines come from
        /// lstItems. If Tally answers that a stock item does not exist, those items are exported
        /// and this method calls itself again with the same arguments. Each round deals with the
        /// one item named in the error.
        /// </summary>
        private static RESPONSE ExportConsumption(List<LineItem> lstItems, object objZBVoucher, string AuthToken, string OrgId)
        {
            RESPONSE objResponse = new RESPONSE();
            BOL.Tally.VOUCHER objVOUCHER = new BOL.Tally.VOUCHER();
            objVOUCHER.VOUCHERNUMBER = GetProperty(objZBVoucher, CS.invoice_number);
            try
            {
                ENVELOPE objENVELOPE = new ENVELOPE();
                // A failed GUID lookup is swallowed, and the voucher is then sent without REMOTEID
                // or GUID.
                objVOUCHER.REMOTEID = TallyClient.GetTallyGUID(objENVELOPE, objVOUCHER.PARTYLEDGERNAME, objVOUCHER.VOUCHERNUMBER, eVoucherType.Consumption, true);
                objVOUCHER.GUID = objVOUCHER.REMOTEID;
            }
            catch { }
            objVOUCHER.DATE = ConvertorGetDate_ZBToTally(GetProperty(objZBVoucher, CS.date), true, "yyyyMMdd");
            objVOUCHER.VOUCHERTYPENAME = BU.GetDescription(eVoucherType.Consumption);
            objVOUCHER.PERSISTEDVIEW = "Consumption Voucher View";
            objVOUCHER.EFFECTIVEDATE = objVOUCHER.DATE;
            objVOUCHER.ISINVOICE = CS.Yes;
            objVOUCHER.lstINVENTORYENTRIESOUT_LIST = new List<ALLINVENTORYENTRIES>();
            foreach (LineItem objLineItem in lstItems)
            {
                ALLINVENTORYENTRIES objALLINVENTORYENTRIES = new ALLINVENTORYENTRIES();
                // A line with an empty name uses its description. Every other line uses item_id.
                // The missing-item handling below depends on this, because it compares the name
                // from the error against item_id.
                objALLINVENTORYENTRIES.STOCKITEMNAME = objLineItem.name == "" ? objLineItem.description : objLineItem.item_id;
                objALLINVENTORYENTRIES.ISDEEMEDPOSITIVE = "No";
                objALLINVENTORYENTRIES.ISLASTDEEMEDPOSITIVE = "No";
                objALLINVENTORYENTRIES.ACTUALQTY = objLineItem.quantity.ToString();
                objALLINVENTORYENTRIES.BILLEDQTY = objLineItem.quantity.ToString();
                objALLINVENTORYENTRIES.lstBATCHALLOCATIONS_LIST = new List<BATCHALLOCATIONS>();
                // Allocation choice: batches come first, then serial numbers, and otherwise one
                // "Primary Batch" for the full quantity. A line with no warehouse uses "Main
                // Location".
                if (objLineItem.batches != null && objLineItem.batches.Count > 0)
                {
                    foreach (Batches objBatches in objLineItem.batches)
                    {
                        // A batch with no out_quantity is allocated 0.
                        double dblQYT = objBatches.out_quantity.HasValue ? Validation.zToDouble(objBatches.out_quantity).Value : 0;
                        // Expiry is formatted dd-MMM-yyyy, while the manufacture date uses
                        // yyyyMMdd.
                        string strExpiryDate = ConvertorGetDate_ZBToTally(objBatches.expiry_date, true, "dd-MMM-yyyy");
                        string strManufacturerDate = ConvertorGetDate_ZBToTally(objBatches.manufacturer_date, true, "yyyyMMdd");
                        objALLINVENTORYENTRIES.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS
                        {
                            GODOWNNAME = objLineItem.warehouse_name.zIsNullOrEmpty() ? "Main Location" : objLineItem.warehouse_name,
                            BATCHNAME = objBatches.batch_number,
                            ACTUALQTY = dblQYT.ToString(),
                            BILLEDQTY = dblQYT.ToString(),
                            EXPIRYPERIOD = strExpiryDate,
                            MFDON = strManufacturerDate
                        });
                    }
                }
                else if (objLineItem.serial_numbers != null && objLineItem.serial_numbers.Count > 0)
                {
                    // Each serial number becomes its own allocation with quantity 1, so three
                    // serials give three allocations of 1.
                    foreach (string objSerial_Number in objLineItem.serial_numbers)
                    {
                        objALLINVENTORYENTRIES.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS
                        {
                            GODOWNNAME = objLineItem.warehouse_name.zIsNullOrEmpty() ? "Main Location" : objLineItem.warehouse_name,
                            BATCHNAME = objSerial_Number,
                            ACTUALQTY = "1",
                            BILLEDQTY = "1"
                        });
                    }
                }
                else
                {
                    objALLINVENTORYENTRIES.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS
                    {
                        GODOWNNAME = objLineItem.warehouse_name.zIsNullOrEmpty() ? "Main Location" : objLineItem.warehouse_name,
                        BATCHNAME = "Primary Batch",
                        ACTUALQTY = objLineItem.quantity.ToString(),
                        BILLEDQTY = objLineItem.quantity.ToString()
                    });
                }
                objVOUCHER.lstINVENTORYENTRIESOUT_LIST.Add(objALLINVENTORYENTRIES);
            }
            List<TALLYMESSAGE> lsTALLYMESSAGE = new List<TALLYMESSAGE>();
            lsTALLYMESSAGE.Add(new TALLYMESSAGE { VOUCHER = objVOUCHER });
            objResponse = UpsertTally(new ENVELOPE
            {
                HEADER = new HEADER { TALLYREQUEST = "Import Data" },
                BODY = new BODY
                {
                    IMPORTDATA = new IMPORTDATA
                    {
                        REQUESTDATA = new REQUESTDATA { lstTALLYMESSAGE = lsTALLYMESSAGE },
                        REQUESTDESC = new REQUESTDESC
                        {
                            REPORTNAME = "All Masters"
                        }
                    }
                }
            }, true);

            // The text is lowercased before matching, so the check ignores case.
            if (Regex.Match(objResponse.LINEERROR.ToLower(), ".*stock item .* does not exist!").Success)
            {
                // Strips the fixed text around the name and removes spaces. "ERRORS | Stock Item
                // '12345' does not exist!" gives "12345".
                string ItemId = objResponse.LINEERROR.Replace("ERRORS | Stock Item '", "").Replace("' does not exist!", "").Replace(" ", "");
                // Only lines whose item_id equals the extracted name are exported. The loop stops
                // at the first failure.
                List<LineItem> lstItemRows = lstItems.Where(o => o.item_id == ItemId).ToList();
                bool IsErrorExists = false;
                RESPONSE objItemResponse = new RESPONSE();
                foreach (LineItem objLineItem in lstItemRows)
                {
                    objItemResponse = ExportItem(objLineItem, AuthToken, OrgId, false, false);
                    if (!objItemResponse.IsSuccess || objItemResponse.ERRORS == "1")
                    {
                        IsErrorExists = true;
                        break;
                    }
                }
                // The item's own error is preferred when it carries a LINEERROR. Otherwise the
                // original voucher error is returned.
                if (IsErrorExists)
                {
                    if (!objItemResponse.LINEERROR.zIsNullOrEmpty())
                    {
                        return objItemResponse;
                    }
                    else
                    {
                        return objResponse;
                    }
                }

                // With no matching line nothing was exported, so a retry would hit the same error
                // again. The error is returned instead.
                if (lstItemRows.Count == 0)
                {
                    return objResponse;
                }

                // Retries with the full item list after the missing items have been exported.
                objResponse = ExportConsumption(lstItems, objZBVoucher, AuthToken, OrgId);
            }
            return objResponse;
        }

        /// <summary>
        /// Cache keyed by string, holding a DateTime beside each cached object.
        /// </summary>
        private static readonly Dictionary<string, Tuple<DateTime, object>> ShipToCache = new Dictionary<string, Tuple<DateTime, object>>();
        private static readonly List<string> lstUpdateContactList = new List<string>();
        #endregion [Export Methods]
    }
}
