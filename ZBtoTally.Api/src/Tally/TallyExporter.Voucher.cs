/*
 * Builds one import request for the accounting package from a single source document, posts it,
 * and creates any missing master record before trying again. ExportVoucher first hands payments,
 * receipts, journals, expenses, bank transactions, items and contacts to their own exporters. For
 * the six document types handled here it fetches the document and maps header fields, addresses
 * and references. It then adds a party ledger entry, one inventory or ledger entry per line, and
 * tax, reverse-charge, discount, TDS/TCS, shipping and round-off entries. The party contact is
 * exported once per contact id before the first upsert, tracked in the shared
 * lstUpdateContactList. After the upsert, a missing ledger, contact or stock item is created and
 * the whole method runs again from the fetch; split composite components go out as a consumption
 * voucher, and a totals difference under one unit is folded into ROUND OFF and sent again.
 */
using BOL;
using BOL.Tally;
using BOL.ZOHO;
using Address = BOL.ZOHO.Address;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net.Http;
using Newtonsoft.Json;
using Utility;
using System.Data;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ZBtoTally.Api.Tally
{
    public static partial class TallyExporter
    {
        /// <summary>
        /// Dispatches on VoucherType: payment and receipt, expense, bank and journal, item and
        /// contact types return from their own exporters. Only sales, purchase, credit note, vendor
        /// credit, debit note and estimate are built here; any other type gets a failure response.
        /// objCreatedTrans is only used to look up an existing voucher GUID, and every retry below
        /// passes the same arguments back in unchanged.
        /// </summary>
        public static RESPONSE ExportVoucher(string OrgId, string AuthToken, string ZBVoucherId, ENVELOPE objCreatedTrans, eVoucherType VoucherType)
        {
            //VoucherType
            if (VoucherType == eVoucherType.Payment || VoucherType == eVoucherType.Receipt)
                return ExportReceiptOrPayment(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType);
            if (VoucherType == eVoucherType.Expense || VoucherType == eVoucherType.BankTransaction || VoucherType == eVoucherType.Journal)
                return ExportJournalExpenseBank(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType);

            //Export Item Code
            if (VoucherType == eVoucherType.ItemCode)
                return ExportItem(ZU.Get<LineItem>(ZBVoucherId, OrgId, false, "", "", eZohoApp.Books, true, LoginClientId), AuthToken, OrgId);

            //Export Contact
            if (VoucherType == eVoucherType.Customer || VoucherType == eVoucherType.Supplier)
                return ExportContact(ZBVoucherId, VoucherType == eVoucherType.Customer, AuthToken, OrgId);

            bool IsSales = VoucherType == eVoucherType.Sales;
            bool IsPurchase = VoucherType == eVoucherType.Purchase;
            bool IsCN = VoucherType == eVoucherType.CreditNote;
            bool IsVC = VoucherType == eVoucherType.VendorCredit;
            bool IsDN = VoucherType == eVoucherType.DebitNote;
            bool IsES = VoucherType == eVoucherType.Estimate;
            // IsSLDN marks the customer-side documents (sales, credit note, debit note, estimate),
            // which read customer_* and place_of_supply fields. IsDNCN marks documents raised
            // against an earlier one. IsPartyDebit is true when the party ledger is debited
            // (sales, vendor credit, debit note), so every line, tax and charge entry below is
            // posted on the other side with !IsPartyDebit.
            bool IsSLDN = IsSales | IsCN | IsDN | IsES;
            bool IsDNCN = IsCN | IsVC | IsDN;
            bool IsPartyDebit = IsSales | IsVC | IsDN;

            if (!IsSales && !IsPurchase && !IsCN && !IsVC && !IsDN && !IsES)
                return new RESPONSE { IsSuccess = false, LINEERROR = "Export for this voucher type is not enabled." };

            // objZoho is typed object because the fetched class differs per type, and debit notes
            // are read as Invoice. Every later field read goes through the name-based GetProperty
            // and Getobject helpers, and reads of fields that not every type carries are wrapped
            // in try blocks.
            object objZoho;
            if (IsSales | IsDN)
                objZoho = ZU.Get<Invoice>(ZBVoucherId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
            else if (IsES)
                objZoho = ZU.Get<Estimate>(ZBVoucherId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
            else if (IsPurchase)
                objZoho = ZU.Get<Bill>(ZBVoucherId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
            else if (IsCN)
                objZoho = ZU.Get<CreditNote>(ZBVoucherId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
            else
                objZoho = ZU.Get<VendorCredit>(ZBVoucherId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
            object ErrorMessage = "";
            try
            {
                // A fetch failure is reported through the fetched object's ErrorMessage. If even
                // reading that property throws, the exception text is used instead, and any
                // non-empty value ends the export with that message.
                ErrorMessage = Getobject(objZoho, "ErrorMessage");
            }
            catch (Exception ex) { ErrorMessage = ex.Message; }

            if (!Validation.zIsNullOrEmpty(ErrorMessage))
                return new RESPONSE { IsSuccess = false, LINEERROR = ErrorMessage.ToString() };




            eVoucherType eVT = VoucherType;
            var strVoucher = BU.GetDescription(eVT);
            VOUCHER RSVOUCHER = new VOUCHER();
            // The number comes from the field that GetVoucherNumberLable names for this type.
            // Without it there is nothing to reference or to look up a GUID by, so the export
            // stops.
            RSVOUCHER.VOUCHERNUMBER = GetProperty(objZoho, GetVoucherNumberLable(VoucherType));

            if (Validation.zIsNullOrEmpty(RSVOUCHER.VOUCHERNUMBER))
                return new RESPONSE { IsSuccess = false, LINEERROR = "Voucher Number is Empty" };



            // For purchases the bill's own number is also the reference. The party bill allocation
            // uses it as its Agst Ref name, and the GUID lookup uses it in place of the voucher
            // number.
            if (IsPurchase)
                RSVOUCHER.REFERENCE = RSVOUCHER.VOUCHERNUMBER;

            RSVOUCHER.PARTYLEDGERNAME = GetProperty(objZoho, (IsSLDN) ? CS.customer_name : CS.vendor_name);
            try
            {
                // Looks up an existing voucher by party name, number and type so the import can
                // target it. If the lookup throws, REMOTEID and GUID stay unset and the voucher is
                // sent without them.
                RSVOUCHER.REMOTEID = TallyClient.GetTallyGUID(objCreatedTrans, RSVOUCHER.PARTYLEDGERNAME, (IsPurchase ? RSVOUCHER.REFERENCE : RSVOUCHER.VOUCHERNUMBER), eVT);
                RSVOUCHER.GUID = RSVOUCHER.REMOTEID;
            }
            catch { }
            RSVOUCHER.DATE = ConvertorGetDate_ZBToTally(GetProperty(objZoho, CS.date), (IsPurchase | IsSales), "yyyyMMdd");
            RSVOUCHER.VOUCHERTYPENAME = strVoucher;

            RSVOUCHER.PERSISTEDVIEW = "Invoice Voucher View";
            RSVOUCHER.EFFECTIVEDATE = RSVOUCHER.DATE;



            // The total drives both the party ledger entry and its bill allocation. For
            // customer-side documents it also anchors the round-off calculation near the end.
            double total = Convert.ToDouble(GetProperty(objZoho, CS.total));
            string partylcode = "";
            try
            {
                // partylcode holds the customer or vendor id. It is the ledger name of the party
                // entry, the key used to create the contact, and the text used to recognise a
                // missing-ledger error about the party. If the read fails it stays empty and
                // contact creation is skipped.
                partylcode = GetProperty(objZoho, (IsSLDN) ? CS.customer_id : CS.vendor_id);
            }
            catch { }

            // Sales and credit notes carry extra GST header data: the payment terms label, the
            // reference number as purchase order number dated with the voucher date, an e-way bill
            // only when a number exists, and e-invoice IRN details.
            if (IsSales | IsCN)
            {
                RSVOUCHER.BASICDUEDATEOFPYMT = GetProperty(objZoho, "payment_terms_label");
                RSVOUCHER.lstINVOICEORDERLIST_LIST = new List<INVOICEORDERLIST> {
                    new INVOICEORDERLIST
                    {
                        BASICORDERDATE = RSVOUCHER.DATE,
                        BASICPURCHASEORDERNO = GetProperty(objZoho, CS.reference_number)
                    }
                };

                string ewaybill_number = GetProperty(objZoho, "ewaybill_number");
                if (!Validation.zIsNullOrEmpty(ewaybill_number))
                {
                    RSVOUCHER.EWAYBILLDETAILSLIST = new EWAYBILLDETAILSLIST {
                        BILLNUMBER=ewaybill_number
                    };
                }

                // When einvoice_details is absent, the member access fails and the catch leaves
                // IRN, IRNACKDATE and IRNACKNO unset, so documents without an e-invoice still
                // export.
                try
                {
                    EinvoiceDetails IrnDetails = (EinvoiceDetails)Getobject(objZoho, "einvoice_details");
                    RSVOUCHER.IRN = IrnDetails.inv_ref_num;
                    RSVOUCHER.IRNACKDATE = ConvertorGetDate_ZBToTally(IrnDetails.ack_date, true, "yyyyMMdd");
                    RSVOUCHER.IRNACKNO = IrnDetails.ack_number;
                }
                catch { }
            }


            RSVOUCHER.lstALLINVENTORYENTRIES_LIST = new List<ALLINVENTORYENTRIES>();


            List<LEDGERENTRIES> lstLEDGERENTRIES = new List<LEDGERENTRIES>();
            List<ALLLEDGERENTRIES> lstALLLEDGERENTRIES = new List<ALLLEDGERENTRIES>();
            List<LineItem> objComposite = new List<LineItem>();
            List<LineItem> lstConsumption = new List<LineItem>();
            // A missing or unparsable flag counts as tax-exclusive, which selects the quantity ×
            // rate − discount line totals below.
            bool is_inclusive_tax = Validation.zToBool(GetProperty(objZoho, CS.is_inclusive_tax)) ?? false;
            // Stays 0 when the field is absent or unparsable, which also makes the document count
            // as base currency below.
            double exchange_rate = 0;
            try
            {
                exchange_rate = Convert.ToDouble(GetProperty(objZoho, CS.exchange_rate));
            }
            catch { }
            string currency_symbol = "";
            try { currency_symbol = GetProperty(objZoho, CS.currency_symbol); } catch { }
            string currency_code = "";
            try { currency_code = GetProperty(objZoho, CS.currency_code); } catch { }
            // For EUR the code replaces the symbol, so foreign amounts are prefixed with the text
            // EUR.
            if (currency_code.ToUpper() == "EUR")
                currency_symbol = currency_code;

            // Amounts use the foreign-currency form when a rate other than 1 was read and a symbol
            // exists. A rate of exactly 1 or an unread 0, or a blank symbol, keeps every amount a
            // plain base amount.
            bool is_NotBaseCurrency = exchange_rate > 0 && exchange_rate != 1 && !Validation.zIsNullOrEmpty(currency_symbol);
            bool is_reverse_charge_applied = false;
            // The flag is parsed from its lower-cased text, so True and true both work; any
            // failure leaves reverse charge off.
            try { is_reverse_charge_applied = Convert.ToBoolean(GetProperty(objZoho, CS.is_reverse_charge_applied).ToString().ToLower()); } catch { }
            // This sums every tax amount posted in the tax section, so the reverse-charge offset
            // entry can carry the same total.
            double ReverseChargeTaxInputbutnotdueAmount = 0;
            // These are filled in the TDS/TCS section and read again when a missing ledger has to
            // be created, so the new ledger gets the right parent and rate.
            string tds_tax_name = "";
            string tcs_tax_name = "";
            double tds_percent = 0;
            double tcs_percent = 0;

            RSVOUCHER.NARRATION = GetProperty(objZoho, CS.notes);
            // Inventory entries are deemed positive ("Yes") only when the party is credited, that
            // is for purchases, credit notes and estimates. For sales, vendor credits and debit
            // notes they are "No".
            string DGORCdRCN = IsPartyDebit ? "No" : "Yes";
            RSVOUCHER.CLASSNAME = "GST";
            RSVOUCHER.ISINVOICE = (IsES) ? CS.No : CS.Yes;
            Address BillTo = new Address();
            // Addresses are read by reflection with failures swallowed, so a failed read keeps the
            // empty Address created on the line before.
            try { BillTo = (Address)objZoho.GetType().GetProperty(CS.billing_address).GetValue(objZoho); } catch { }
            Address ShipTo = new Address();
            try { ShipTo = (Address)objZoho.GetType().GetProperty(CS.shipping_address).GetValue(objZoho); } catch { }

            // REFERENCE is set per type: credit notes take their invoice number, debit notes their
            // reference invoice, vendor credits their bill number, sales and estimates
            // reference_number, and purchases keep their own number. When an invoice id exists,
            // the credit note's invoice is fetched for its date, and a failed fetch aborts the
            // export.
            if (IsCN)
            {
                RSVOUCHER.REFERENCE = GetProperty(objZoho, CS.invoice_number);
                string invoice_id = GetProperty(objZoho, CS.invoice_id);
                if (!Validation.zIsNullOrEmpty(invoice_id))
                {
                    var objInvoice = ZU.Get<Invoice>(invoice_id, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
                    if (!Validation.zIsNullOrEmpty(objInvoice.ErrorMessage))
                        return new RESPONSE { IsSuccess = false, LINEERROR = objInvoice.ErrorMessage };
                    RSVOUCHER.REFERENCEDATE = Convert.ToDateTime(objInvoice.date).ToString("yyyyMMdd");

                    // IsDN is false inside this branch, so the credit note's gst_reason is the
                    // value that GetTallyGstReason maps.
                    RSVOUCHER.GSTNATUREOFRETURN = GetTallyGstReason(GetProperty(objZoho, IsDN ? CS.reason_for_debit_note : CS.gst_reason), false);
                }
            }
            else if (IsDN)
            {
                // Debit notes carry their reference invoice as an embedded object, so its number
                // and date need no second fetch.
                ReferenceInvoice ref_inv = (ReferenceInvoice)Getobject(objZoho, CS.reference_invoice);
                RSVOUCHER.REFERENCE = ref_inv.reference_invoice_number;
                RSVOUCHER.REFERENCEDATE = Convert.ToDateTime(ref_inv.reference_invoice_date).ToString("yyyyMMdd");
                RSVOUCHER.GSTNATUREOFRETURN = GetTallyGstReason(GetProperty(objZoho, IsDN ? CS.reason_for_debit_note : CS.gst_reason), false);
            }
            else if (IsVC)
            {
                // When a bill id exists, the vendor credit's bill is fetched for its date. Its
                // billing address and country then replace the vendor credit's own, and they feed
                // the address lines built below.
                RSVOUCHER.REFERENCE = GetProperty(objZoho, CS.bill_number);
                string bill_id = GetProperty(objZoho, CS.bill_id);
                if (!Validation.zIsNullOrEmpty(bill_id))
                {
                    var objBill = ZU.Get<Bill>(bill_id, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
                    if (!Validation.zIsNullOrEmpty(objBill.ErrorMessage))
                        return new RESPONSE { IsSuccess = false, LINEERROR = objBill.ErrorMessage };
                    RSVOUCHER.REFERENCEDATE = Convert.ToDateTime(objBill.date).ToString("yyyyMMdd");
                    RSVOUCHER.COUNTRYOFRESIDENCE = objBill.billing_address.country;
                    BillTo = objBill.billing_address;
                }
            }
            else if (!IsPurchase)
                RSVOUCHER.REFERENCE = GetProperty(objZoho, CS.reference_number);

            // Vendor credits already took their country from the fetched bill.
            if (!IsVC)
                RSVOUCHER.COUNTRYOFRESIDENCE = GetProperty(Getobject(objZoho, CS.billing_address), CS.country);

            // Customer-side documents take the state from place_of_supply and the others from
            // source_of_supply. A result of "0" from GetGSTState counts as no state.
            string GSTStateName = BU.GetGSTState(GetProperty(objZoho, (IsSLDN) ? CS.place_of_supply : CS.source_of_supply));
            RSVOUCHER.STATENAME = GSTStateName == "0" ? "" : GSTStateName;
            RSVOUCHER.GSTREGISTRATIONTYPE = GetGSTTreatmentZBtoTally(GetProperty(objZoho, CS.gst_treatment));

            RSVOUCHER.PARTYGSTIN = GetProperty(objZoho, CS.gst_no);

            // The billing address becomes up to four lines: address, street2, city and pin joined
            // by a hyphen (or whichever of the two exists), then state and country joined the same
            // way. An empty state falls back to the voucher's GST state.
            string ADDRESS = GetProperty(BillTo, CS.address);
            string street2 = GetProperty(BillTo, CS.street2);
            string CITY = GetProperty(BillTo, CS.city);
            string PINCODE = GetProperty(BillTo, CS.zip);
            string STATE = GetProperty(BillTo, CS.state);
            string COUNTRY = GetProperty(BillTo, CS.country);
            if (Validation.zIsNullOrEmpty(STATE))
                STATE = RSVOUCHER.STATENAME;

            // For example an empty street2, city C, pin P, state S and no country give the lines
            // [address, C-P, S].
            var lstADDRESS = new List<string>();

            if (!Validation.zIsNullOrEmpty(ADDRESS))
                lstADDRESS.Add(ADDRESS);
            if (!Validation.zIsNullOrEmpty(street2))
                lstADDRESS.Add(street2);
            if (!Validation.zIsNullOrEmpty(CITY) && !Validation.zIsNullOrEmpty(PINCODE))
                lstADDRESS.Add(CITY + "-" + PINCODE);
            else if (!Validation.zIsNullOrEmpty(CITY) && Validation.zIsNullOrEmpty(PINCODE))
                lstADDRESS.Add(CITY);
            else if (Validation.zIsNullOrEmpty(CITY) && !Validation.zIsNullOrEmpty(PINCODE))
                lstADDRESS.Add(PINCODE);
            if (!Validation.zIsNullOrEmpty(STATE) && !Validation.zIsNullOrEmpty(COUNTRY))
                lstADDRESS.Add(STATE + "-" + COUNTRY);
            else if (!Validation.zIsNullOrEmpty(STATE) && Validation.zIsNullOrEmpty(COUNTRY))
                lstADDRESS.Add(STATE);
            else if (Validation.zIsNullOrEmpty(STATE) && !Validation.zIsNullOrEmpty(COUNTRY))
                lstADDRESS.Add(COUNTRY);

            RSVOUCHER.ADDRESS_LIST = new ADDRESS_LIST
            {
                lstADDRESS = lstADDRESS
            };

            // The place of supply starts as the party's GST state. For purchase-side documents,
            // destination_of_supply replaces it when it resolves to a real state.
            string PlaceOfSupplyState = RSVOUCHER.STATENAME;
            if (!IsSLDN)
            {
                string plofsup = BU.GetGSTState(GetProperty(objZoho, CS.destination_of_supply));
                if (plofsup != "0" && !Validation.zIsNullOrEmpty(plofsup)) PlaceOfSupplyState = plofsup;
            }



            string PURGSTIN = GetProperty(objZoho, CS.gst_no);
            string BASICPURCHASEORDERDATE;
            if (!IsSLDN)
            {
                // Purchase-side documents take the consignee address and GSTIN from
                // GetPurchaseShipTo instead of the document's own shipping address, and a null
                // result becomes an empty Address. The date returned through the out parameter is
                // stored in BASICBUYERNAME.
                ShipTo = GetPurchaseShipTo(objZoho, OrgId, AuthToken, out PURGSTIN, out BASICPURCHASEORDERDATE) ?? new Address();
                RSVOUCHER.BASICBUYERNAME = BASICPURCHASEORDERDATE;

            }

            //State is important in Shipping Address.
            string SHIPSTATE = GetProperty(ShipTo, CS.state);
            string SHIPCOUNTRY = GetProperty(ShipTo, CS.country);
            // An empty ship-to state falls back to the party GST state for customer-side documents
            // and to the place of supply for the others, so the consignee has a state whenever
            // either is known.
            if (Validation.zIsNullOrEmpty(SHIPSTATE))
                SHIPSTATE = IsSLDN ? RSVOUCHER.STATENAME : PlaceOfSupplyState;
            RSVOUCHER.CONSIGNEESTATENAME = SHIPSTATE;
            RSVOUCHER.CONSIGNEECOUNTRYNAME = SHIPCOUNTRY;
            RSVOUCHER.CONSIGNEEGSTIN = PURGSTIN;

            string SHADDRESS = GetProperty(ShipTo, CS.address);
            string SHstreet2 = GetProperty(ShipTo, CS.street2);
            string SHCITY = GetProperty(ShipTo, CS.city);
            string SHPINCODE = GetProperty(ShipTo, CS.zip);

            // The consignee lines follow the same rules as the billing lines, using the ship-to
            // fields and the state chosen above.
            var lstConsigneeADDRESS = new List<string>();

            if (!Validation.zIsNullOrEmpty(SHADDRESS))
                lstConsigneeADDRESS.Add(SHADDRESS);
            if (!Validation.zIsNullOrEmpty(SHstreet2))
                lstConsigneeADDRESS.Add(SHstreet2);
            if (!Validation.zIsNullOrEmpty(SHCITY) && !Validation.zIsNullOrEmpty(SHPINCODE))
                lstConsigneeADDRESS.Add(SHCITY + "-" + SHPINCODE);
            else if (!Validation.zIsNullOrEmpty(SHCITY) && Validation.zIsNullOrEmpty(SHPINCODE))
                lstConsigneeADDRESS.Add(SHCITY);
            else if (Validation.zIsNullOrEmpty(SHCITY) && !Validation.zIsNullOrEmpty(SHPINCODE))
                lstConsigneeADDRESS.Add(SHPINCODE);
            if (!Validation.zIsNullOrEmpty(SHIPSTATE) && !Validation.zIsNullOrEmpty(SHIPCOUNTRY))
                lstConsigneeADDRESS.Add(SHIPSTATE + "-" + SHIPCOUNTRY);
            else if (!Validation.zIsNullOrEmpty(SHIPSTATE) && Validation.zIsNullOrEmpty(SHIPCOUNTRY))
                lstConsigneeADDRESS.Add(SHIPSTATE);
            else if (Validation.zIsNullOrEmpty(SHIPSTATE) && !Validation.zIsNullOrEmpty(SHIPCOUNTRY))
                lstConsigneeADDRESS.Add(SHIPCOUNTRY);

            RSVOUCHER.BASICBUYERADDRESS_LIST = new BASICBUYERADDRESS_LIST
            {
                lstBASICBUYERADDRESS = lstConsigneeADDRESS
            };
            // The ship-to pin doubles as the final destination; without a pin the field stays
            // unset.
            if (!Validation.zIsNullOrEmpty(SHPINCODE))
                RSVOUCHER.BASICFINALDESTINATION = SHPINCODE;


            RSVOUCHER.PARTYNAME = RSVOUCHER.PARTYLEDGERNAME;
            if (!Validation.zIsNullOrEmpty(PlaceOfSupplyState))
                RSVOUCHER.PLACEOFSUPPLY = PlaceOfSupplyState;
            RSVOUCHER.BASICSHIPVESSELNO = GetCustomeFieldValue(objZoho, "cf_vehicle_no");


            //PARTY LEDGER ENTRIES
            LEDGERENTRIES ItemledgerEntries = GetLEDGERENTRIES(partylcode, IsPartyDebit, total, null, null, is_NotBaseCurrency, currency_symbol, exchange_rate);
            // The party entry carries the full total on the party side, and estimates get no bill
            // allocation. Documents raised against an earlier one, and purchases, allocate Agst
            // Ref to REFERENCE. Sales open a New Ref under their own number. An empty name adds no
            // allocation.
            if (!IsES)
            {
                string ReferenceName = (IsDNCN | IsPurchase) ? RSVOUCHER.REFERENCE : RSVOUCHER.VOUCHERNUMBER;
                if (!Validation.zIsNullOrEmpty(ReferenceName))
                    ItemledgerEntries.lstBILLALLOCATIONS_LIST.Add(new BILLALLOCATIONS
                    {
                        NAME = ReferenceName,
                        BILLTYPE = (IsDNCN | IsPurchase) ? "Agst Ref" : "New Ref",
                        AMOUNT = GetAmountinOverseasFormat(IsPartyDebit, total, is_NotBaseCurrency, currency_symbol, exchange_rate)
                    });
            }
            lstLEDGERENTRIES.Add(ItemledgerEntries);


            //ITEM ENTRIES
            List<LineItemTaxis> reportTaxonitems = new List<LineItemTaxis>();
            // Each line becomes either a plain ledger entry, when no stock item id is chosen, or
            // an inventory entry with batch and accounting allocations. Its taxes are always
            // collected for the grouped tax pass.
            foreach (LineItem objLineItem in (List<LineItem>)Getobject(objZoho, CS.line_items))
            {
                string item_id = "";
                string AccItemName = Validation.zIsNullOrEmpty(objLineItem.account_name) ? "" : objLineItem.account_name;

                // && binds tighter than ||, so a line counts as stock if its product_type is
                // goods, or if it has no product_type but has an item id. A stock line with an
                // empty name uses its description as the stock item name, otherwise its item id.
                if (objLineItem.product_type != null && objLineItem.product_type.ToLower() == "goods" || objLineItem.product_type == null && !Validation.zIsNullOrEmpty(objLineItem.item_id))
                {
                    item_id = Validation.zIsNullOrEmpty(objLineItem.name) ? objLineItem.description : objLineItem.item_id;
                }
                else if (!Validation.zIsNullOrEmpty(objLineItem.item_id))//service
                {
                    // A service line with an item id becomes a stock item only when the account
                    // name, or for purchase-side documents the chart-of-accounts type, points at
                    // sales, purchase, cost of goods sold, stock or expense (the expense type only
                    // for named lines). Otherwise item_id stays empty and the line posts to its
                    // account as a ledger entry.
                    string accountType = "";
                    if (!IsSLDN)
                    {
                        ChartOfAccount COA = ZU.GetChartOfAccount(AccItemName, OrgId, AuthToken, LoginClientId, true, ZohoApp);
                        if (!Validation.zIsNullOrEmpty(COA.account_type))
                            accountType = COA.account_type.ToLower().Replace(" ", "");
                    }
                    if (AccItemName.ToLower().Contains("sales") || AccItemName.ToLower().Contains("purchase") || AccItemName.ToLower().Replace(" ", "").Contains("costofgoodssold") || AccItemName.ToLower().Contains("stock") || AccItemName.ToLower().Contains("expense") || (!Validation.zIsNullOrEmpty(accountType) && (accountType.Contains("costofgoodssold") || accountType.Contains("stock") || (!Validation.zIsNullOrEmpty(objLineItem.name) && accountType.Contains("expense")))))
                    {
                        item_id = Validation.zIsNullOrEmpty(objLineItem.item_id) ? "" : objLineItem.item_id;
                    }
                }
                // Character 0x02 in a stock item name is turned into a space. The same replacement
                // is applied to description lines and when a missing stock item is matched later.
                char splChar = '\x02';
                string splCharStr = splChar.ToString();
                if (item_id.Contains(splCharStr))
                {
                    item_id = item_id.Replace(splCharStr, " ");
                }
                // Tax-exclusive lines are recomputed as quantity × rate − line discount, rounded
                // to two places, e.g. 3 × 12.50 − 2.25 = 35.25. Tax-inclusive lines keep
                // item_total and derive the rate from it, e.g. 118 over 4 units gives 29.50.
                double nTotal = is_inclusive_tax ? objLineItem.item_total : Convert.ToDouble((objLineItem.quantity * objLineItem.rate - objLineItem.discount_amount).ToString("0.00"));
                double nRate = is_inclusive_tax ? Convert.ToDouble((nTotal / objLineItem.quantity).ToString("0.00")) : objLineItem.rate;

                // Non-stock lines post nTotal on the non-party side to the line's account;
                // documents from the Billing app always use Sales.
                if (Validation.zIsNullOrEmpty(item_id))
                {
                    if (ZohoApp == eZohoApp.Billing)
                        objLineItem.account_name = "Sales";
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(objLineItem.account_name, !IsPartyDebit, nTotal, null, null, is_NotBaseCurrency, currency_symbol, exchange_rate));
                }
                else
                {
                    // Only sales lines flagged as combo products are looked up as composite items.
                    bool isAccessories = IsSales && objLineItem.is_combo_product != null && (bool)objLineItem.is_combo_product;

                    var VCHSHADENAME = new VCHSHADENAME_LIST();
                    var VCHPRODUCTNAME = new VCHPRODUCTNAME_LIST();

                    if (isAccessories)
                    {
                        CompositeItem CI = ZU.Get<CompositeItem>(objLineItem.item_id, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
                        if (!Validation.zIsNullOrEmpty(CI.ErrorMessage))
                            return new RESPONSE { IsSuccess = false, LINEERROR = CI.ErrorMessage };
                        // The composite is split only when its custom flag parses to true.
                        // Otherwise the line stays a single stock entry under its own item id.
                        bool IsAsianPaint = false;
                        if (CI.custom_fields != null)
                        {
                            var cf_is_asian_paint_product = CI.custom_fields.Where(o => o.placeholder.ToLower() == "cf_is_asian_paint_product").ToList();
                            if (cf_is_asian_paint_product.Count > 0 && !Validation.zIsNullOrEmpty(cf_is_asian_paint_product[0].value))
                            {
                                IsAsianPaint = Convert.ToBoolean(cf_is_asian_paint_product[0].value);
                            }
                        }
                        if (IsAsianPaint)
                        {
                            bool IsFirst = true;
                            // Components are taken largest quantity first. The first becomes this
                            // entry's stock item and is kept in objComposite for matching a
                            // missing-item error later. Every other component goes to
                            // lstConsumption for the consumption voucher sent after the main
                            // upsert.
                            foreach (LineItem item in CI.composite_component_items.OrderByDescending(o => o.quantity))
                            {
                                if (IsFirst)
                                {
                                    item_id = item.name == "" ? item.description : item.item_id;
                                    objComposite.Add(item);
                                    IsFirst = false;

                                    //get shade color                                    
                                    if (CI.custom_fields != null)
                                    {
                                        // The first component is fetched for its cf_product_name,
                                        // and a fetch error aborts the whole export.
                                        LineItem CIC = ZU.Get<LineItem>(item.item_id, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
                                        if (!Validation.zIsNullOrEmpty(CIC.ErrorMessage))
                                            return new RESPONSE { IsSuccess = false, LINEERROR = CIC.ErrorMessage };

                                        // The shade is the first four characters of the line name
                                        // plus the cf_shades value with that prefix removed, and a
                                        // trailing * gets a 2 appended. For example prefix AB12
                                        // and cf_shades "AB12 Blue*" give "AB12 - Blue*2".
                                        string BaseShadeCode = (objLineItem.name ?? "").Length >= 4 ? objLineItem.name.Substring(0, 4) : (objLineItem.name ?? "");
                                        string Shades = BaseShadeCode;

                                        string cf_shades = ZU.GetCustomFieldValue(CI.custom_fields, "cf_shades");
                                        if (!Validation.zIsNullOrEmpty(cf_shades))
                                        {
                                            Shades = Shades + " - " + (BaseShadeCode == "" ? cf_shades : cf_shades.Replace(BaseShadeCode, "")).Trim();
                                            if (Shades.EndsWith("*"))
                                                Shades = Shades + "2";
                                        }
                                        VCHSHADENAME.VCHSHADENAME = Shades;
                                        VCHPRODUCTNAME.VCHPRODUCTNAME = ZU.GetCustomFieldValue(CIC.custom_fields, "cf_product_name");
                                    }
                                }
                                else
                                {
                                    lstConsumption.Add(item);
                                }
                            }
                        }
                    }

                    // Foreign rates are written as symbol and rate followed by the base-currency
                    // value, e.g. $10 = 800.00 at an exchange rate of 80.
                    string nRates = nRate.ToString();
                    if (is_NotBaseCurrency)
                        nRates = currency_symbol + nRates + " = " + (nRate * exchange_rate).ToString("0.00");

                    BASICUSERDESCRIPTION_LIST basicuserDescription = new BASICUSERDESCRIPTION_LIST
                    {
                        BASICUSERDESCRIPTION = new List<string>()
                    };
                    // Each non-empty line of the description becomes one description entry, with
                    // 0x02 replaced by a space.
                    if (!Validation.zIsNullOrEmpty(objLineItem.description))
                    {
                        foreach (string desc in objLineItem.description.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            basicuserDescription.BASICUSERDESCRIPTION.Add(desc.Replace(splCharStr, " "));
                        }
                    }

                    // When there is no single line discount and prices exclude tax, each entry in
                    // discounts is subtracted from nTotal. The inventory amount, the Primary Batch
                    // row and the accounting allocation below all use this reduced nTotal.
                    if (objLineItem.discount_amount == 0 && !is_inclusive_tax)
                    {
                        foreach (APMultipleDiscount discount in objLineItem.discounts)
                            nTotal = nTotal - (double)discount.discount_amount;
                    }


                    var inventoryEntry = new ALLINVENTORYENTRIES
                    {
                        STOCKITEMNAME = item_id,
                        ACTUALQTY = objLineItem.quantity.ToString(),
                        BILLEDQTY = objLineItem.quantity.ToString(),
                        lstBATCHALLOCATIONS_LIST = new List<BATCHALLOCATIONS>(),
                        lstACCOUNTINGALLOCATIONS_LIST = new List<ACCOUNTINGALLOCATIONS>(),
                        VCHSHADENAME_LIST = VCHSHADENAME,
                        VCHPRODUCTNAME_LIST = VCHPRODUCTNAME,
                        UDF_ITCZOHODISRS1_LIST = new List<UDF_ITCZOHODISRS1>(),
                        UDF_ITCZOHODISRS2_LIST = new List<UDF_ITCZOHODISRS2>(),
                        UDF_ITCZOHODISRS3_LIST = new List<UDF_ITCZOHODISRS3>(),
                        UDF_ITCZOHODISPER2_LIST = new List<UDF_ITCZOHODISPER2>(),
                        UDF_ITCZOHODISPER3_LIST = new List<UDF_ITCZOHODISPER3>(),
                        RATEOFVAT = "0",
                        lstBASICUSERDESCRIPTION_LIST = basicuserDescription,
                        ISDEEMEDPOSITIVE = DGORCdRCN,
                        ISLASTDEEMEDPOSITIVE = DGORCdRCN,
                        RATE = nRates,
                        AMOUNT = GetAmountinOverseasFormat(!IsPartyDebit, nTotal, is_NotBaseCurrency, currency_symbol, exchange_rate)


                    };


                    // A percentage discount text is passed through as it is. A flat discount is
                    // spread per unit, e.g. 20 off 4 units gives 5.00 per unit, and 5.90
                    // tax-inclusive at 18%.
                    if (objLineItem.discount != null && objLineItem.discount.Contains("%"))
                    {
                        inventoryEntry.DISCOUNT = objLineItem.discount;
                    }
                    else if (objLineItem.discount_amount > 0)
                    {
                        double DISOUNTINRSVOL = objLineItem.discount_amount / objLineItem.quantity;
                        inventoryEntry.DISOUNTINRSVOL_LIST = new DISOUNTINRSVOL_LIST
                        {
                            DISOUNTINRSVOL = GetAmountinOverseasFormat(false, DISOUNTINRSVOL, is_NotBaseCurrency, currency_symbol, exchange_rate)
                        };
                        inventoryEntry.DISOUNTINRS_LIST = new DISOUNTINRS_LIST
                        {
                            DISOUNTINRS = GetAmountinOverseasFormat(false, DISOUNTINRSVOL, is_NotBaseCurrency, currency_symbol, exchange_rate)
                        };
                        inventoryEntry.DISOUNTINRSINCL_LIST = new DISOUNTINRSINCL_LIST
                        {
                            DISOUNTINRSINCL = GetAmountinOverseasFormat(false, DISOUNTINRSVOL + DISOUNTINRSVOL * objLineItem.tax_percentage / 100, is_NotBaseCurrency, currency_symbol, exchange_rate)
                        };
                    }
                    // Only the first three entries of discounts are mapped. A positive percentage
                    // in slot 1 replaces DISCOUNT, and in slots 2 and 3 it goes to the percent
                    // fields without the % sign. Otherwise the flat amount goes to the matching
                    // amount field.
                    if (objLineItem.discounts != null && objLineItem.discounts.Count > 0)
                    {
                        int i = 1;
                        foreach (APMultipleDiscount discount in objLineItem.discounts)
                        {
                            switch (i)
                            {
                                case 1:
                                    {
                                        // Replace is called on discount_percent directly, so the
                                        // field must be non-null. A non-numeric value gives null,
                                        // which never compares as greater than zero, so it falls
                                        // to the amount field.
                                        double? discount_percent = Validation.zToDouble(discount.discount_percent.Replace("%", ""));
                                        if (discount_percent > 0)
                                        {
                                            inventoryEntry.DISCOUNT = discount.discount_percent;
                                        }
                                        else
                                        {
                                            inventoryEntry.UDF_ITCZOHODISRS1_LIST.Add(new UDF_ITCZOHODISRS1 { Value = discount.discount_amount.ToString() });
                                        }
                                        break;
                                    }
                                case 2:
                                    {
                                        double? discount_percent = Validation.zToDouble(discount.discount_percent.Replace("%", ""));
                                        if (discount_percent > 0)
                                        {
                                            inventoryEntry.UDF_ITCZOHODISPER2_LIST.Add(new UDF_ITCZOHODISPER2 { Value = discount.discount_percent.Replace("%", "").ToString() });
                                        }
                                        else
                                        {
                                            inventoryEntry.UDF_ITCZOHODISRS2_LIST.Add(new UDF_ITCZOHODISRS2 { Value = discount.discount_amount.ToString() });
                                        }
                                        break;
                                    }
                                case 3:
                                    {
                                        double? discount_percent = Validation.zToDouble(discount.discount_percent.Replace("%", ""));
                                        if (discount_percent > 0)
                                        {
                                            inventoryEntry.UDF_ITCZOHODISPER3_LIST.Add(new UDF_ITCZOHODISPER3 { Value = discount.discount_percent.Replace("%", "").ToString() });
                                        }
                                        else
                                        {
                                            inventoryEntry.UDF_ITCZOHODISRS3_LIST.Add(new UDF_ITCZOHODISRS3 { Value = discount.discount_amount.ToString() });
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                            i = i + 1;
                            // The loop stops after the third discount, so any further entries are
                            // ignored.
                            if (i > 3)
                                break;
                        }


                    }

                    // The godown name falls back from warehouse_name to location_name and then to
                    // "Main Location".
                    string warehouse_name = Validation.zIsNullOrEmpty(objLineItem.warehouse_name) ? "" : objLineItem.warehouse_name;
                    if (Validation.zIsNullOrEmpty(warehouse_name) && !Validation.zIsNullOrEmpty(objLineItem.location_name))
                        warehouse_name = objLineItem.location_name;
                    if (Validation.zIsNullOrEmpty(warehouse_name))
                        warehouse_name = "Main Location";

                    // Allocation rows are chosen in this order: batches, then serial numbers, then
                    // storages, and otherwise a single Primary Batch row for the whole quantity.
                    // Customer-side documents read out_quantity and the others in_quantity.
                    if (objLineItem.batches != null && objLineItem.batches.Count > 0)
                    {
                        foreach (Batches batch in objLineItem.batches)
                        {

                            double out_quantity = 0;
                            // With per-storage rows, a batch is split across godowns and each row
                            // is named after its storage.
                            if (batch.storages != null && batch.storages.Count > 0)
                            {
                                foreach (Storage storage in batch.storages)
                                {
                                    out_quantity = IsSLDN ? storage.out_quantity : storage.in_quantity;

                                    // When the multiple discounts sum to more than zero, the
                                    // per-unit discount is taken off the rate before multiplying.
                                    // For example rate 100 with 30 off over 3 units and 2 units
                                    // out gives (100 − 10) × 2 = 180.
                                    double locnTotal = out_quantity * nRate;
                                    if (objLineItem.discounts.Count > 0)
                                    {
                                        double TotalDiscount = 0;
                                        foreach (APMultipleDiscount discount in objLineItem.discounts)
                                        {
                                            TotalDiscount = TotalDiscount + (discount.discount_amount ?? 0);
                                        }
                                        if (TotalDiscount > 0)
                                        {
                                            locnTotal = nRate;
                                            locnTotal = locnTotal - TotalDiscount / objLineItem.quantity; ;
                                            locnTotal = locnTotal * out_quantity;
                                        }
                                    }


                                    // Expiry is written as dd-MMM-yyyy while the manufacturing
                                    // date uses yyyyMMdd.
                                    string EXPIRYPERIOD = ConvertorGetDate_ZBToTally(batch.expiry_date, true, "dd-MMM-yyyy");
                                    string MFDON = ConvertorGetDate_ZBToTally(batch.manufacturer_date, true, "yyyyMMdd");
                                    inventoryEntry.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS()
                                    {
                                        GODOWNNAME = storage.storage_name,
                                        BATCHNAME = batch.batch_number,
                                        AMOUNT= GetAmountinOverseasFormat(!IsPartyDebit, locnTotal, is_NotBaseCurrency, currency_symbol, exchange_rate),
                                        ACTUALQTY = out_quantity.ToString(),
                                        BILLEDQTY = out_quantity.ToString(),
                                        INCLVATRATE = is_inclusive_tax ? GetAmountinOverseasFormat(false, locnTotal, is_NotBaseCurrency, currency_symbol, exchange_rate) : "",
                                        EXPIRYPERIOD = EXPIRYPERIOD,
                                        MFDON = MFDON
                                    });
                                }
                            }
                            else
                            {
                                // Batches without storage rows read the quantity text on the batch
                                // itself. A missing or unparsable value counts as zero, which
                                // gives a zero-quantity row.
                                out_quantity = IsSLDN ? (Validation.zToDouble(batch.out_quantity) ?? 0) : (Validation.zToDouble(batch.in_quantity) ?? 0);

                                double locnTotal = out_quantity * nRate;
                                if (objLineItem.discounts.Count > 0)
                                {
                                    double TotalDiscount = 0;
                                    foreach (APMultipleDiscount discount in objLineItem.discounts)
                                    {
                                        TotalDiscount = TotalDiscount + (discount.discount_amount ?? 0);
                                    }
                                    if (TotalDiscount > 0)
                                    {
                                        locnTotal = nRate;
                                        locnTotal = locnTotal - TotalDiscount / objLineItem.quantity; ;
                                        locnTotal = locnTotal * out_quantity;
                                    }
                                }

                                string EXPIRYPERIOD = ConvertorGetDate_ZBToTally(batch.expiry_date, true, "dd-MMM-yyyy");
                                string MFDON = ConvertorGetDate_ZBToTally(batch.manufacturer_date, true, "yyyyMMdd");
                                inventoryEntry.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS()
                                {
                                    GODOWNNAME = warehouse_name,
                                    BATCHNAME = batch.batch_number,
                                    AMOUNT = GetAmountinOverseasFormat(!IsPartyDebit, locnTotal, is_NotBaseCurrency, currency_symbol, exchange_rate),
                                    ACTUALQTY = out_quantity.ToString(),
                                    BILLEDQTY = out_quantity.ToString(),
                                    INCLVATRATE = is_inclusive_tax ? GetAmountinOverseasFormat(false, locnTotal, is_NotBaseCurrency, currency_symbol, exchange_rate) : "",
                                    EXPIRYPERIOD = EXPIRYPERIOD,
                                    MFDON = MFDON
                                });
                            }
                        }
                    }
                    else if (objLineItem.serial_numbers != null && objLineItem.serial_numbers.Count > 0)
                    {
                        // Each serial number is its own one-unit row at nRate, so the rows sum to
                        // quantity × nRate.
                        foreach (string serial_number in objLineItem.serial_numbers)
                        {
                            inventoryEntry.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS()
                            {
                                GODOWNNAME = warehouse_name,
                                BATCHNAME = serial_number,
                                AMOUNT = GetAmountinOverseasFormat(!IsPartyDebit, nRate, is_NotBaseCurrency, currency_symbol, exchange_rate),
                                ACTUALQTY = "1",
                                BILLEDQTY = "1",
                                INCLVATRATE = is_inclusive_tax ? GetAmountinOverseasFormat(false, nRate, is_NotBaseCurrency, currency_symbol, exchange_rate) : "",
                            });
                        }
                    }
                    else if (objLineItem.storages != null && objLineItem.storages.Count > 0)
                    {
                        foreach (Storage storage in objLineItem.storages)
                        {
                            // Storage rows use the storage as GODOWNNAME and the warehouse as
                            // BATCHNAME. The rate is the inclusive per-unit value or the plain
                            // rate, while the inclusive-rate field uses quantity × the plain rate.
                            double Quantity = IsSLDN ? storage.out_quantity : storage.in_quantity;

                            double atRate = is_inclusive_tax ? Convert.ToDouble((nTotal / objLineItem.quantity).ToString("0.00")) : objLineItem.rate;

                            double locnTotal = Quantity * atRate;
                            inventoryEntry.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS()
                            {
                                GODOWNNAME = storage.storage_name,
                                BATCHNAME = warehouse_name,
                                AMOUNT = GetAmountinOverseasFormat(!IsPartyDebit, locnTotal, is_NotBaseCurrency, currency_symbol, exchange_rate),
                                ACTUALQTY = Quantity.ToString(),
                                BILLEDQTY = Quantity.ToString(),
                                INCLVATRATE = is_inclusive_tax ? GetAmountinOverseasFormat(false, Quantity * objLineItem.rate, is_NotBaseCurrency, currency_symbol, exchange_rate) : "",
                            });
                        }
                    }
                    else
                    {
                        // Without batches, serials or storages, one row carries the whole line
                        // quantity and nTotal.
                        inventoryEntry.lstBATCHALLOCATIONS_LIST.Add(new BATCHALLOCATIONS()
                        {
                            GODOWNNAME = warehouse_name,
                            BATCHNAME = "Primary Batch",
                            AMOUNT = GetAmountinOverseasFormat(!IsPartyDebit, nTotal, is_NotBaseCurrency, currency_symbol, exchange_rate),
                            ACTUALQTY = objLineItem.quantity.ToString(),
                            BILLEDQTY = objLineItem.quantity.ToString(),
                            INCLVATRATE = is_inclusive_tax ? GetAmountinOverseasFormat(false, objLineItem.quantity * objLineItem.rate, is_NotBaseCurrency, currency_symbol, exchange_rate) : ""
                        });
                    }

                    // When the line has no account, Billing defaults to Sales and Inventory to
                    // Sales or Purchase by side. Other apps leave it empty, and the inventory
                    // entry then gets no accounting allocation.
                    if (ZohoApp == eZohoApp.Billing)
                    {
                        if (AccItemName == null || (AccItemName != null && Validation.zIsNullOrEmpty(AccItemName)))
                            AccItemName = "Sales";
                    }
                    else if (ZohoApp == eZohoApp.Inventory)
                    {
                        if (AccItemName == null || (AccItemName != null && Validation.zIsNullOrEmpty(AccItemName)))
                            AccItemName = IsSLDN ? "Sales" : "Purchase";
                    }
                    if (AccItemName != null && !Validation.zIsNullOrEmpty(AccItemName))
                    {
                        // In Group mode, taxed lines on a sales, purchase, cost-of-goods, stock or
                        // (for named lines) expense account collapse into one Sales or Purchase
                        // ledger. When eSeparateSalesPurchaseLedgerTaxPercentageWise is Yes there
                        // is one ledger per rate, e.g. 18% gives "Sales @ 18%". Untaxed purchase
                        // lines map to Purchase, and untaxed sales lines keep their account.
                        if ((IsSLDN ? ZBtoTallySalesAccountAs : ZBtoTallyPurchaseAccountAs) == eZBtoTallyAccountAs.Group)
                        {
                            if (objLineItem.tax_percentage > 0)
                            {
                                string accountType = "";
                                if (!IsSLDN)
                                {
                                    ChartOfAccount COA = ZU.GetChartOfAccount(AccItemName, OrgId, AuthToken, LoginClientId, true, ZohoApp);
                                    if (!Validation.zIsNullOrEmpty(COA.account_type))
                                        accountType = COA.account_type.ToLower().Replace(" ", "");
                                }
                                if (AccItemName.ToLower().Contains("sales") || AccItemName.ToLower().Contains("purchase") || (!Validation.zIsNullOrEmpty(accountType) && (accountType.Contains("costofgoodssold") || accountType.Contains("stock") || (!Validation.zIsNullOrEmpty(objLineItem.name) && accountType.Contains("expense")))))
                                {
                                    if (eSeparateSalesPurchaseLedgerTaxPercentageWise == eYesNo.No)
                                        AccItemName = IsSLDN ? "Sales" : "Purchase";
                                    else
                                        AccItemName = (IsSLDN ? "Sales" : "Purchase") + " @ " + objLineItem.tax_percentage.ToString() + "%";
                                }

                            }
                            else if (IsPurchase)
                                AccItemName = "Purchase";
                        }
                        inventoryEntry.lstACCOUNTINGALLOCATIONS_LIST.Add(
                          new ACCOUNTINGALLOCATIONS()
                          {
                              LEDGERNAME = AccItemName,
                              AMOUNT = GetAmountinOverseasFormat(!IsPartyDebit, nTotal, is_NotBaseCurrency, currency_symbol, exchange_rate)
                          });
                    }
                    RSVOUCHER.lstALLINVENTORYENTRIES_LIST.Add(inventoryEntry);
                }
                // Line taxes are gathered for every line, stock or not, for the grouped tax pass.
                reportTaxonitems.AddRange(objLineItem.line_item_taxes);
            }




            // TAX ENTRIES
            List<Tax> taxes = (List<Tax>)Getobject(objZoho, CS.taxes);

            // Tax ledgers come from the document-level tax summary. With reverse charge,
            // reverse_charge_vat_summary replaces that summary when it can be read.
            if (is_reverse_charge_applied)
            {
                try
                {
                    taxes = (List<Tax>)Getobject(objZoho, CS.reverse_charge_vat_summary);
                }
                catch { }
            }

            ReverseChargeTaxInputbutnotdueAmount = 0;

            var TaxNameTaxTypeList = new List<string>();

            foreach (Tax tax in taxes)
            {
                // When eKeepSeparateInputOutputGST is Yes, GST, standard-rate, zero-rate and VAT
                // ledgers are prefixed Output for customer-side documents and Input otherwise.
                // Cess ledgers never get the prefix.
                string _tax_name = eKeepSeparateInputOutputGST == eYesNo.Yes ? ((IsSLDN) ? "Output " : "Input ") : "";
                // The checks run in this order, so a name containing both a GST token and cess
                // goes to GST. A tax that matches none of them posts no entry, but its amount is
                // still added to the reverse-charge total. Names are recorded lower-case in
                // TaxNameTaxTypeList, except zero-rate ones, so the grouped pass can skip taxes
                // already posted.
                if (tax.tax_name.ToLower().Contains("sgst") || tax.tax_name.ToLower().Contains("cgst") || tax.tax_name.ToLower().Contains("igst"))
                {
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + tax.tax_name, !IsPartyDebit, tax.tax_amount, "Normal Rounding", "GST", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    TaxNameTaxTypeList.Add(tax.tax_name.ToLower());
                }
                else if (tax.tax_name.ToLower().Contains("cess"))
                {
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(tax.tax_name, !IsPartyDebit, tax.tax_amount, "Normal Rounding", "CESS", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    TaxNameTaxTypeList.Add(tax.tax_name.ToLower());
                }
                else if (tax.tax_name.ToLower().Contains("standard rate"))
                {
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + tax.tax_name, !IsPartyDebit, tax.tax_amount, "", "Standard Rate", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    TaxNameTaxTypeList.Add(tax.tax_name.ToLower());
                }
                else if (tax.tax_name.ToLower().Contains("zero rate"))
                {
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + tax.tax_name, !IsPartyDebit, tax.tax_amount, "", "Zero Rated", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    TaxNameTaxTypeList.Add(tax.tax_name);
                }
                else if (tax.tax_name.ToLower().Contains("vat"))
                {
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + tax.tax_name, !IsPartyDebit, tax.tax_amount, "", "VAT", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    TaxNameTaxTypeList.Add(tax.tax_name.ToLower());
                }

                ReverseChargeTaxInputbutnotdueAmount += tax.tax_amount;
            }

            // For one hard-coded OrgId the line taxes are also regrouped by percentage and
            // specific type, with the amounts summed and the name and id taken from the first tax
            // in each group.
            if (OrgId == "60027285967")
            {
                foreach (BOL.ZOHO.LineItemTaxis VoucherCapture in (from x in reportTaxonitems
                                                                   group x by new { x.tax_percentage, x.tax_specific_type }
                    into g
                                                                   select new BOL.ZOHO.LineItemTaxis
                                                                   {
                                                                       tax_id = g.First().tax_id,
                                                                       tax_name = g.First().tax_name,
                                                                       tax_percentage = g.Key.tax_percentage,
                                                                       tax_specific_type = g.Key.tax_specific_type,
                                                                       tax_amount = g.Sum(x => x.tax_amount),
                                                                       tax_amount_formatted = g.First().tax_amount_formatted,
                                                                   }).ToList())
                {
                    double Value = VoucherCapture.tax_amount;
                    string _tax_name = eKeepSeparateInputOutputGST == eYesNo.Yes ? ((IsSLDN) ? "Output " : "Input ") : "";
                    // A GST group is skipped when its name, or its specific type followed by its
                    // percentage, was already posted from the summary. Otherwise it posts to a
                    // ledger named prefix + type + percentage, e.g. type CGST at 9 gives Output
                    // CGST9 with the prefix on.
                    if (VoucherCapture.tax_name.ToLower().Contains("sgst") || VoucherCapture.tax_name.ToLower().Contains("cgst") || VoucherCapture.tax_name.ToLower().Contains("igst") || VoucherCapture.tax_specific_type.ToLower().Contains("sgst") || VoucherCapture.tax_specific_type.ToLower().Contains("cgst") || VoucherCapture.tax_specific_type.ToLower().Contains("igst"))
                    {
                        if (TaxNameTaxTypeList.Contains(VoucherCapture.tax_name.ToLower()))
                            continue;
                        if (TaxNameTaxTypeList.Contains(VoucherCapture.tax_specific_type.ToLower() + VoucherCapture.tax_percentage))
                            continue;
                        lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + VoucherCapture.tax_specific_type + VoucherCapture.tax_percentage, !IsPartyDebit, Value, "Normal Rounding", "GST", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    }
                    else if (VoucherCapture.tax_name.ToLower().Contains("cess"))
                    {
                        lstLEDGERENTRIES.Add(GetLEDGERENTRIES(VoucherCapture.tax_name, !IsPartyDebit, Value, "Normal Rounding", "CESS", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    }
                    else if (VoucherCapture.tax_name.ToLower().Contains("standard rate"))
                    {
                        lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + VoucherCapture.tax_name, !IsPartyDebit, Value, "", "Standard Rate", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    }
                    else if (VoucherCapture.tax_name.ToLower().Contains("zero rate"))
                    {
                        lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + VoucherCapture.tax_name, !IsPartyDebit, Value, "", "Zero Rated", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    }
                    else if (VoucherCapture.tax_name.ToLower().Contains("vat"))
                    {
                        lstLEDGERENTRIES.Add(GetLEDGERENTRIES(_tax_name + VoucherCapture.tax_name, !IsPartyDebit, Value, "", "VAT", is_NotBaseCurrency, currency_symbol, exchange_rate));
                    }
                    // Groups skipped by continue never reach this line, so only newly posted
                    // amounts add to the reverse-charge total.
                    ReverseChargeTaxInputbutnotdueAmount += Value;
                }
            }

            // The reverse-charge entry sits on the party side for the sum of the posted taxes, so
            // it cancels the tax entries in the voucher total.
            if (is_reverse_charge_applied)
            {
                lstLEDGERENTRIES.Add(GetLEDGERENTRIES(CS.ReverseChargeTaxInputbutnotdueChartOfAccountName, IsPartyDebit, ReverseChargeTaxInputbutnotdueAmount, null, null, is_NotBaseCurrency, currency_symbol, exchange_rate));
            }





            //Discount
            double discount_amount = Convert.ToDouble(GetProperty(objZoho, CS.discount_amount));
            // A document-level discount is posted on the line side with a negated amount, so it
            // lowers the voucher total. Customer-side documents look up the Discount Given
            // account, then the first local income account whose name contains discount, then the
            // literal name. The others use the account named by discount_account_id.
            if (discount_amount != 0)
            {
                string DiscountReceivedorGiven = "Discount Given";
                if (IsSLDN)
                {
                    DiscountReceivedorGiven = ZU.GetChartOfAccount("Discount Given", OrgId, AuthToken, LoginClientId, false, ZohoApp).account_name;
                    if (Validation.zIsNullOrEmpty(DiscountReceivedorGiven))
                    {
                        List<ChartOfAccount> ChOl = ZU.lstChartOfAccountLocal.Where(o => o.account_type.ToLower() == "income" && o.account_name.ToLower().Contains("discount")).ToList();
                        DiscountReceivedorGiven = ChOl.Count > 0 ? ChOl[0].account_name : "Discount Given";
                    }
                }
                else
                {
                    DiscountReceivedorGiven = ZU.GetChartOfAccount(GetProperty(objZoho, CS.discount_account_id), OrgId, AuthToken, LoginClientId, false, ZohoApp).account_name;
                }
                LEDGERENTRIES Discount = GetLEDGERENTRIES(DiscountReceivedorGiven, !IsPartyDebit, discount_amount * -1, "Normal Rounding", "As User Defined Value", is_NotBaseCurrency, currency_symbol, exchange_rate);
                // A percentage discount also records its rate, e.g. "10%" is stored as 10.
                if (GetProperty(objZoho, CS.discount).Contains("%"))
                {
                    Discount.BASICRATEOFINVOICETAX_LIST = new BASICRATEOFINVOICETAX_LIST
                    {
                        BASICRATEOFINVOICETAX = GetProperty(objZoho, CS.discount).Replace("%", "")
                    };
                }
                lstLEDGERENTRIES.Add(Discount);
            }


            //TCS or TDS

            double tax_amount = 0;
            // TDS first comes from the header tds_amount. The ledger name prefers tds_tax_name,
            // then the name looked up by tds_tax_id, then the default receivable or payable
            // ledger. The amount is negated so the entry lowers the total, and tax_amount keeps
            // the negated figure for the round-off below. Any exception in this block drops TDS
            // without an error.
            double TdsTcs = 0;
            try
            {
                TdsTcs = Convert.ToDouble(GetProperty(objZoho, CS.tds_amount));
                if (TdsTcs != 0)
                {
                    tax_amount = TdsTcs * -1; LEDGERENTRIES TDSPayableReceivable;
                    string _tax_name = (IsSales) ? CS.TDSReceivable : CS.TDSPayable;
                    try { tds_tax_name = GetProperty(objZoho, CS.tds_tax_name); } catch { }
                    if (Validation.zIsNullOrEmpty(tds_tax_name))
                    {
                        try { tds_tax_name = ZU.GetOtherTax(GetProperty(objZoho, CS.tds_tax_id), OrgId, AuthToken, LoginClientId, ZohoApp).tax_name; } catch { }
                    }
                    if (!Validation.zIsNullOrEmpty(tds_tax_name))
                        _tax_name = tds_tax_name;
                    TDSPayableReceivable = GetLEDGERENTRIES(_tax_name, !IsPartyDebit, tax_amount, "Normal Rounding", "As User Defined Value", is_NotBaseCurrency, currency_symbol, exchange_rate);
                    lstLEDGERENTRIES.Add(TDSPayableReceivable);
                    try { tds_percent = Convert.ToDouble(GetProperty(objZoho, CS.tds_percent)); } catch { }
                }
            }
            catch { }

            // Only when the header has no TDS are the tds_summary entries posted, each as its own
            // negated entry. tax_amount sums them as positive values and is then rounded and
            // negated, e.g. 10.004 and 5 give 15.00 and then −15.
            if (TdsTcs == 0)
            {
                try
                {
                    foreach (TdsSummary tds in (List<TdsSummary>)Getobject(objZoho, CS.tds_summary))
                    {
                        TdsTcs = Convert.ToDouble(GetProperty(tds, CS.tds_amount));
                        if (TdsTcs != 0)
                        {
                            tax_amount += TdsTcs; LEDGERENTRIES TDSPayableReceivable;
                            string _tax_name = (IsSales) ? CS.TDSReceivable : CS.TDSPayable;
                            try { tds_tax_name = GetProperty(tds, CS.tds_name); } catch { }
                            if (Validation.zIsNullOrEmpty(tds_tax_name))
                            {
                                try { tds_tax_name = ZU.GetOtherTax(GetProperty(tds, CS.tds_tax_id), OrgId, AuthToken, LoginClientId, ZohoApp).tax_name; } catch { }
                            }
                            if (!Validation.zIsNullOrEmpty(tds_tax_name))
                                _tax_name = tds_tax_name;
                            double TDSTotal = TdsTcs * -1;
                            TDSPayableReceivable = GetLEDGERENTRIES(_tax_name, !IsPartyDebit, TDSTotal, "Normal Rounding", "As User Defined Value", is_NotBaseCurrency, currency_symbol, exchange_rate);
                            lstLEDGERENTRIES.Add(TDSPayableReceivable);
                            try { tds_percent = Convert.ToDouble(GetProperty(tds, CS.tds_percentage)); } catch { }

                        }
                    }
                    if (tax_amount != 0)
                    {
                        tax_amount = Convert.ToDouble(tax_amount.ToString("0.00"));
                        tax_amount = tax_amount * -1;
                    }
                }
                catch { }
            }




            // TCS is posted with its amount unchanged, and tax_amount is overwritten with it, so
            // when TCS exists the round-off below uses TCS instead of any TDS figure.
            try
            {
                double TCS = Convert.ToDouble(GetProperty(objZoho, CS.tcs_amount));
                if (TCS != 0)
                {
                    tax_amount = TCS; LEDGERENTRIES TCSPayableReceivable;
                    string _tax_name = (IsSales) ? CS.TCSReceivable : CS.TCSPayable;
                    try { tcs_tax_name = GetProperty(objZoho, CS.tcs_tax_name); } catch { }
                    if (Validation.zIsNullOrEmpty(tcs_tax_name))
                    {
                        try { tcs_tax_name = ZU.GetOtherTax(GetProperty(objZoho, CS.tcs_tax_id), OrgId, AuthToken, LoginClientId, ZohoApp).tax_name; } catch { }
                    }
                    if (!Validation.zIsNullOrEmpty(tcs_tax_name))
                        _tax_name = tcs_tax_name;
                    TCSPayableReceivable = GetLEDGERENTRIES(_tax_name, !IsPartyDebit, tax_amount, "Normal Rounding", "As User Defined Value", is_NotBaseCurrency, currency_symbol, exchange_rate);
                    lstLEDGERENTRIES.Add(TCSPayableReceivable);
                    try { tcs_percent = Convert.ToDouble(GetProperty(objZoho, CS.tcs_percent)); } catch { }
                }
            }
            catch { }


            //Shipping Charges
            double shipping_charge = 0;
            try
            {
                shipping_charge = Convert.ToDouble(GetProperty(objZoho, CS.shipping_charge));
            }
            catch { }
            // Tax-inclusive shipping has its tax removed first, e.g. 118 at 18% becomes 100.
            if (shipping_charge > 0)
            {
                double shipping_charge_tax_percentage = 0;
                try
                {
                    shipping_charge_tax_percentage = Convert.ToDouble(GetProperty(objZoho, CS.shipping_charge_tax_percentage));
                }
                catch { }

                if (is_inclusive_tax && shipping_charge_tax_percentage > 0)
                {
                    shipping_charge = shipping_charge * 100 / (100 + shipping_charge_tax_percentage);
                }

                lstLEDGERENTRIES.Add(GetLEDGERENTRIES("Shipping Charge", !IsPartyDebit, shipping_charge, "Normal Rounding", "As User Defined Value", is_NotBaseCurrency, currency_symbol, exchange_rate));
            }


            // Purchase-side documents use the adjustment as stored. Customer-side ones recompute
            // it as whatever is left of the total after subtotal, tax, TDS/TCS and shipping, plus
            // the discount, rounded to two places. For example total 1180, subtotal 1000, tax
            // 179.60 and nothing else give a round-off of 0.40.
            double adjustment = Convert.ToDouble(GetProperty(objZoho, CS.adjustment));

            if (IsSLDN)
            {
                double SubTotal = Convert.ToDouble(GetProperty(objZoho, CS.sub_total));
                double taxTotal = Convert.ToDouble(GetProperty(objZoho, CS.tax_total));
                adjustment = total - (SubTotal + taxTotal + tax_amount + shipping_charge) + discount_amount;
                adjustment = Convert.ToDouble(adjustment.ToString("0.00"));
            }
            // A zero adjustment adds no ROUND OFF entry; the totals-mismatch handling below then
            // adds one if needed.
            if (adjustment != 0)
            {
                lstLEDGERENTRIES.Add(GetLEDGERENTRIES("ROUND OFF", !IsPartyDebit, adjustment, "Normal Rounding", "As Total Amount Rounding", is_NotBaseCurrency, currency_symbol, exchange_rate));
            }


            // lstALLLEDGERENTRIES is never filled above, so the voucher carries an empty list
            // there.
            RSVOUCHER.lstLEDGERENTRIES_LIST = lstLEDGERENTRIES;
            RSVOUCHER.lstALLLEDGERENTRIES_LIST = lstALLLEDGERENTRIES;
            if ((IsES) && Validation.zIsNullOrEmpty(RSVOUCHER.REFERENCE))
                RSVOUCHER.REFERENCE = RSVOUCHER.VOUCHERNUMBER;

            // The voucher is wrapped in a single-message Import Data request. The envelope holds
            // RSVOUCHER by reference, so changes made to its entries after this point are sent by
            // the later upsert.
            var TallyMessages = new List<TALLYMESSAGE> {
                new TALLYMESSAGE
                {
                    VOUCHER = RSVOUCHER
                }
            };

            var Envelope = new ENVELOPE
            {
                HEADER = new HEADER
                {
                    TALLYREQUEST = "Import Data"
                },
                BODY = new BODY
                {
                    IMPORTDATA = new IMPORTDATA
                    {
                        REQUESTDATA = new REQUESTDATA
                        {
                            lstTALLYMESSAGE = TallyMessages
                        },
                        REQUESTDESC = new REQUESTDESC
                        {
                            REPORTNAME = "All Masters"
                        }
                    }
                }
            };
            // The party contact is exported once per contact id before the first upsert.
            // lstUpdateContactList is class-level state shared by every call, so later documents
            // for the same party, and retries, skip this step. A failed contact export returns
            // with the contact id appended to its message.
            if (!Validation.zIsNullOrEmpty(partylcode) && !(lstUpdateContactList.Contains(partylcode)))
            {

                RESPONSE CResponse = ExportContact(partylcode, IsSLDN, AuthToken, OrgId, false);
                if (!CResponse.IsSuccess || CResponse.ERRORS == "1")
                {
                    CResponse.LINEERROR = CResponse.LINEERROR + " | Creating Contact: " + partylcode;
                    return CResponse;
                }
                lstUpdateContactList.Add(partylcode);
            }
            // The first attempt; every branch below reacts to the error text in this response.
            RESPONSE Response = UpsertTally(Envelope, true);
            // Missing-ledger errors are matched on lower-cased text. When the message contains the
            // contact id, the party ledger itself is missing, so the contact is exported again and
            // on success the whole export runs again from the fetch.
            if (Response.LINEERROR != null && Regex.Match(Response.LINEERROR.ToLower(), ".*ledger .* does not exist!").Success)
            {
                if (!Validation.zIsNullOrEmpty(partylcode) && Response.LINEERROR.Contains(partylcode))
                {
                    RESPONSE CResponse = ExportContact(partylcode, IsSLDN, AuthToken, OrgId, false);
                    if (CResponse.IsSuccess && CResponse.ERRORS != "1")
                    {
                        return ExportVoucher(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType);
                    }
                    else
                    {
                        return CResponse;
                    }
                }

                // Otherwise the ledger name is the text between the first and last single quote,
                // e.g. ERRORS | Ledger 'Output CGST9' does not exist! gives Output CGST9. With no
                // quotes the Substring length is negative, the exception is caught, and the
                // original response is returned.
                string LedgerName = "";
                try
                {
                    string LINEERROR = Response.LINEERROR;
                    int srt = LINEERROR.IndexOf("'") + 1;
                    LedgerName = LINEERROR.Substring(srt, LINEERROR.LastIndexOf("'") - srt);
                }
                catch { }
                if (Validation.zIsNullOrEmpty(LedgerName))
                {
                    return Response;
                }
                string parent = "";
                string LTaxName = "";
                double LDuty = 0;

                // The ledger is created under the TDS parent and rate when a TDS name was seen,
                // else under TCS, else with an empty parent and no tax name. On success the export
                // runs again; otherwise the creation response is returned.
                if (!Validation.zIsNullOrEmpty(tds_tax_name))
                {
                    parent = (IsSales) ? CS.TDSReceivable : CS.TDSPayable;
                    LTaxName = tds_tax_name;
                    LDuty = tds_percent;
                }
                else if (!Validation.zIsNullOrEmpty(tcs_tax_name))
                {
                    parent = (IsSales) ? CS.TCSReceivable : CS.TCSPayable;
                    LTaxName = tcs_tax_name;
                    LDuty = tcs_percent;
                }
                RESPONSE CResponse2 = ExportChartofAccount(LedgerName, AuthToken, OrgId, true, ref parent, true, LTaxName, LDuty);
                if (CResponse2.IsSuccess && CResponse2.ERRORS != "1")
                {
                    return ExportVoucher(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType);
                }
                else
                {
                    return CResponse2;
                }
            }
            else if (Response.LINEERROR != null && Regex.Match(Response.LINEERROR.ToLower(), ".*stock item .* does not exist!").Success)
            {
                // The item key is the message with its fixed prefix, its suffix and all spaces
                // removed, e.g. ERRORS | Stock Item 'AB 12' does not exist! gives AB12.
                string ItemId = Response.LINEERROR.Replace("ERRORS | Stock Item '", "").Replace("' does not exist!", "").Replace(" ", "");
                // Candidates match by containment in either direction, on item_id when present and
                // otherwise on the description without newlines and spaces. Composite components
                // are searched first, and the document lines only when none match.
                List<LineItem> lstLineItem = ((objComposite.Count > 0 ? objComposite : (List<LineItem>)Getobject(objZoho, CS.line_items))).Where(o => (!Validation.zIsNullOrEmpty(o.item_id) && (o.item_id.Contains(ItemId) || ItemId.Contains(o.item_id))) || (Validation.zIsNullOrEmpty(o.item_id) && (o.description.Replace("\n", "").Replace(" ", "").Replace("\x02", "").Contains(ItemId) || ItemId.Contains(o.description.Replace("\n", "").Replace(" ", ""))))).ToList();
                if (lstLineItem.Count == 0 && objComposite.Count > 0)
                {
                    lstLineItem = ((List<LineItem>)Getobject(objZoho, CS.line_items)).Where(o => (!Validation.zIsNullOrEmpty(o.item_id) && (o.item_id.Contains(ItemId) || ItemId.Contains(o.item_id))) || (Validation.zIsNullOrEmpty(o.item_id) && (o.description.Replace("\n", "").Replace(" ", "").Contains(ItemId) || ItemId.Contains(o.description.Replace("\n", "").Replace(" ", ""))))).ToList();
                }
                bool IsAnyItemExportFailed = false;
                RESPONSE FailedItemResponse = new RESPONSE();
                // Every match is exported. If any export fails, the response returned is the first
                // failed one, or the original upsert response when that one carries no message.
                // If all succeed the export runs again.
                foreach (LineItem item in lstLineItem)
                {
                    RESPONSE ItemResponse = ExportItem(item, AuthToken, OrgId, false);
                    if (!ItemResponse.IsSuccess || ItemResponse.ERRORS == "1")
                    {
                        if (!IsAnyItemExportFailed)
                            FailedItemResponse = ItemResponse;
                        IsAnyItemExportFailed = true;
                    }
                }
                if (IsAnyItemExportFailed)
                {
                    if (!Validation.zIsNullOrEmpty(FailedItemResponse.LINEERROR))
                        return FailedItemResponse;
                    else
                        return Response;
                }
                else
                {
                    return ExportVoucher(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType);
                }

            }
            // Reached only when neither missing-master branch returned. Leftover composite
            // components go out as a consumption voucher. If the package lacks that voucher type
            // the export is still reported as created when the main upsert succeeded; other
            // failures are returned.
            if (lstConsumption.Count > 0)
            {
                var objCResponse = ExportConsumption(lstConsumption, objZoho, AuthToken, OrgId);
                if (!objCResponse.IsSuccess || objCResponse.ERRORS == "1")
                {
                    if (objCResponse.LINEERROR == "ERRORS | Voucher Type 'Consumption' does not exist!")
                    {
                        if (Response.IsSuccess && Response.ERRORS != "1")
                            return new RESPONSE { LINEERROR = CS.CREATED, IsSuccess = true };
                    }
                    else
                    {
                        return objCResponse;
                    }
                }
            }
            // A totals mismatch is read from the text after Diff:, e.g. Diff: 0.01 Dr gives −0.01
            // and 0.01 Cr gives 0.01. Only a difference strictly between −1 and 1 is absorbed;
            // anything larger returns the failed response.
            if (Response.LINEERROR != null && Regex.Match(Response.LINEERROR.ToLower(), ".*voucher totals do not match!.*diff:.*").Success)
            {
                int srt = Response.LINEERROR.IndexOf("Diff: ") + 5;
                string Difference = Response.LINEERROR.Substring(srt, Response.LINEERROR.Length - srt).Trim();
                string Difference2 = Difference.Replace("Cr", "").Replace("Dr", "").Trim();
                // When more than one token remains, only the last one is kept, e.g. X 0.01 becomes
                // 0.01.
                if (Difference2.Contains(" "))
                {
                    Difference2 = Difference2.Substring(Difference2.LastIndexOf(" "), Difference2.Length - Difference2.LastIndexOf(" ")).Trim();
                }
                double PosNeg = Convert.ToDouble(Difference2) * (Difference.EndsWith("Dr") ? -1 : 1);
                if (-1 < PosNeg && PosNeg < 1)
                {
                    // For foreign documents the difference is in base currency, so it is divided
                    // by the exchange rate to match the entry amounts.
                    if (is_NotBaseCurrency)
                        PosNeg = PosNeg / exchange_rate;

                    // An existing ROUND OFF entry is adjusted: its amount is parsed back, the
                    // difference is added when the party is debited and subtracted otherwise, and
                    // the result is rounded and written back. For example 0.20 on a sale with
                    // −0.01 becomes 0.19.
                    List<LEDGERENTRIES> ledgerEntries = RSVOUCHER.lstLEDGERENTRIES_LIST.Where(o => o.LEDGERNAME == "ROUND OFF").ToList();
                    if (ledgerEntries.Count > 0)
                    {
                        double oAd = 0;
                        try { oAd = Convert.ToDouble(GetAmountFromOverseasFormat(ledgerEntries[0].AMOUNT, ref exchange_rate, ref currency_symbol)); } catch { }
                        oAd = IsPartyDebit ? oAd + PosNeg : oAd - PosNeg;
                        oAd = Convert.ToDouble(oAd.ToString("0.00"));
                        ledgerEntries[0].AMOUNT = GetAmountinOverseasFormat(false, oAd, is_NotBaseCurrency, currency_symbol, exchange_rate);
                    }
                    else
                    {
                        // Without such an entry, a ROUND OFF entry is added for the difference.
                        // When a foreign difference rounds to 0.00 it is added for zero, so that
                        // the base part can be corrected below.
                        if (is_NotBaseCurrency && Validation.zToDouble(PosNeg.ToString("0.00")) == 0)
                        {
                            RSVOUCHER.lstLEDGERENTRIES_LIST.Add(GetLEDGERENTRIES("ROUND OFF", !IsPartyDebit, 0, "Normal Rounding", "As Total Amount Rounding", is_NotBaseCurrency, currency_symbol, exchange_rate));
                        }
                        else
                        {
                            RSVOUCHER.lstLEDGERENTRIES_LIST.Add(GetLEDGERENTRIES("ROUND OFF", !IsPartyDebit, PosNeg, "Normal Rounding", "As Total Amount Rounding", is_NotBaseCurrency, currency_symbol, exchange_rate));
                        }
                    }

                    // When the foreign difference rounds to zero, the base-currency value after =
                    // in the ROUND OFF amount is moved by the reported difference directly: minus
                    // for Cr and plus otherwise.
                    if (is_NotBaseCurrency)
                    {
                        if (Validation.zToDouble(PosNeg.ToString("0.00")) == 0)
                        {
                            ledgerEntries = RSVOUCHER.lstLEDGERENTRIES_LIST.Where(o => o.LEDGERNAME == "ROUND OFF").ToList();
                            string amt = ledgerEntries[0].AMOUNT.Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                            double? amtfeel = Validation.zToDouble(amt);
                            amtfeel = Difference.ToLower().EndsWith("cr") ? amtfeel - Validation.zToDouble(Difference2) : amtfeel + Validation.zToDouble(Difference2);
                            ledgerEntries[0].AMOUNT = ledgerEntries[0].AMOUNT.Replace(amt, amtfeel.Value.ToString("0.00"));
                        }
                    }
                    // The changed voucher is sent once more, and that result is returned as it is,
                    // with no further mismatch handling.
                    Response = UpsertTally(Envelope, true);
                }
            }
            // Success, or any error not handled above, is returned from the first upsert
            // unchanged.
            return Response;
        }
    }
}
