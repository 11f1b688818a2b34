/*
 * Builds import envelopes for receipts, payments, journals, expenses and bank transfers, sends
 * each through UpsertTally, and recovers from a "ledger ... does not exist!" reply by creating the
 * missing contact or ledger and calling itself again. Source vouchers are fetched as plain objects
 * and read by reflection through GetProperty and Getobject, so field names come from CS constants.
 * GetAmountinOverseasFormat turns signed amounts into the strings every ledger entry uses.
 * ShipToCache and lstUpdateContactList are shared static state: the first holds fetched branch and
 * organization records for ten minutes under a lock, the second records which parties were already
 * exported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using BOL;
using BOL.Tally;
using BOL.ZOHO;
using Address = BOL.ZOHO.Address;
using Newtonsoft.Json;
using Utility;

namespace ZBtoTally.Api.Tally
{
    public static partial class TallyExporter
    {
        /// <summary>
        /// Builds a voucher with a party entry that carries bill allocations, an optional
        /// tax-withheld entry and a bank or cash entry, then imports it. Before importing it
        /// exports the party contact once. If the import names a missing ledger, it creates the
        /// contact or ledger and then calls itself again from the start, which fetches the source
        /// voucher again.
        /// </summary>
        private static RESPONSE ExportReceiptOrPayment(string OrgId, string AuthToken, string ZBVoucherId, ENVELOPE objCreatedTrans, eVoucherType VoucherType)
        {
            // This flag picks the source type, the party and account field names, and the sign of
            // every amount: receipts use a multiplier of 1 and payments use -1.
            bool isSalesReceipt = (VoucherType == eVoucherType.ReceiptVoucher);

            // The result is typed as object because both payment classes are read the same way by
            // reflection further down.
            object objZBVoucher = isSalesReceipt
                                      ? ZU.Get<CustomerPayment>(ZBVoucherId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId)
                                      : ZU.Get<VendorPayment>(ZBVoucherId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);

            // Any exception while reading ErrorMessage, for example on a null fetch result,
            // becomes the error text, so the method returns a failure instead of throwing.
            object errmsg = "";
            try { errmsg = Getobject(objZBVoucher, "ErrorMessage"); }
            catch (Exception ex) { errmsg = ex.Message; }
            if (!Validation.zIsNullOrEmpty(errmsg)) { return new RESPONSE { IsSuccess = false, LINEERROR = errmsg.ToString() }; }

            string voucherTypeName = BU.GetDescription(VoucherType);

            #region ENVELOPE
            VOUCHER vchData = new VOUCHER();
            // For receipts and payments GetVoucherNumberLable returns payment_number. An empty
            // number stops the export here, before any contact or ledger is created.
            vchData.VOUCHERNUMBER = GetProperty(objZBVoucher, GetVoucherNumberLable(VoucherType));
            if (Validation.zIsNullOrEmpty(vchData.VOUCHERNUMBER)) { return new RESPONSE { IsSuccess = false, LINEERROR = "Voucher Number is Empty" }; }

            vchData.PARTYLEDGERNAME = GetProperty(objZBVoucher, isSalesReceipt ? CS.customer_name : CS.vendor_name);
            try
            {
                // The lookup in objCreatedTrans is keyed on party, number and type. Any failure is
                // swallowed, which leaves REMOTEID and GUID as they were on the new VOUCHER.
                vchData.REMOTEID = TallyClient.GetTallyGUID(objCreatedTrans, vchData.PARTYLEDGERNAME, vchData.VOUCHERNUMBER, VoucherType, true);
                vchData.GUID = vchData.REMOTEID;
            }
            catch { }
            vchData.DATE = ConvertorGetDate_ZBToTally(GetProperty(objZBVoucher, CS.date), false);
            vchData.VOUCHERTYPENAME = voucherTypeName;
            vchData.PERSISTEDVIEW = "Accounting Voucher View";
            vchData.EFFECTIVEDATE = vchData.DATE;
            vchData.lstALLINVENTORYENTRIES_LIST = new List<ALLINVENTORYENTRIES>();


            double Amount = Convert.ToDouble(GetProperty(objZBVoucher, CS.amount));
            string PartyLedgerId = "";
            // The currency fields are optional. A failed read leaves 0 or "", and isOverseas then
            // becomes false.
            try { PartyLedgerId = GetProperty(objZBVoucher, isSalesReceipt ? CS.customer_id : CS.vendor_id); } catch { }
            double ExchangeRate = 0;
            try { ExchangeRate = Convert.ToDouble(GetProperty(objZBVoucher, CS.exchange_rate)); } catch { }
            string CurrencySymbol = "";
            try { CurrencySymbol = GetProperty(objZBVoucher, CS.currency_symbol); } catch { }
            string CurrencyCode = "";
            try { CurrencyCode = GetProperty(objZBVoucher, CS.currency_code); } catch { }
            // For euro amounts the currency code replaces the symbol, so the formatted amount
            // shows "EUR" rather than the source symbol.
            if (CurrencyCode.ToUpper() == "EUR") { CurrencySymbol = CurrencyCode; }
            // Foreign formatting applies when a rate other than 1 was read and a symbol exists. A
            // rate of 1 (home currency) or an unread 0 is formatted as a plain home-currency amount.
            bool isOverseas = ExchangeRate > 0 && ExchangeRate != 1 && !Validation.zIsNullOrEmpty(CurrencySymbol);
            List<ALLLEDGERENTRIES> lstAllLedgerEntries = new List<ALLLEDGERENTRIES>();


            vchData.NARRATION = GetProperty(objZBVoucher, CS.description);
            int AmtMlpr = isSalesReceipt ? 1 : -1;
            // Tax withheld is read only for receipts, and payments always use 0. The party entry
            // is grossed up by it because the withheld portion is booked to its own ledger.
            double TaxWithheldAmount = isSalesReceipt ? Convert.ToDouble(GetProperty(objZBVoucher, CS.tax_amount_withheld)) : 0;
            // Worked receipt example: amount 1000 with 100 withheld gives a party entry of
            // "1100.00", a tax entry of "-100.00" and a bank entry of "-1000.00", which sum to
            // zero. For a 1000 payment the party entry is "-1000.00" and the bank entry is
            // "1000.00".
            ALLLEDGERENTRIES objallledgerentries_0 = new ALLLEDGERENTRIES
            {
                LEDGERNAME = PartyLedgerId,
                AMOUNT = GetAmountinOverseasFormat(false, (Amount + TaxWithheldAmount) * AmtMlpr, isOverseas, CurrencySymbol, ExchangeRate),
                lstBILLALLOCATIONS_LIST = new List<BILLALLOCATIONS>(),
                ISDEEMEDPOSITIVE = isSalesReceipt ? CS.No : CS.Yes,
                ISLASTDEEMEDPOSITIVE = isSalesReceipt ? CS.No : CS.Yes
            };

            if (isSalesReceipt)
            {
                // Each invoice allocation adds the invoice's own withheld tax to the amount
                // applied. Allocations are not negated, so their sign matches the positive receipt
                // party entry.
                foreach (Invoice inv in (List<Invoice>)Getobject(objZBVoucher, CS.invoices))
                {
                    double amountApplied = inv.amount_applied;
                    try { amountApplied = amountApplied + inv.tax_amount_withheld; } catch { }
                    objallledgerentries_0.lstBILLALLOCATIONS_LIST.Add(new BILLALLOCATIONS
                    {
                        NAME = inv.invoice_number,
                        BILLTYPE = "Agst Ref",
                        AMOUNT = GetAmountinOverseasFormat(false, amountApplied, isOverseas, CurrencySymbol, ExchangeRate)
                    });
                }
                // Money not applied to any invoice becomes an "Advance" allocation named after the
                // voucher number. A zero remainder adds nothing.
                double UnUsedAmount = Validation.zToDouble(GetProperty(objZBVoucher, CS.unused_amount)).Value;
                if (UnUsedAmount != 0)
                {
                    objallledgerentries_0.lstBILLALLOCATIONS_LIST.Add(new BILLALLOCATIONS
                    {
                        NAME = vchData.VOUCHERNUMBER,
                        BILLTYPE = "Advance",
                        AMOUNT = GetAmountinOverseasFormat(false, UnUsedAmount, isOverseas, CurrencySymbol, ExchangeRate)
                    });
                }
            }
            else
            {
                // Payment allocations pass true for IsNegetiveAmt, so a bill with 500 applied
                // becomes "-500.00", matching the negative party entry.
                foreach (Bill bill in (List<Bill>)Getobject(objZBVoucher, CS.bills))
                {
                    objallledgerentries_0.lstBILLALLOCATIONS_LIST.Add(new BILLALLOCATIONS
                    {
                        NAME = bill.bill_number,
                        BILLTYPE = "Agst Ref",
                        AMOUNT = GetAmountinOverseasFormat(true, bill.amount_applied, isOverseas, CurrencySymbol, ExchangeRate)
                    });
                }
                // For payments the unapplied remainder is read from balance rather than
                // unused_amount, and it is negated like the bill allocations.
                double UnUsedAmount = Validation.zToDouble(GetProperty(objZBVoucher, CS.balance)).Value;
                if (UnUsedAmount != 0)
                {
                    objallledgerentries_0.lstBILLALLOCATIONS_LIST.Add(new BILLALLOCATIONS
                    {
                        NAME = vchData.VOUCHERNUMBER,
                        BILLTYPE = "Advance",
                        AMOUNT = GetAmountinOverseasFormat(true, UnUsedAmount, isOverseas, CurrencySymbol, ExchangeRate)
                    });
                }
            }

            // The instrument date equals the voucher date, and the source payment mode is mapped
            // through GetTallyTransType. Its AMOUNT is the same string later used by the bank
            // ledger entry.
            BANKALLOCATIONS_LIST bal = new BANKALLOCATIONS_LIST
            {
                INSTRUMENTDATE = vchData.DATE,
                TRANSACTIONTYPE = GetTallyTransType(GetProperty(objZBVoucher, CS.payment_mode)),
                BANKNAME = "",
                PAYMENTFAVOURING = vchData.PARTYLEDGERNAME,
                INSTRUMENTNUMBER = GetProperty(objZBVoucher, CS.reference_number),
                PAYMENTMODE = "Transacted",
                BANKPARTYNAME = vchData.PARTYLEDGERNAME,
                CHEQUEPRINTED = "1",
                AMOUNT = GetAmountinOverseasFormat(true, Amount * AmtMlpr, isOverseas, CurrencySymbol, ExchangeRate)
            };

            // Receipts post to account_name and payments to paid_through_account_name. The entry
            // shares the bank allocation's amount string, so the two always agree.
            ALLLEDGERENTRIES objallledgerentries_1 = new ALLLEDGERENTRIES
            {
                LEDGERNAME = GetProperty(objZBVoucher, isSalesReceipt ? CS.account_name : CS.paid_through_account_name),
                AMOUNT = bal.AMOUNT,
                BANKALLOCATIONS_LIST = bal,
                ISDEEMEDPOSITIVE = isSalesReceipt ? CS.Yes : CS.No,
                ISLASTDEEMEDPOSITIVE = isSalesReceipt ? CS.Yes : CS.No
            };

            // Entries are added in a fixed order: party, then tax withheld when it is non-zero,
            // then bank.
            lstAllLedgerEntries.Add(objallledgerentries_0);
            if (TaxWithheldAmount != 0)
            {
                lstAllLedgerEntries.Add(new ALLLEDGERENTRIES
                {
                    LEDGERNAME = GetProperty(objZBVoucher, CS.tax_account_name),
                    AMOUNT = GetAmountinOverseasFormat(true, TaxWithheldAmount * AmtMlpr, isOverseas, CurrencySymbol, ExchangeRate),
                    ISDEEMEDPOSITIVE = isSalesReceipt ? CS.No : CS.Yes,
                    ISLASTDEEMEDPOSITIVE = isSalesReceipt ? CS.No : CS.Yes
                });
            }
            lstAllLedgerEntries.Add(objallledgerentries_1);

            // This voucher carries its lines in ALLLEDGERENTRIES and leaves LEDGERENTRIES empty,
            // the reverse of ExportJournalExpenseBank.
            vchData.lstLEDGERENTRIES_LIST = new List<LEDGERENTRIES>();
            vchData.lstALLLEDGERENTRIES_LIST = lstAllLedgerEntries;

            List<TALLYMESSAGE> lstTALLYMESSAGE = new List<TALLYMESSAGE>
            {
                new TALLYMESSAGE
                {
                    VOUCHER = vchData,
                }
            };
            ENVELOPE objTransport = new ENVELOPE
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
                            lstTALLYMESSAGE = lstTALLYMESSAGE
                        },
                        REQUESTDESC = new REQUESTDESC
                        {
                            REPORTNAME = "All Masters"
                        }
                    }
                }
            };

            #endregion

            // The contact is exported at most once per party id while lstUpdateContactList keeps
            // that id. The id is added only after a successful export, so a failed party is tried
            // again next time.
            if (!Validation.zIsNullOrEmpty(PartyLedgerId) && !lstUpdateContactList.Contains(PartyLedgerId))
            {
                RESPONSE rp_Contact = ExportContact(PartyLedgerId, isSalesReceipt, AuthToken, OrgId, false);
                // ERRORS equal to "1" counts as failure even when IsSuccess is true. The party id
                // is appended to the message so the caller can see which contact failed.
                if (!rp_Contact.IsSuccess || rp_Contact.ERRORS == "1") { rp_Contact.LINEERROR += " | Creating Contact: " + PartyLedgerId; return rp_Contact; }
                lstUpdateContactList.Add(PartyLedgerId);
            }


            RESPONSE rp = UpsertTally(objTransport, true);

            // The text is lowercased before matching, so "Ledger 'Bank' does not exist!" matches.
            // Any other reply, success or failure, is returned unchanged.
            if (rp.LINEERROR != null && Regex.Match(rp.LINEERROR.ToLower(), @".*ledger .* does not exist!").Success)
            {
                // When the message names the party id, the party itself is missing, so its contact
                // is exported again, even if lstUpdateContactList already lists it.
                if (!Validation.zIsNullOrEmpty(PartyLedgerId) && rp.LINEERROR.Contains(PartyLedgerId))
                {
                    RESPONSE rpContact = ExportContact(PartyLedgerId, isSalesReceipt, AuthToken, OrgId, false);
                    if (rpContact.IsSuccess && rpContact.ERRORS != "1")
                    { return ExportReceiptOrPayment(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType); }
                    return rpContact;
                }
                else
                {
                    // The ledger name is the text between the first and last apostrophe: "Ledger
                    // 'HDFC Bank' does not exist!" gives "HDFC Bank". With no apostrophes,
                    // Substring gets a length of -1 and throws, the exception is caught, and the
                    // name stays empty.
                    string ledgername = "";
                    try
                    { string errmsg_ = rp.LINEERROR; int startidx = errmsg_.IndexOf("'") + 1; ledgername = errmsg_.Substring(startidx, errmsg_.LastIndexOf("'") - startidx); }
                    catch { }
                    if (Validation.zIsNullOrEmpty(ledgername)) { return rp; }
                    string COAId = "";
                    // The missing ledger is created from its name. COAId is required by the
                    // signature but is not read afterwards here.
                    if (lstLedgersBeingCreated == null) { lstLedgersBeingCreated = new HashSet<string>(); }
                    // A ledger already created earlier in this retry chain that is still reported
                    // missing ends the chain with the import reply.
                    if (!lstLedgersBeingCreated.Add(ledgername)) { return rp; }
                    try
                    {
                        RESPONSE rpLedger = ExportChartofAccount(ledgername, AuthToken, OrgId, true, ref COAId, true);
                        if (rpLedger.IsSuccess && rpLedger.ERRORS != "1")
                        { return ExportReceiptOrPayment(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType); }
                        return rpLedger;
                    }
                    finally { lstLedgersBeingCreated.Remove(ledgername); }
                }
            }
            else { return rp; }
        }

        /// <summary>
        /// Handles journals, expenses and bank transfers. Lines are built with GetLEDGERENTRIES,
        /// where the second argument is the debit flag. Unlike receipts and payments there is no
        /// contact step, so only a missing ledger triggers creation and a retry.
        /// </summary>
        private static RESPONSE ExportJournalExpenseBank(string OrgId, string AuthToken, string ZBVoucherId, ENVELOPE objCreatedTrans, eVoucherType VoucherType)
        {
            bool isJournal = (VoucherType == eVoucherType.JournalVoucher);
            bool isExpense = (VoucherType == eVoucherType.ExpenseVoucher);
            bool isBankTransfer = (VoucherType == eVoucherType.BankTranferVoucher);
            // Expenses are fetched from the expense app only when that app is the configured
            // ZohoApp. Journals and transfers always come from Books.
            eZohoApp App = eZohoApp.Books;

            if (isExpense)
            {
                if ((ZohoApp == eZohoApp.Expense || ZohoApp == eZohoApp.ExpenseV2))
                { App = ZohoApp; }
            }

            object objZBVoucher = isJournal
                                      ? ZU.Get<BOL.ZOHO.Journal>(ZBVoucherId, OrgId, false, "", "", eZohoApp.Books, true, LoginClientId)
                                      : isExpense
                                            ? ZU.Get<Expense>(ZBVoucherId, OrgId, false, "", "", App, true, LoginClientId)
                                            : ZU.Get<BankTransaction>(ZBVoucherId, OrgId, false, "", "", eZohoApp.Books, true, LoginClientId);

            object errmsg = "";
            try { errmsg = Getobject(objZBVoucher, "ErrorMessage"); }
            catch (Exception ex) { errmsg = ex.Message; }
            if (!Validation.zIsNullOrEmpty(errmsg)) { return new RESPONSE { IsSuccess = false, LINEERROR = errmsg.ToString() }; }


            // The voucher type is remapped for the type name and the identifier lookup: transfers
            // become journals, and expenses become payments or journals depending on
            // ZBtoTallyExpenseAs. The number field below still uses the original VoucherType, so a
            // transfer takes its number from transaction_id.
            eVoucherType vchtype = VoucherType;
            if (isBankTransfer) { vchtype = eVoucherType.JournalVoucher; }
            else if (isExpense) { vchtype = (ZBtoTallyExpenseAs == eZBtoTallyExpenseAs.PaymentVoucher ? eVoucherType.PaymentVoucher : eVoucherType.JournalVoucher); }


            string voucherTypeName = BU.GetDescription(vchtype);


            #region ENVELOPE
            VOUCHER vchData = new VOUCHER();
            vchData.VOUCHERNUMBER = GetProperty(objZBVoucher, GetVoucherNumberLable(VoucherType));
            if (Validation.zIsNullOrEmpty(vchData.VOUCHERNUMBER)) { return new RESPONSE { IsSuccess = false, LINEERROR = "Voucher Number is Empty" }; }
            try
            {
                // PARTYLEDGERNAME is never assigned in this method, so the lookup receives
                // whatever a new VOUCHER holds.
                vchData.REMOTEID = TallyClient.GetTallyGUID(objCreatedTrans, vchData.PARTYLEDGERNAME, vchData.VOUCHERNUMBER, vchtype, true);
                vchData.GUID = vchData.REMOTEID;
            }
            catch { }
            vchData.DATE = ConvertorGetDate_ZBToTally(GetProperty(objZBVoucher, isJournal ? CS.journal_date : CS.date), false);
            vchData.VOUCHERTYPENAME = voucherTypeName;
            vchData.PERSISTEDVIEW = "Accounting Voucher View";
            vchData.EFFECTIVEDATE = vchData.DATE;
            vchData.lstALLINVENTORYENTRIES_LIST = new List<ALLINVENTORYENTRIES>();


            // Transfers read amount and the other types read total. As in the receipt method, an
            // empty value makes the conversion throw.
            double Amount = Convert.ToDouble(GetProperty(objZBVoucher, (isBankTransfer ? CS.amount : CS.total)));
            double ExchangeRate = 0;
            try { ExchangeRate = Convert.ToDouble(GetProperty(objZBVoucher, CS.exchange_rate)); } catch { }
            string CurrencySymbol = "";
            try { CurrencySymbol = GetProperty(objZBVoucher, CS.currency_symbol); } catch { }
            string CurrencyCode = "";
            try { CurrencyCode = GetProperty(objZBVoucher, CS.currency_code); } catch { }
            if (CurrencyCode.ToUpper() == "EUR") { CurrencySymbol = CurrencyCode; }
            bool isOverseas = ExchangeRate > 0 && ExchangeRate != 1 && !Validation.zIsNullOrEmpty(CurrencySymbol);
            // A null or unparseable flag counts as tax-exclusive, because only an explicit true
            // changes the line amounts.
            bool? is_inclusive_tax = Validation.zToBool(GetProperty(objZBVoucher, CS.is_inclusive_tax));
            bool ReverseCharge = false;
            // A missing or unparseable reverse-charge flag stays false, because the conversion
            // exception is swallowed.
            try { ReverseCharge = Convert.ToBoolean(GetProperty(objZBVoucher, CS.is_reverse_charge_applied).ToString().ToLower()); } catch { }

            // Narration comes from notes for journals and from description for expenses and
            // transfers.
            vchData.NARRATION = GetProperty(objZBVoucher, (isExpense || isBankTransfer ? CS.description : CS.notes));
            vchData.REFERENCE = GetProperty(objZBVoucher, CS.reference_number);
            vchData.ISINVOICE = CS.No;

            List<LEDGERENTRIES> lstLEDGERENTRIES = new List<LEDGERENTRIES>();
            // A transfer is two lines for the same amount: the destination account is debited and
            // the source account credited.
            if (isBankTransfer)
            {
                lstLEDGERENTRIES.Add(GetLEDGERENTRIES(GetProperty(objZBVoucher, CS.to_account_name), true, Amount, null, null, isOverseas, CurrencySymbol, ExchangeRate));
                lstLEDGERENTRIES.Add(GetLEDGERENTRIES(GetProperty(objZBVoucher, CS.from_account_name), false, Amount, null, null, isOverseas, CurrencySymbol, ExchangeRate));
            }
            else
            {
                if (isExpense)
                {
                    // An expense credits its paid-through account with the full total. Its line
                    // items and taxes are then all debited.
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(GetProperty(objZBVoucher, CS.paid_through_account_name), false, Amount, null, null, isOverseas, CurrencySymbol, ExchangeRate));
                }

                foreach (LineItem lineItem in (List<LineItem>)Getobject(objZBVoucher, CS.line_items))
                {
                    // Expense lines are always debits. A journal line is a debit only when
                    // debit_or_credit contains "debit" in any case, so a null value makes it a
                    // credit.
                    bool isDebit = (isExpense || (lineItem.debit_or_credit != null && lineItem.debit_or_credit.ToLower().Contains("debit")));
                    double amountToUse = lineItem.amount;
                    // With inclusive tax the line is posted net because its tax is posted
                    // separately below: a 118 line with 18 tax becomes 100.
                    if (is_inclusive_tax.HasValue && is_inclusive_tax.Value)
                    {
                        amountToUse = (lineItem.amount - lineItem.tax_amount);
                    }
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(lineItem.account_name, isDebit, amountToUse, null, null, isOverseas, CurrencySymbol, ExchangeRate));
                }

                // Under reverse charge the tax lines come from reverse_charge_vat_summary instead.
                // If that read fails, the ordinary taxes list is kept.
                List<Tax> taxes = (List<Tax>)Getobject(objZBVoucher, CS.taxes);
                if (ReverseCharge)
                {
                    try { taxes = (List<Tax>)Getobject(objZBVoucher, CS.reverse_charge_vat_summary); } catch { }
                }
                double TotalTax = 0;
                foreach (Tax tax in taxes)
                {
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(tax.tax_name, true, tax.tax_amount, null, null, isOverseas, CurrencySymbol, ExchangeRate));
                    TotalTax = TotalTax + tax.tax_amount;
                }
                // The credit to the reverse-charge ledger equals the sum of the debited tax lines,
                // so taxes of 9 and 9 give a credit of 18.
                if (ReverseCharge)
                {
                    lstLEDGERENTRIES.Add(GetLEDGERENTRIES(CS.ReverseChargeTaxInputbutnotdueChartOfAccountName, false, TotalTax, null, null, isOverseas, CurrencySymbol, ExchangeRate));
                }
            }
            // Lines go in LEDGERENTRIES here and ALLLEDGERENTRIES stays empty.
            vchData.lstLEDGERENTRIES_LIST = lstLEDGERENTRIES;
            vchData.lstALLLEDGERENTRIES_LIST = new List<ALLLEDGERENTRIES>();


            List<TALLYMESSAGE> lstTALLYMESSAGE = new List<TALLYMESSAGE>
            {
                new TALLYMESSAGE
                {
                    VOUCHER = vchData,
                }
            };
            ENVELOPE objTransport = new ENVELOPE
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
                            lstTALLYMESSAGE = lstTALLYMESSAGE
                        },
                        REQUESTDESC = new REQUESTDESC
                        {
                            REPORTNAME = "All Masters"
                        }
                    }
                }
            };
            #endregion

            RESPONSE rp = UpsertTally(objTransport, true);

            if (rp.LINEERROR != null && Regex.Match(rp.LINEERROR.ToLower(), @".*ledger .* does not exist!").Success)
            {
                string ledgername = "";
                try
                { string errmsg_ = rp.LINEERROR; int startidx = errmsg_.IndexOf("'") + 1; ledgername = errmsg_.Substring(startidx, errmsg_.LastIndexOf("'") - startidx); }
                catch { }
                if (Validation.zIsNullOrEmpty(ledgername)) { return rp; }
                string COAId = "";
                // The last argument is true for expenses and transfers and false for journals.
                // Success leads to a full retry from the fetch.
                RESPONSE rpLedger = ExportChartofAccount(ledgername, AuthToken, OrgId, true, ref COAId, !isJournal);
                if (rpLedger.IsSuccess && rpLedger.ERRORS != "1")
                { return ExportJournalExpenseBank(OrgId, AuthToken, ZBVoucherId, objCreatedTrans, VoucherType); }
                else
                {
                    // For the Billing app the product prefix in the error text is replaced before
                    // the failure is returned.
                    if (ZohoApp == eZohoApp.Billing && rpLedger.LINEERROR != null) { rpLedger.LINEERROR = rpLedger.LINEERROR.Replace("Zoho.", "Tally."); }
                    return rpLedger;
                }
            }
            else { return rp; }
        }


        /// <summary>
        /// Throws when the object is null or has no such property, so callers that expect this wrap
        /// it in try or accept the exception.
        /// </summary>
        private static object Getobject(object o, string Name) { return o.GetType().GetProperty(Name).GetValue(o); }
        // Ledger names being created by the receipt and payment retry on the current thread.
        [ThreadStatic] private static HashSet<string> lstLedgersBeingCreated;
        /// <summary>
        /// Returns "" for a null object, a missing property or a null value. Callers therefore
        /// cannot tell an absent field from an empty one.
        /// </summary>
        private static string GetProperty(object o, string Name) { try { return o.GetType().GetProperty(Name).GetValue(o).ToString(); } catch { return ""; } }

        // Short-lived cache for repeated Zoho GET calls (org/branch). Nothing is cached when Fetch returns null, so error responses are never cached.
        private static T GetCachedZoho<T>(string Key, Func<T> Fetch) where T : class
        {
            // Entries pair the store time with the value. One stored 9 minutes ago is returned,
            // and one stored 10 or more minutes ago is fetched again.
            lock (ShipToCache)
            {
                System.Tuple<DateTime, object> Val;
                if (ShipToCache.TryGetValue(Key, out Val) && (DateTime.Now - Val.Item1).TotalMinutes < 10) { return (T)Val.Item2; }
            }
            // The fetch runs outside the lock, so two threads can both fetch the same key, and the
            // later store overwrites the earlier one.
            T Fetched = Fetch();
            if (Fetched != null) { lock (ShipToCache) { ShipToCache[Key] = System.Tuple.Create(DateTime.Now, (object)Fetched); } }
            return Fetched;
        }

        // Ship To (Tally party Place of Supply) for PURCHASE only. Priority: PO delivery_address -> Branch.address -> Organization address.
        // Every return is the org / PO-delivery / branch address only.
        // Side effects: ConsigneeGSTIN (branch GST), ConsigneeName (overridden to PO delivery customer when PO delivery address is used).
        private static bool HasAddress(Address objAddress) { return objAddress != null && (!Validation.zIsNullOrEmpty(objAddress.address) || !Validation.zIsNullOrEmpty(objAddress.street_address1) || !Validation.zIsNullOrEmpty(objAddress.city) || !Validation.zIsNullOrEmpty(objAddress.zip) || !Validation.zIsNullOrEmpty(objAddress.state)); }
        /// <summary>
        /// Changes the given Address in place and returns the same instance. Each empty field is
        /// filled from its street_address counterpart, so cached branch and organization objects
        /// keep the filled values.
        /// </summary>
        private static Address NormalizeAddress(Address objAddress)
        {
            if (Validation.zIsNullOrEmpty(objAddress.address)) { objAddress.address = objAddress.street_address1; }
            if (Validation.zIsNullOrEmpty(objAddress.street2)) { objAddress.street2 = objAddress.street_address2; }
            return objAddress;
        }
        /// <summary>
        /// Both out values are reset first. The result is null when no purchase order, branch or
        /// organization has an address.
        /// </summary>
        private static Address GetPurchaseShipTo(object objZBVoucher, string OrgId, string AuthToken, out string ConsigneeGSTIN, out string ConsigneeName)
        {
            ConsigneeGSTIN = "";
            ConsigneeName = null;
            Branches objBranch = null;
            string BranchId = GetProperty(objZBVoucher, CS.branch_id);
            // The branch is fetched only when the voucher has a branch_id. Fetch errors and
            // exceptions are logged and leave objBranch null.
            if (!Validation.zIsNullOrEmpty(BranchId))
            {
                try { objBranch = GetCachedZoho<Branches>("branch|" + OrgId + "|" + BranchId, () => { Branches B = ZU.Get<Branches>(new ZPara { branch_id = BranchId }, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId); return Validation.zIsNullOrEmpty(B.ErrorMessage) ? B : null; }); }
                catch (Exception Ex) { FileWriteD.Error("GetPurchaseShipTo", "Branch", Ex); }
            }
            // The branch GSTIN is set even when the address later comes from the organization.
            // Only a purchase order with a delivery customer replaces it.
            if (objBranch != null) { ConsigneeGSTIN = objBranch.tax_reg_no ?? ""; }

            // Only Bill vouchers can supply a purchase order, and only the first linked purchase
            // order id is used.
            Bill objBill = objZBVoucher as Bill;
            string PoId = (objBill != null && objBill.purchaseorder_ids != null && objBill.purchaseorder_ids.Count > 0) ? Convert.ToString(objBill.purchaseorder_ids[0]) : "";
            if (!Validation.zIsNullOrEmpty(PoId))
            {
                try
                {
                    // Purchase orders are not cached, so every call fetches the order again.
                    Purchaseorder objPO = ZU.Get<Purchaseorder>(PoId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId);
                    if (Validation.zIsNullOrEmpty(objPO.ErrorMessage) && HasAddress(objPO.delivery_address))
                    {
                        // The PO delivers to a different customer/company: use THEIR name, address and GSTIN (not the vendor's).
                        if (!Validation.zIsNullOrEmpty(objPO.delivery_customer_id))
                        {
                            ConsigneeName = objPO.delivery_customer_name;
                            ConsigneeGSTIN = ""; // do NOT use the vendor branch's GSTIN as the delivery party's.
                            Contact objDeliveryCust = ZU.Get<Contact>(objPO.delivery_customer_id, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId); if (Validation.zIsNullOrEmpty(objDeliveryCust.ErrorMessage)) { ConsigneeGSTIN = objDeliveryCust.gst_no ?? ""; }
                        }
                        // When the delivery address has no delivery customer, ConsigneeName stays
                        // null and the branch GSTIN is kept.
                        return NormalizeAddress(objPO.delivery_address);
                    }
                }
                catch (Exception Ex) { FileWriteD.Error("GetPurchaseShipTo", "PurchaseOrder", Ex); }
            }
            // Prefer the resolved branch address when present, then the org's own address.
            if (objBranch != null && HasAddress(objBranch.address)) { return NormalizeAddress(objBranch.address); }
            // The organization is cached under its own key. An exception is logged, and the method
            // falls through to return null.
            try { Organization objOrganization = GetCachedZoho<Organization>("org|" + OrgId, () => { Organization O = ZU.Get<Organization>(OrgId, OrgId, false, "", AuthToken, ZohoApp, true, LoginClientId); return Validation.zIsNullOrEmpty(O.ErrorMessage) ? O : null; }); if (objOrganization != null && HasAddress(objOrganization.address)) { return NormalizeAddress(objOrganization.address); } }
            catch (Exception Ex) { FileWriteD.Error("GetPurchaseShipTo", "Organization", Ex); }
            return null;
        }

        /// <summary>
        /// Reads the custom_fields list by reflection and throws if the voucher type has no such
        /// property.
        /// </summary>
        private static string GetCustomeFieldValue(object objZBVoucher, string CFAPIorLableName)
        { return ZU.GetCustomFieldValue((List<CustomField>)Getobject(objZBVoucher, CS.custom_fields), CFAPIorLableName); }

        #region Extra Functions
        /// <summary>
        /// Without foreign currency the result is the amount, negated when IsNegetiveAmt is true,
        /// with two decimals: (true, 1000) gives "-1000.00". With foreign currency, (true, 100,
        /// true, "$", 82.5) gives "-$100 @ 82.5/$ = -8250.00".
        /// </summary>
        public static string GetAmountinOverseasFormat(bool IsNegetiveAmt, double Amount, bool IsOverseas, string CurrencySymbol, double ExchangeRate)
        {
            string amt = (Amount * (IsNegetiveAmt ? -1 : 1)).ToString("0.00");
            if (IsOverseas)
            {
                string minus = "";
                string multiply = amt.Contains("-") ? "-" : "";
                // The sign comes from the negated two-decimal text, while the foreign figure uses
                // the unsigned Amount in its default current-culture form, not fixed to two
                // decimals.
                amt = multiply + CurrencySymbol + Amount.ToString().Replace("-", "");
                amt = amt + " @ " + minus + ExchangeRate.ToString() + "/" + CurrencySymbol;
                // The home-currency figure is Amount times ExchangeRate with two decimals and
                // carries the same sign as the foreign figure.
                amt = amt + " = " + multiply + minus + (Amount * ExchangeRate).ToString("0.00").Replace("-", "");
            }
            return amt;
        }

        /// <summary>
        /// Takes the text before the last "@" as the amount. The exchange rate and currency code
        /// are parsed from the text after it only when ExchangeRate is 1 on entry, and a parse
        /// failure leaves both unchanged.
        /// </summary>
        public static string GetAmountFromOverseasFormat(string Amount, ref double ExchangeRate, ref string CurrencyCode)
        {
            try
            {
                // Empty input returns "", and any other exception in the method returns "0".
                if (Validation.zIsNullOrEmpty(Amount)) { return ""; }
                string afterjobinamount = Amount;
                if (Amount.Contains("@"))
                {
                    int subIndex = Amount.LastIndexOf("@");
                    if (ExchangeRate == 1)
                    {
                        try
                        {
                            string ExchangeRateStr = Amount.Substring(subIndex + 1, Amount.Length - (subIndex + 1)).Trim();
                            int indx = (ExchangeRateStr.LastIndexOf("=") + 1);
                            ExchangeRateStr = ExchangeRateStr.Substring(0, indx > 0 ? indx - 1 : ExchangeRateStr.Length).Replace("?", "").Replace("Rs.", "").Replace("INR", "").Trim();
                            int indx2 = (ExchangeRateStr.LastIndexOf("/") + 1);
                            CurrencyCode = ExchangeRateStr.Substring(indx2, ExchangeRateStr.Length - indx2).Trim();
                            ExchangeRate = Convert.ToDouble(ExchangeRateStr.Replace("/", "").Replace(CurrencyCode, "").Trim());
                        }
                        catch { }
                    }
                    // The currency code is removed from the leading part. With CurrencyCode "$"
                    // and a rate other than 1, "-$100 @ 82.5/$ = -8250.00" returns "-100".
                    afterjobinamount = Amount.Substring(0, subIndex).Trim().Replace(CurrencyCode, "");
                }
                return afterjobinamount;
            }
            catch
            { return "0"; }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "Bank Transfer" maps to "e-Fund Transfer",
        /// while "cheque" falls to "Others". Empty input returns "".
        /// </summary>
        public static string GetTallyTransType(string ZBPaymentMode, bool ForZB = false)
        {
            if (Validation.zIsNullOrEmpty(ZBPaymentMode)) { return ""; }
            switch (ZBPaymentMode)
            {
                case "Bank Remittance":
                case "e-Fund Transfer":
                case "Bank Transfer":
                case "Internal Transfer":
                    return "e-Fund Transfer";
                case "Check":
                case "Cheque":
                case "Cheque/DD":
                    return "Cheque/DD";
                case "Credit Card":
                case "Card":
                    return "Card";
                case "Cash":
                    return "Cash";
                case "ATM":
                    return "ATM";
                case "ECS":
                    return "ECS";
                case "Electronic Cheque":
                    return "Electronic Cheque";
                case "Electronic DD/PO":
                    return "Electronic DD/PO";
                default:
                    return "Others";
            }
        }

        /// <summary>
        /// Converts GST reasons in either direction and returns "" for empty or unmatched input.
        /// </summary>
        public static string GetTallyGstReason(string ZBGSTReason, bool ForZB = false)
        {
            if (Validation.zIsNullOrEmpty(ZBGSTReason)) { return ""; }
            string tallyGstReason = "";
            // With ForZB the input is lowercased, so "01-Sales Return" in any case maps to the
            // plain label "Sales Return".
            if (ForZB)
            {
                ZBGSTReason = ZBGSTReason.ToLower();
                if (ZBGSTReason == "01-sales return") { tallyGstReason = "Sales Return"; }
                else if (ZBGSTReason == "02-post sale discount") { tallyGstReason = "Post Sale Discount"; }
                else if (ZBGSTReason == "03-deficiency in services") { tallyGstReason = "Deficiency in services"; }
                else if (ZBGSTReason == "04-correction in invoice") { tallyGstReason = "Correction in Invoice"; }
                else if (ZBGSTReason == "05-change in pos") { tallyGstReason = "Change in POS"; }
                else if (ZBGSTReason == "06-finalization of provisional assessment") { tallyGstReason = "Finalization of Provisional assessment"; }
                else if (ZBGSTReason == "07-others") { tallyGstReason = "Others"; }
            }
            else
            {
                // Without ForZB, the CS reason constants map to the numbered labels, for example
                // CS.sales_return to "01-Sales Return".
                if (ZBGSTReason == CS.sales_return) { tallyGstReason = "01-Sales Return"; }
                else if (ZBGSTReason == CS.post_sale_discount) { tallyGstReason = "02-Post Sale Discount"; }
                else if (ZBGSTReason == CS.deficiency_in_service) { tallyGstReason = "03-Deficiency in services"; }
                else if (ZBGSTReason == CS.correction_in_invoice) { tallyGstReason = "04-Correction in Invoice"; }
                else if (ZBGSTReason == CS.change_in_pos) { tallyGstReason = "05-Change in POS"; }
                else if (ZBGSTReason == CS.finalization_of_provisional_assessment) { tallyGstReason = "06-Finalization of Provisional assessment"; }
                else if (ZBGSTReason == CS.others) { tallyGstReason = "07-Others"; }
            }
            return tallyGstReason;
        }

        /// <summary>
        /// Returns the name of the source property that holds the voucher number. Expenses use
        /// expense_id and transfers use transaction_id.
        /// </summary>
        private static string GetVoucherNumberLable(eVoucherType VoucherType)
        {
            if (VoucherType == eVoucherType.ReceiptVoucher || VoucherType == eVoucherType.PaymentVoucher) { return CS.payment_number; }
            if (VoucherType == eVoucherType.PurchaseVoucher) { return CS.bill_number; }
            if (VoucherType == eVoucherType.CreditNoteVoucher) { return CS.creditnote_number; }
            if (VoucherType == eVoucherType.VendorCreditVoucher) { return CS.vendor_credit_number; }
            if (VoucherType == eVoucherType.JournalVoucher) { return CS.entry_number; }
            if (VoucherType == eVoucherType.ExpenseVoucher) { return CS.expense_id; }
            if (VoucherType == eVoucherType.BankTranferVoucher) { return CS.transaction_id; }
            if (VoucherType == eVoucherType.EstimateVoucher) { return CS.estimate_number; }
            // Any type not listed, for example a sales voucher, reads invoice_number.
            return CS.invoice_number;
        }

        #endregion
    }
}
