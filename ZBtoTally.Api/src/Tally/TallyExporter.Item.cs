/*
 * Turns one source line item into a stock-item master for the accounting package and imports it
 * there, fixing a missing unit or stock group along the way. ExportItem first loads the full item
 * record when an item_id is present, then looks the item up in the package by name, alias or part
 * number. It builds either a short update of names for an existing item or a full new item with
 * tax rates, unit, prices and MRP. For both kinds it then adds opening stock as batch allocations
 * from warehouses or locations. The envelope goes through UpsertTally, and the error text decides
 * whether a unit or category is created before ExportItem calls itself again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BOL;
using ZOHO = BOL.ZOHO;
using System.Text.RegularExpressions;

namespace ZBtoTally.Api.Tally
{
    using Tally = BOL.Tally;

    public static partial class TallyExporter
    {
        /// <summary>
        /// Returns the import response for one item. IsUnitRetried is set only by this method's own
        /// retry after creating a unit, so that path recurses at most once. IsMasterExport is
        /// passed on to UpsertTally and, together with IsMigrateItemOpening, decides whether
        /// opening stock is kept.
        /// </summary>
        private static Tally.RESPONSE ExportItem(ZOHO.LineItem objTransLineItem, string AuthToken, string OrgId,
            bool IsMasterExport = false, bool IsUnitRetried = false)
        {
            // Starts empty and is reassigned in both branches below. Every later step reads
            // objLineItem, and objTransLineItem is read again only for item_id, tax_name and the
            // retry calls.
            var objLineItem = new ZOHO.LineItem();
            // IsClassIVTax, IsToSetZeroRatedOnTax and IsToSetTaxableOnTax are set only when an
            // item_id is present, so items without one always fall on the non-class-IV path.
            var IsClassIVTax = false;
            // Comes from the transaction line, not the loaded item: any non-empty tax_name makes
            // this true, and with !IsClassIVTax it selects GST details over VAT details at the end
            // of item creation.
            var IsTaxGroup = !Utility.Validation.zIsNullOrEmpty(objTransLineItem.tax_name);
            var IsToSetZeroRatedOnTax = false;
            var IsToSetTaxableOnTax = false;
            var objSTATICVARIABLES = new Tally.STATICVARIABLES();
            // With an item_id, the full item record replaces the transaction line, and the lookup
            // values come from the item's name and id.
            if (!Utility.Validation.zIsNullOrEmpty(objTransLineItem.item_id))
            {
                objLineItem = ZU.Get<ZOHO.LineItem>(objTransLineItem.item_id, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
                // A result with no item_id and a non-empty ErrorMessage counts as a failed load
                // and ends the export with ERRORS "1". A result with neither is used as it is.
                if (Utility.Validation.zIsNullOrEmpty(objLineItem.item_id) &&
                    !Utility.Validation.zIsNullOrEmpty(objLineItem.ErrorMessage))
                    return new Tally.RESPONSE
                    {
                        ERRORS = "1",
                        LINEERROR = objLineItem.ErrorMessage,
                        IsSuccess = false
                    };
                // Matched case-insensitively as substrings of tax_name, so for example "Standard
                // Rate 5%" sets IsClassIVTax and IsToSetTaxableOnTax but not
                // IsToSetZeroRatedOnTax.
                IsClassIVTax = objLineItem.tax_name.ToLower().Contains("standard rate") || objLineItem.tax_name.ToLower().Contains("zero rate");
                IsToSetZeroRatedOnTax = objLineItem.tax_name.ToLower().Contains("zero rate");
                IsToSetTaxableOnTax = objLineItem.tax_name.ToLower().Contains("standard rate");
                objSTATICVARIABLES = new Tally.STATICVARIABLES { ItemName = objLineItem.name, AliasName = objLineItem.item_id };
            }
            else
            {
                // A line with no item_id is exported under its description. AliasName stays unset,
                // so the lookup compares aliases with an empty value.
                objLineItem = objTransLineItem; // No item_id (report items)
                objSTATICVARIABLES = new Tally.STATICVARIABLES { ItemName = objTransLineItem.description.Replace("\u0002", " ") };
            }
            if (!Utility.Validation.zIsNullOrEmpty(objLineItem.description) && objLineItem.description.Contains("\u0002")) objLineItem.description = objLineItem.description.Replace("\u0002", " ");

            // The ##ItemName, ##AliasName and ##PartNo placeholders name the same fields set on
            // objSTATICVARIABLES. An item matches by its own name, or by an alias equal to the
            // name or the item_id.
            var search = "$Name = $$String:##ItemName or $$alias = $$String:##ItemName or $$alias = $$String:##AliasName";
            if (!Utility.Validation.zIsNullOrEmpty(objLineItem.sku))
            {
                // The part-number terms are added only when the sku is non-empty, so an empty sku
                // never matches items that have no part number.
                search += " or $$alias = $$String:##PartNo or $PartNo = $$String:##PartNo";
                objSTATICVARIABLES.PartNo = objLineItem.sku;
            }
            // Only the first item of the returned collection is used below. A count of zero leads
            // to creating a new item.
            var data = GetTallyData("StockItem", objSTATICVARIABLES, new List<string> { "*" }, search);

            var objStockItem = new Tally.STOCKITEM();
            
            // This single state-wise entry collects the cess row first and the rate rows later. It
            // reaches the item only through gSTDETAILS_LIST, and only on the GST path.
            var objStatetaxes = new Tally.STATEWISEDETAILS_LIST();
            objStatetaxes.STATENAME = "&#4; Any";
            objStatetaxes.RATEDETAILS_LIST = new List<Tally.RATEDETAILS_LIST>();
            // Stays 0 unless the cess lookup below finds a selected cess tax, and it is subtracted
            // from the preference rate later on.
            var ItemCessRate = 0.0;
            #region Cess

            try
            {
                // Runs only when at least two GST preferences exist. If item_tax_preferences is
                // null, Where throws and the catch leaves ItemCessRate at 0.
                if (objLineItem.item_tax_preferences.Where(o => o.tax_type == (int)eItemTaxType.GST).Count() >= 2)
                {
                    foreach (var objPreference in objLineItem.item_tax_preferences)
                    {
                        // Each preference's tax_id is passed as a tax_group_id, and the selected
                        // taxes of type "cess" in that group are summed.
                        var tParam = new ZOHO.ZPara {tax_group_id = objPreference.tax_id};
                        var taxGroup = ZU.Get<ZOHO.TaxGroup>(tParam, OrgId, false, string.Empty, "", eZohoApp.BOOKS, false, LoginClientId);
                        if (taxGroup == null || taxGroup.taxes == null)
                            continue;

                        foreach (var tax in taxGroup.taxes)
                        {
                            if (tax.is_selected && tax.tax_specific_type == "cess")
                                ItemCessRate += tax.tax_percentage;
                        }

                        // The first preference that yields a positive cess adds one Cess row and
                        // ends the loop. For example, a group with selected cess taxes of 12 and 0
                        // adds a Cess row of 12.
                        if (ItemCessRate > 0)
                        {
                            objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                            {
                                GSTRATE = ItemCessRate.ToString(),
                                GSTRATEVALUATIONTYPE = "Based on Value",
                                GSTRATEDUTYHEAD = "Cess"
                            });
                            break; // No need to check for further preferences, only one is enough
                        }
                    }
                }
            }
            catch
            {
                //GST Tax cess
            }

            try
            {
                // Without a cess, a Cess row marked not applicable is added instead, so the entry
                // always carries exactly one Cess row.
                if (ItemCessRate == 0)
                {
                    objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                    {
                        GSTRATEVALUATIONTYPE = "&#4; Not Applicable",
                        GSTRATEDUTYHEAD = "Cess"
                    });
                }
            }
            catch
            {
                //GST Tax cess
            }
            #endregion

            // For an existing item, only the name, language names and mailing name are sent. Tax,
            // unit, HSN and prices are left out, while the stock and batch section below still
            // applies.
            if (data.BODY.DATA.COLLECTION.lstSTOCKITEM.Count > 0)
            {//Item exists already
                var existingItem = data.BODY.DATA.COLLECTION.lstSTOCKITEM[0];
                objStockItem.NAME = existingItem.NAME;
                #region Language name
                // The existing names list is reused and extended with the item_id if it is
                // missing, so earlier aliases stay on the item when the list is sent back.
                var lstNames = existingItem.LANGUAGENAME_LIST.NAME_LIST.NAME;

                if (!Utility.Validation.zIsNullOrEmpty(objLineItem.item_id)
                    && !lstNames.Contains(objLineItem.item_id))
                    lstNames.Add(objLineItem.item_id);

                objStockItem.LANGUAGENAME_LIST = new Tally.LANGUAGENAME_LIST
                {
                    NAME_LIST = new Tally.NAME_LIST
                    {
                        NAME = lstNames
                    }
                };

                // The sku becomes a mailing name only when no existing name equals it after
                // lowercasing and removing spaces, and the item has no mailing name yet.
                if (!Utility.Validation.zIsNullOrEmpty(objLineItem.sku) // SKU is not present
                    && lstNames.Where(o => o.ToLower().Replace(" ", "") == objLineItem.sku.ToLower().Replace(" ", "")).ToList().Count == 0) // SKU already not there in names list
                        if (existingItem.MAILINGNAME_LIST == null
                            || existingItem.MAILINGNAME_LIST.MAILINGNAME == null
                            || existingItem.MAILINGNAME_LIST.MAILINGNAME.Count == 0) // Mailing name is fresh , sku will anyway be there in lang name anyway
                            objStockItem.MAILINGNAME_LIST = new Tally.MAILINGNAME_LIST
                            {
                                MAILINGNAME = new List<string> { objLineItem.sku }
                            };
                #endregion
            }
            else
            { //Item not found - create new Item
                bool IsServiceType = false;
                // The category name becomes the parent stock group. If that group is missing in
                // the package, the import fails with a stock group error, which the category retry
                // at the end handles.
                objStockItem.PARENT = objLineItem.category_name;
                objStockItem.DESCRIPTION = objLineItem.description;
                var hsnlst = new List<Tally.HSNDETAILS_LIST>();
                // The HSN code comes from hsn_or_sac and the description is sent as the HSN text.
                hsnlst.Add(new Tally.HSNDETAILS_LIST { APPLICABLEFROM = "20170401", SRCOFHSNDETAILS = "Specify Details Here", HSNCODE = objLineItem.hsn_or_sac, HSN = objLineItem.description });
                objStockItem.lstHSNDETAILS = hsnlst;
                // Set item type (Services\Goods)
                if (objLineItem.product_type != null &&
                    objLineItem.product_type.ToLower().Contains("service"))
                {
                    // A product_type containing "service" in any case makes the item a service,
                    // which lets it carry no base unit below.
                    objStockItem.GSTTYPEOFSUPPLY = "Services";
                    IsServiceType = true;
                }
                else
                {
                    objStockItem.GSTTYPEOFSUPPLY = "Goods";
                    IsServiceType = false;
                }

				/*
					Below code does not take care of zero rated flag for state of supply. 
					But it should be fine as we are taking hsn from transaction which is anyways in integrated taxes (igst)
					and based on the transaction's tax type we would set the zero rated or trxable in tally data
				*/
                if (objLineItem.item_tax_preferences == null
                    && !IsClassIVTax
                    && IsTaxGroup) // Its a tax rate
                {
                    // On this path one rate is split across every head. For example,
                    // tax_percentage 18 gives Integrated Tax and IGST 18 and four central and
                    // state rows of 9 each. A zero rate marks GST not applicable.
                    objStockItem.GSTAPPLICABLE = objLineItem.tax_percentage > 0 ? "&#4; Applicable" : "&#4; Not Applicable";
                    objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                    {
                        GSTRATE = objLineItem.tax_percentage.ToString(),
                        GSTRATEVALUATIONTYPE = "Based on Value",
                        GSTRATEDUTYHEAD = "Integrated Tax"
                    });
                    objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                    {
                        GSTRATE = objLineItem.tax_percentage.ToString(),
                        GSTRATEVALUATIONTYPE = "Based on Value",
                        GSTRATEDUTYHEAD = "IGST"
                    });
                    objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                    {
                        GSTRATE = (objLineItem.tax_percentage/2).ToString(),
                        GSTRATEVALUATIONTYPE = "Based on Value",
                        GSTRATEDUTYHEAD = "CGST"
                    });
                    objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                    {
                        GSTRATE = (objLineItem.tax_percentage/2).ToString(),
                        GSTRATEVALUATIONTYPE = "Based on Value",
                        GSTRATEDUTYHEAD = "Central Tax"
                    });
                    objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                    {
                        GSTRATE = (objLineItem.tax_percentage/2).ToString(),
                        GSTRATEVALUATIONTYPE = "Based on Value",
                        GSTRATEDUTYHEAD = "SGST/UTGST"
                    });
                    objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                    {
                        GSTRATE = (objLineItem.tax_percentage/2).ToString(),
                        GSTRATEVALUATIONTYPE = "Based on Value",
                        GSTRATEDUTYHEAD = "State Tax"
                    });
                }
                else
                {
                    // Class-IV taxes set VATAPPLICABLE and other taxes set GSTAPPLICABLE, both
                    // from is_taxable rather than from the rate.
                    if (IsClassIVTax)
                        objStockItem.VATAPPLICABLE = objLineItem.is_taxable ? "&#4; Applicable" : "&#4; Not Applicable";
                    else
                        objStockItem.GSTAPPLICABLE = objLineItem.is_taxable ? "&#4; Applicable" : "&#4; Not Applicable";
                    try
                    {
                        // A null item_tax_preferences throws here, and the catch leaves the item
                        // with only the Cess row.
                        if (objLineItem.item_tax_preferences.Count > 0)
                        {
                            // Only the first preference is used, minus any cess found above. For
                            // example, 40 with a cess of 12 gives totRate 28, so the central and
                            // state rows are 14 each and the integrated rows are 28.
                            var totRate = objLineItem.item_tax_preferences[0].tax_percentage - ItemCessRate;
                            objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                            {
                                GSTRATE = (totRate/2).ToString(),
                                GSTRATEVALUATIONTYPE = "Based on Value",
                                GSTRATEDUTYHEAD = "CGST"
                            });
                            objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                            {
                                GSTRATE = (totRate/2).ToString(),
                                GSTRATEVALUATIONTYPE = "Based on Value",
                                GSTRATEDUTYHEAD = "Central Tax"
                            });
                            objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                            {
                                GSTRATE = (totRate/2).ToString(),
                                GSTRATEVALUATIONTYPE = "Based on Value",
                                GSTRATEDUTYHEAD = "SGST/UTGST"
                            });
                            objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                            {
                                GSTRATE = (totRate/2).ToString(),
                                GSTRATEVALUATIONTYPE = "Based on Value",
                                GSTRATEDUTYHEAD = "State Tax"
                            });
                            // The integrated rows carry the full totRate, while the four rows
                            // above carry half of it.
                            objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                            {
                                GSTRATE = totRate.ToString(),
                                GSTRATEVALUATIONTYPE = "Based on Value",
                                GSTRATEDUTYHEAD = "Integrated Tax"
                            });
                            objStatetaxes.RATEDETAILS_LIST.Add(new Tally.RATEDETAILS_LIST
                            {
                                GSTRATE = totRate.ToString(),
                                GSTRATEVALUATIONTYPE = "Based on Value",
                                GSTRATEDUTYHEAD = "IGST"
                            });
                        }
                    }
                    catch
                    {
                        //Item Tax Preference
                    }
                }

                // These GST details carry HSN and the state-wise rates built above. They are
                // attached only when the tax is not class-IV and the line had a tax_name.
                var gSTDETAILS_LIST = new List<Tally.GSTDETAILS_LIST>();
                gSTDETAILS_LIST.Add(new Tally.GSTDETAILS_LIST
                {
                    APPLICABLEFROM = "20170401",
                    SRCOFGSTDETAILS = "Specify Details Here",
                    TAXABILITY = "Taxable",
                    HSNCODE = objLineItem.hsn_or_sac,
                    STATEWISEDETAILS_LIST = objStatetaxes
                });

                // The VAT details are used in all other cases. TAXTYPE and ISINVDETAILSENABLE
                // follow the zero-rate and standard-rate flags found in tax_name.
                var listVatDetails = new List<Tally.VATDETAILS_LIST>();
                listVatDetails.Add(new Tally.VATDETAILS_LIST
                {
                    FROMDATE = "20170401",// yyyyMMdd Tally supports current fin year only
                    FRMDATE = "20170401",// yyyyMMdd Tally supports current fin year only
                    TAXTYPE = IsToSetZeroRatedOnTax ? "Zero Rated" : "Taxable",
                    ISCALCONACTUALQTY = "No",
                    ISINVDETAILSENABLE = IsToSetTaxableOnTax ? "No" : "Yes",
                    ISINZRBASICSERVICES = "No"
                });

                // Only one of lstGSTDETAILS or lstVATDETAILS is ever set on a new item.
                if (!IsClassIVTax && IsTaxGroup)
                    objStockItem.lstGSTDETAILS = gSTDETAILS_LIST;
                else
                    objStockItem.lstVATDETAILS = listVatDetails;

                var lstNames = new List<string>();
                // A line without an item_id gets the unit "Unit" and its description as its only
                // name. The unit retry below picks the same "Unit" name for such lines.
                if (Utility.Validation.zIsNullOrEmpty(objTransLineItem.item_id))
                { // Incase of no item, Item name itself could be anything, should mark as "Unit" for no confusion
                    objStockItem.BASEUNITS = "Unit";
                    lstNames.Add(objLineItem.description);
                }
                else
                {
                    // A service with no unit gets the not-applicable base unit. Every other item
                    // gets its unit through CurrectUnitName, and the unit retry creates a unit
                    // under that same name.
                    if (IsServiceType && Utility.Validation.zIsNullOrEmpty(objLineItem.unit))
                        objStockItem.BASEUNITS = "&#4; Not Applicable";
                    else
                        objStockItem.BASEUNITS = CurrectUnitName(objLineItem.unit);
                    lstNames.Add(objLineItem.name);
                    lstNames.Add(objLineItem.item_id);
                }

                objStockItem.LANGUAGENAME_LIST = new Tally.LANGUAGENAME_LIST
                {
                    NAME_LIST = new Tally.NAME_LIST
                    {
                        NAME = lstNames
                    }
                };

                // Unlike the existing-item case, spaces and dots are both ignored here. So sku
                // "A.B 1" matching a name "ab1" adds no mailing name.
                if (!Utility.Validation.zIsNullOrEmpty(objLineItem.sku)
                    && lstNames.Where(o => o.ToLower().Replace(" ", "").Replace(".", "") == objLineItem.sku.ToLower().Replace(" ", "").Replace(".", "")).ToList().Count == 0)
                    objStockItem.MAILINGNAME_LIST = new Tally.MAILINGNAME_LIST
                    {
                        MAILINGNAME = new List<string> {objLineItem.sku}
                    };

                var lstMRPDETAILS = new List<Tally.MRPDETAILS_LIST>();
                // An MRP entry is added only for a non-zero label_rate. Otherwise an empty list is
                // sent.
                if (objLineItem.label_rate!=decimal.Zero)
                {
                    var lstMRPRATEDETAILS = new List<Tally.MRPRATEDETAILS_LIST>();
                    lstMRPRATEDETAILS.Add(new Tally.MRPRATEDETAILS_LIST { STATENAME = "&#4; Any", MRPRATE = objLineItem.label_rate.ToString() });
                    lstMRPDETAILS.Add(new Tally.MRPDETAILS_LIST { FROMDATE = "20170401", TOTALVERCOUNT = "42825", VERCOUNT = "42825", lstMRPRATEDETAILS = lstMRPRATEDETAILS });
                }

                objStockItem.lstMRPDETAILS = lstMRPDETAILS;

                var lstSTANDARDCOSTLIST = new List<Tally.STANDARDCOSTLIST_LIST>();
                var lstSTANDARDPRICELIST = new List<Tally.STANDARDPRICELIST_LIST>();
                // Standard cost and price are dated at the start of the financial year from
                // getFinancialYearStartdate, formatted yyyyMMdd. A zero purchase_rate or
                // sales_rate leaves its list empty.
                var yearUST1 = getFinancialYearStartdate().ToString("yyyyMMdd");

                if (objLineItem.purchase_rate != decimal.Zero)
                {
                    lstSTANDARDCOSTLIST.Add(new Tally.STANDARDCOSTLIST_LIST { DATE = yearUST1, RATE = objLineItem.purchase_rate.ToString() });
                }
                if (objLineItem.sales_rate != decimal.Zero)
                {
                    lstSTANDARDPRICELIST.Add(new Tally.STANDARDPRICELIST_LIST { DATE = yearUST1, RATE = objLineItem.sales_rate.ToString() });
                }

                objStockItem.lstSTANDARDCOSTLIST = lstSTANDARDCOSTLIST;
                objStockItem.lstSTANDARDPRICELIST = lstSTANDARDPRICELIST;
            }

            // Confirm for items with warehouses or batches or serials
            if (objLineItem.warehouses == null || objLineItem.warehouses.Count==0)
            { // Migrate locations as warehouses
                // When the item has no warehouses, its locations are copied into the warehouse
                // fields, using location names, ids and the primary flag wherever the warehouse
                // ones are empty.
                if (objLineItem.locations != null && objLineItem.locations.Count > 0)
                {
                    foreach (var objLocation in objLineItem.locations)
                    {
                        if (Utility.Validation.zIsNullOrEmpty(objLocation.warehouse_name))
                            objLocation.warehouse_name = objLocation.location_name;
                        if (Utility.Validation.zIsNullOrEmpty(objLocation.warehouse_id))
                            objLocation.warehouse_id = objLocation.location_id;
                        if (!objLocation.is_primary.HasValue)
                            objLocation.is_primary = objLocation.is_primary_location;
                    }
                    // From here on, locations are read only through objLineItem.warehouses.
                    objLineItem.warehouses = objLineItem.locations;
                }
            }

            // True when any warehouse has positive initial stock together with at least one batch
            // or serial.
            var isTelliBatches = objLineItem.warehouses != null
                && objLineItem.warehouses.Any(o => o.initial_stock > 0 && ((o.batches != null && o.batches.Count > 0) || (o.serial_numbers != null && o.serial_numbers.Count > 0)));

            // The conditional operator binds last, so batch-wise tracking is on if any of the
            // three conditions holds.
            objStockItem.ISBATCHWISEON = isTelliBatches
                    || ((objLineItem.track_batch_number.HasValue && objLineItem.track_batch_number.Value)
                        || (objLineItem.track_serial_number.HasValue && objLineItem.track_serial_number.Value)) ? "Yes" : "No";
            
            // A missing item-level opening quantity or rate counts as 0.
            var OpeningStock = objLineItem.initial_stock.GetValueOrDefault();
            var OpeningRate = objLineItem.initial_stock_rate.GetValueOrDefault();
            var hasWarehouses = (objLineItem.warehouses != null && objLineItem.warehouses.Count > 0);
            
            // This runs for both new and existing items whenever there are warehouses or a
            // positive opening stock.
            if (hasWarehouses || OpeningStock > 0)
            { // Batches

                // Both flags start true only when warehouses exist. Any warehouse without stock,
                // any serial or plain warehouse, any batch missing the date, or the fallback batch
                // turns them off for the whole item.
                bool IsItemPerishableOn = hasWarehouses;
                bool HasMFGDate = hasWarehouses;
                double totalQty = 0;
                double totalRate = 0;
                double totalValue = 0;
                objStockItem.lstBATCHALLOCATIONS_LIST = new List<Tally.BATCHALLOCATIONS>();

                // A null warehouses list means no iterations here, leaving only the fallback batch
                // below.
                foreach (var warehouse in (objLineItem.warehouses ?? new List<ZOHO.Warehouse>()))
                {
                    if (warehouse.initial_stock > 0)
                    {
                        // The warehouse rate is used when it is positive, and the item-level
                        // opening rate otherwise. For example, a warehouse rate of 0 with an
                        // OpeningRate of 50 gives 50.
                        var warehouseRate = (warehouse.initial_stock_rate.HasValue
                            && warehouse.initial_stock_rate.Value > 0) ? warehouse.initial_stock_rate.Value : OpeningRate;
                        double warehouseQty = 0;
                        double warehouseValue = 0;
                        // Batches are used first, then serials, then a single "Primary Batch"
                        // holding the warehouse's initial_stock.
                        if (warehouse.batches != null && warehouse.batches.Count > 0)
                        {//batch
                            foreach (var batch in warehouse.batches)
                            {
                                // The quantity comes from in_quantity, and all batches in one
                                // warehouse share the warehouse rate. Values are sent negated, so
                                // 4 units at 25 give OPENINGVALUE -100.
                                var primaryQty = batch.in_quantity.HasValue ? Utility.Validation.zToDouble(batch.in_quantity).Value : 0;
                                var primaryValue = primaryQty*warehouseRate;
                                var ExpiryDate = "";
                                var MFGDate = "";

                                // Expiry dates are formatted dd-MMM-yyyy and manufacturing dates
                                // yyyyMMdd. One missing date turns off perishable or
                                // manufacturing-date tracking for the whole item.
                                if (!Utility.Validation.zIsNullOrEmpty(batch.expiry_date))
                                    ExpiryDate = ConvertorGetDate_ZBToTally(batch.expiry_date, true, "dd-MMM-yyyy");
                                else
                                    IsItemPerishableOn = false;
                                if (!Utility.Validation.zIsNullOrEmpty(batch.manufacturer_date))
                                    MFGDate = ConvertorGetDate_ZBToTally(batch.manufacturer_date, true, "yyyyMMdd");
                                else
                                    HasMFGDate = false;

                                objStockItem.lstBATCHALLOCATIONS_LIST.Add(new Tally.BATCHALLOCATIONS
                                {
                                    GODOWNNAME = warehouse.warehouse_name,
                                    BATCHNAME = batch.batch_number,
                                    OPENINGBALANCE = primaryQty.ToString(),
                                    OPENINGRATE = warehouseRate.ToString(),
                                    OPENINGVALUE = (primaryValue * -1).ToString(),
                                    EXPIRYPERIOD = ExpiryDate,
                                    MFDON = MFGDate
                                });

                                // Batch quantities, not the warehouse's initial_stock, add up to
                                // the warehouse total.
                                warehouseQty += primaryQty;
                                warehouseValue += primaryValue;
                            }
                        }
                        else if (warehouse.serial_numbers != null && warehouse.serial_numbers.Count > 0)
                        {//serials
                            // Each serial number becomes its own batch with quantity 1, so 3
                            // serials at 200 give three allocations of -200 each and a warehouse
                            // value of 600.
                            IsItemPerishableOn = false;
                            HasMFGDate = false;
                            foreach (var serial in warehouse.serial_numbers)
                            {
                                var serialQty = 1.0;
                                var serialValue = serialQty * warehouseRate;

                                objStockItem.lstBATCHALLOCATIONS_LIST.Add(new Tally.BATCHALLOCATIONS
                                {
                                    GODOWNNAME = warehouse.warehouse_name,
                                    BATCHNAME = serial, // serials as batches
                                    OPENINGBALANCE = serialQty.ToString(),
                                    OPENINGRATE = warehouseRate.ToString(),
                                    OPENINGVALUE = (serialValue * -1).ToString()
                                });

                                warehouseQty += serialQty;
                                warehouseValue += serialValue;
                            }
                        }
                        else
                        {//transfer as primary batch
                            // For example, an initial_stock of 10 at a rate of 50 gives one
                            // "Primary Batch" with balance 10 and value -500.
                            IsItemPerishableOn = false;
                            HasMFGDate = false;
                            warehouseQty = warehouse.initial_stock;
                            warehouseValue = warehouseQty*warehouseRate;
                            objStockItem.lstBATCHALLOCATIONS_LIST.Add(new Tally.BATCHALLOCATIONS
                            {
                                GODOWNNAME = warehouse.warehouse_name,
                                BATCHNAME = "Primary Batch",
                                OPENINGBALANCE = warehouseQty.ToString(),
                                OPENINGRATE = warehouseRate.ToString(),
                                OPENINGVALUE = (warehouseValue * -1).ToString()
                            });
                        }

                        totalQty += warehouseQty;
                        totalRate += warehouseRate;
                        totalValue += warehouseValue;
                    }
                    else
                    {
                        IsItemPerishableOn = false;
                        HasMFGDate = false;
                    }
                }

                // When warehouses gave no quantity but the item has an opening stock, one primary
                // batch is booked at the primary warehouse, else the first warehouse, else "Main
                // Location".
                if (totalQty <= 0 && OpeningStock > 0) // telli batches exist but no qty or record, hence to handle
                {
                    IsItemPerishableOn = false;
                    HasMFGDate = false;
                    var locationname = "Main Location"; // Tally Defaults to Main\Main Location only
                    if (hasWarehouses)
                    {
                        // Only reached with warehouses present, so warehouses[0] exists. A
                        // warehouse with no name keeps "Main Location".
                        var objWarehouse = objLineItem.warehouses.FirstOrDefault(o => o.is_primary.GetValueOrDefault()) ?? objLineItem.warehouses[0];
                        if(!Utility.Validation.zIsNullOrEmpty(objWarehouse.warehouse_name)) 
                            locationname = objWarehouse.warehouse_name;
                    }
                    // The fallback replaces the totals rather than adding to them. For example, 8
                    // at 12.5 gives a value of 100 and OPENINGVALUE -100.
                    var primaryValue = OpeningStock*OpeningRate;
                    objStockItem.lstBATCHALLOCATIONS_LIST.Add(new Tally.BATCHALLOCATIONS
                    {
                        GODOWNNAME = locationname,
                        BATCHNAME = "Primary Batch",
                        OPENINGBALANCE = OpeningStock.ToString(),
                        OPENINGRATE = OpeningRate.ToString(),
                        OPENINGVALUE = (primaryValue * -1).ToString()
                    });
                    totalQty = OpeningStock;
                    totalRate = OpeningRate;
                    totalValue = primaryValue;
                }

                // Opening quantities and batch allocations are kept only when both flags are true.
                // In every other case the allocations are dropped and no opening balance is sent.
                if (IsMasterExport && IsMigrateItemOpening) // Import as item extract
                {
                    if (totalQty > 0)
                    {//Update item properties here, if no val for item itself
                        // The rate is a weighted average. For example, 10 at 50 plus 5 at 80 gives
                        // a value of 900 and a quantity of 15, so the rate is 60 and OPENINGVALUE
                        // is -900. A zero quantity skips this to avoid dividing by zero.
                        var calcRate = totalValue/totalQty;
                        objStockItem.OPENINGBALANCE = totalQty.ToString();
                        objStockItem.OPENINGRATE = calcRate.ToString();
                        objStockItem.OPENINGVALUE = ((totalQty*calcRate)*-1.0).ToString();
                    }
                }
                else // Import as batch extract
                    objStockItem.lstBATCHALLOCATIONS_LIST = null;

                // The flags are sent as "Yes" or "No" only when this stock section ran.
                objStockItem.ISPERISHABLEON = IsItemPerishableOn ? "Yes" : "No";
                objStockItem.HASMFGDATE = HasMFGDate ? "Yes" : "No";
            }

            // The item goes out as a single message in an "All Masters" import.
            var tData = new List<Tally.TALLYMESSAGE>();
            tData.Add(new Tally.TALLYMESSAGE
            {
                STOCKITEM = objStockItem
            });
            var responseItem = UpsertTally(new Tally.ENVELOPE
            {
                HEADER = new Tally.HEADER
                {
                    TALLYREQUEST = "Import Data"
                },
                BODY = new Tally.BODY
                {
                    IMPORTDATA = new Tally.IMPORTDATA
                    {
                        REQUESTDESC = new Tally.REQUESTDESC { REPORTNAME = "All Masters" },
                        REQUESTDATA = new Tally.REQUESTDATA {lstTALLYMESSAGE = tData}
                    }
                }
            }, IsMasterExport);

            // The error text is lowercased and matched against the unit-missing message. The item
            // is built again only after the unit import succeeds.
            if (Regex.Match(responseItem.LINEERROR.ToLower(), ".*unit .* does not exist!").Success)
            { // Create unit and reattempt
                Tally.UNIT objUNIT = new Tally.UNIT();
                // The unit name is chosen the same way BASEUNITS was chosen for a new item, so the
                // created unit matches the name the item refers to.
                if (Utility.Validation.zIsNullOrEmpty(objTransLineItem.item_id))
                { // Incase of no item, Item name itself could be anything, should mark as "Unit" for no confusion
                    objUNIT.NAME = "Unit";
                }
                else
                {
                    objUNIT.NAME = CurrectUnitName(objLineItem.unit);
                }
                // The unit's UQC is taken from the source unit with the same name, compared
                // exactly and case-sensitively.
                var zohoUnits = ZU.GetList<ZOHO.UnitList>(new ZOHO.ZPara(), OrgId, false, "TU.ExportItem", AuthToken, 0, 5000, ZohoApp, true, LoginClientId);
                var existingUnit = zohoUnits.units.Where(o => o.unit == objUNIT.NAME).ToList();
                if (existingUnit.Count > 0
                    && !Utility.Validation.zIsNullOrEmpty(existingUnit[0].uqc))
                {
                    // GetUnitUQC converts the source uqc. If there is no match, no uqc, or an
                    // empty result, "UNT-UNITS" is used instead.
                    objUNIT.GSTREPUOM = GetUnitUQC(existingUnit[0].uqc);
                }

                if (Utility.Validation.zIsNullOrEmpty(objUNIT.GSTREPUOM)) objUNIT.GSTREPUOM = "UNT-UNITS";
                objUNIT.ISSIMPLEUNIT = "Yes";

                var unitData = new List<Tally.TALLYMESSAGE>();
                unitData.Add(new Tally.TALLYMESSAGE { UNIT = objUNIT });

                var responseUNIT = UpsertTally(new Tally.ENVELOPE
                {
                    HEADER = new Tally.HEADER
                    {
                        TALLYREQUEST = "Import Data"
                    },
                    BODY = new Tally.BODY
                    {
                        IMPORTDATA = new Tally.IMPORTDATA
                        {
                            REQUESTDESC = new Tally.REQUESTDESC { REPORTNAME = "All Masters" },
                            REQUESTDATA = new Tally.REQUESTDATA {lstTALLYMESSAGE = unitData}
                        }
                    }
                }, false);
                
                // A failed unit import ends the export with the unit's response. Otherwise the
                // item is retried once, with IsUnitRetried true.
                if (!responseUNIT.IsSuccess) return responseUNIT; // unit creation error
                // Recursive call if response Unit is success (created or existing)
                if (!IsUnitRetried)
                    responseItem = ExportItem(objTransLineItem, AuthToken, OrgId, IsMasterExport, true);
            }

            // To create item category if not available, (Only in case 'stock group' does not exitst, then 'category does not exist' will not arise)
            if (Regex.Match(responseItem.LINEERROR.ToLower(), ".*stock group .* does not exist!").Success)
            {
                // A missing stock group leads to exporting the item's category_id and then the
                // item again. That call leaves IsUnitRetried at its default.
                var CatError = "";
                // CatError is passed by reference to ExportItemCategory. Only the returned
                // response decides whether the retry runs.
                var responseCategory = ExportItemCategory(objLineItem.category_id, AuthToken, OrgId, ref CatError);

                // Unless the category export both succeeds and has ERRORS other than "1", its
                // response is returned as this item's result.
                if (responseCategory.IsSuccess && responseCategory.ERRORS != "1")
                {
                    // Reattempt to create Item
                    responseItem = ExportItem(objTransLineItem, AuthToken, OrgId, IsMasterExport);
                }
                else
                    return responseCategory;
            }

            // A failure of either kind gets the item name appended to LINEERROR, so a failed retry
            // is labelled at every level it passes back through.
            if (!responseItem.IsSuccess || responseItem.ERRORS=="1")
                responseItem.LINEERROR = responseItem.LINEERROR + " | Creating Item " + objLineItem.name;

            // This is the last response: the first import, or a retry's result after a unit or
            // category was created.
            return responseItem;
        }
    }
}
