/*
 * Serves three POST endpoints under api/sync that carry Zoho documents into Tally. The fetch
 * endpoint checks the selected type keys against the configured Zoho app and queries each selected
 * type through one shared ZPara filter object. It merges the mapped results into one DataTable,
 * filters them by date and branch after a text search, sorts them and flattens them into a
 * column/row grid. The check-action endpoint reads Tally's voucher register once per report type
 * and marks each grid row create or alter by whether a Tally GUID is found. The export endpoint
 * reads that row's single day of Tally vouchers and hands them to the exporter with the Zoho id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Http;
using BOL;
using BOL.Tally;
using BOL.ZOHO;
using ZBtoTally.Api.Config;
using ZBtoTally.Api.Session;
using ZBtoTally.Api.Tally;
using Utility;

namespace ZBtoTally.Api.Controllers
{
    /// <summary>
    /// Fetches Zoho documents (masters or transactions), builds voucher DataTables from them, checks whether each row
    /// already exists in Tally, and exports selected rows to Tally.
    /// </summary>
    [RoutePrefix("api/sync")]
    public class SyncController : ApiController
    {
        /// <summary>Purchase-side and other document type keys.</summary>
        private static readonly string[] AllPurchaseOther = new[] { "bill", "payment", "vendorCredit", "expenses", "journals", "fundTrans" };

        /// <summary>Document types that are not available, per configured Zoho app.</summary>
        private static readonly Dictionary<eZohoApp, HashSet<string>> DisabledTypesByApp = new Dictionary<eZohoApp, HashSet<string>>
        {
            { eZohoApp.BILLS, TypeSet(new[] { "creditNote", "debitNote", "vendor" }.Concat(AllPurchaseOther)) },
            { eZohoApp.ZOHO_INVENTORY, TypeSet(new[] { "debitNote", "vendor" }.Concat(AllPurchaseOther)) },
            { eZohoApp.ZOHO_INVOICE, TypeSet(new[] { "debitNote", "vendor" }.Concat(AllPurchaseOther)) }
        };

        /// <summary>Display names for document-type keys, used when a disabled type is rejected.</summary>
        private static readonly Dictionary<string, string> DocTypeLabels = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "invoice", "Sales Invoice" }, { "receipt", "Receipt" }, { "creditNote", "Credit Note" }, { "debitNote", "Debit Note" },
            { "bill", "Purchase Bill" }, { "payment", "Payment" }, { "vendorCredit", "Vendor Credit" }, { "expenses", "Expenses" },
            { "journals", "Journals" }, { "fundTrans", "Fund Trans" }, { "item", "Item" }, { "customer", "Customer" }, { "vendor", "Vendor" }
        };

        /// <summary>
        /// Body of the fetch endpoint. From and To are parsed with DateTime.TryParse under the
        /// server's current culture, so their accepted format depends on that culture.
        /// </summary>
        public class FetchRequest
        {
            /// <summary>
            /// Required; a blank value rejects the request before any query runs.
            /// </summary>
            public string OrgId { get; set; }
            /// <summary>Branch ids to fetch; empty/null means all branches.</summary>
            public List<string> BranchIds { get; set; }
            /// <summary>Branch names used to narrow search results by their `BranchName` column.</summary>
            public List<string> BranchNames { get; set; }
            /// <summary>
            /// Type keys such as "invoice" or "item", matched case-insensitively; unknown keys are
            /// ignored, and master and transaction keys can't be combined.
            /// </summary>
            public List<string> Types { get; set; }
            /// <summary>"modification" filters by last modified time; anything else filters by document date.</summary>
            public string DateMode { get; set; }
            /// <summary>
            /// Inclusive start day of the range.
            /// </summary>
            public string From { get; set; }
            /// <summary>Inclusive end day.</summary>
            public string To { get; set; }
            /// <summary>
            /// When non-empty, only this text is sent to Zoho; dates and branches are then applied
            /// to the returned rows instead.
            /// </summary>
            public string Search { get; set; }
        }

        /// <summary>
        /// Grid returned to the client. Rows are dictionaries keyed by the names in Columns plus an
        /// "_id" key, and Total equals the row count.
        /// </summary>
        public class FetchResponse
        {
            public bool Success { get; set; }
            public string Message { get; set; }
            public List<string> Columns { get; set; }
            public List<Dictionary<string, object>> Rows { get; set; }
            public int Total { get; set; }
            /// <summary>Non-fatal messages (e.g. one bank-transaction sub-type failing), so the rest of the result is still returned.</summary>
            public List<string> Warnings { get; set; }
        }

        /// <summary>Fetches masters or transactions for the selected type keys; masters and transactions can't be mixed.</summary>
        [HttpPost]
        [Route("zoho-to-tally/fetch")]
        public IHttpActionResult FetchZohoToTally(FetchRequest req)
        {
            // Every rejection below is returned through Ok with Success=false, so the caller gets
            // HTTP 200 and must read Success.
            if (req == null || string.IsNullOrWhiteSpace(req.OrgId))
                return Ok(new FetchResponse { Success = false, Message = "Select an organization first." });

            // A null Types list becomes an empty set, which then fails the "at least one" check.
            // The case-insensitive comparer lets "Invoice" match "invoice".
            HashSet<string> types = new HashSet<string>(req.Types ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
            bool invoice = types.Contains("invoice"), receipt = types.Contains("receipt"), creditNote = types.Contains("creditNote");
            bool debitNote = types.Contains("debitNote"), bill = types.Contains("bill"), payment = types.Contains("payment");
            bool vendorCredit = types.Contains("vendorCredit"), expenses = types.Contains("expenses"), journals = types.Contains("journals");
            bool fundTrans = types.Contains("fundTrans"), item = types.Contains("item"), customer = types.Contains("customer"), vendor = types.Contains("vendor");

            // Transactions and masters are classified separately because the two groups set up the
            // shared filter differently further down.
            bool anyTransaction = bill || invoice || creditNote || debitNote || receipt || payment || vendorCredit || expenses || journals || fundTrans;
            bool anyMaster = item || customer || vendor;
            if (!anyTransaction && !anyMaster)
                return Ok(new FetchResponse { Success = false, Message = "Select at least one document type." });
            if (anyTransaction && anyMaster)
                return Ok(new FetchResponse { Success = false, Message = "You cannot select both master and transaction. Please select either master or transaction." });
            // Customer and vendor may be fetched together, but neither may be combined with item.
            if (item && (customer || vendor))
                return Ok(new FetchResponse { Success = false, Message = "You cannot select both item master and contact master. Please select either item master or contact master." });

            // The per-app availability check runs before date parsing, so an unavailable type is
            // reported even when the dates are also invalid.
            string disabledMessage = UnsupportedTypesMessage(types);
            if (disabledMessage != null)
                return Ok(new FetchResponse { Success = false, Message = disabledMessage });

            // Both dates must parse; the range itself is not checked, so From later than To simply
            // tends to return nothing.
            if (!DateTime.TryParse(req.From, out DateTime fromDate) || !DateTime.TryParse(req.To, out DateTime toDate))
                return Ok(new FetchResponse { Success = false, Message = "Invalid from/to date." });

            bool isModification = string.Equals(req.DateMode, "modification", StringComparison.OrdinalIgnoreCase);
            string orgId = req.OrgId;
            // The client id is read from the session once and passed to every query below.
            int clientId = SyncSession.ClientId;
            List<string> warnings = new List<string>();

            // This single filter object is reused by every query, and later blocks change it. The
            // journal block turns a last-modified window into date_start/date_end and clears the
            // window, so a following fund-transfer block sees no window and keeps those dates. The
            // block order therefore matters when changing this code.
            ZPara zp = new ZPara { sort_order = "D" };
            // Blank ids are dropped before joining, so ["12", " ", "34"] becomes "12,34". A null
            // or empty list gives "", and no branch filter is sent.
            string branchIdList = req.BranchIds != null && req.BranchIds.Count > 0 ? string.Join(",", req.BranchIds.Where(b => !string.IsNullOrWhiteSpace(b))) : "";

            // Without search text the date range and branches go to Zoho; with search text they are applied to the result further below.
            if (string.IsNullOrEmpty(req.Search))
            {
                if (!Validation.zIsNullOrEmpty(branchIdList))
                    zp.branch_ids = branchIdList;
                if (isModification)
                {
                    zp.LastModifiedTimeFrom = fromDate;
                    // The upper bound is midnight after the To day, so anything modified during
                    // the To day still falls inside the window.
                    zp.LastModifiedTimeTo = toDate.AddDays(1);
                }
                else
                {
                    // Document-date mode sends both days as yyyy-MM-dd strings and sorts by
                    // created time.
                    zp.date_start = fromDate.ToString("yyyy-MM-dd");
                    zp.date_end = toDate.ToString("yyyy-MM-dd");
                    zp.sort_column = CS.created_time;
                }
            }
            else
            {
                // Search mode sends neither dates nor branches; those are applied to dtVoucher
                // after all queries have run.
                zp.search_text = req.Search;
                zp.sort_column = CS.created_time;
            }

            // Each type's table is merged in. Merge adds any column the target lacks, so types
            // with different schemas share one table, and a row gets DBNull in the columns its own
            // type never had.
            DataTable dtVoucher = new DataTable();
            eZohoApp zohoApp = ConfiguredZohoApp();

            if (bill)
            {
                // Every list query uses the same arguments apart from the list type. A failed type
                // adds a labelled warning and the remaining types are still fetched.
                BillList f2021 = ZU.GetList<BillList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2021.ErrorMessage))
                    dtVoucher.Merge(VoucherMapper.LstToVoucherDt(f2021.bills.Where(a => a.status != "void").ToList(), eVoucherType.Bill));
                else
                    warnings.Add("Bill: " + f2021.ErrorMessage);
            }

            if (invoice || debitNote)
            {
                // One invoice query serves both invoices and debit notes, which are told apart by
                // the type field below.
                InvoicesList f2007 = ZU.GetList<InvoicesList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2007.ErrorMessage))
                {
                    List<Invoice> lstInvoice = f2007.invoices;
                    if (invoice)
                    {
                        // Rows typed invoice, bill_of_supply, null or empty count as invoices;
                        // void rows are excluded.
                        List<Invoice> lstInvoice2 = lstInvoice.Where(a => (a.type == "invoice" || a.type == "bill_of_supply" || a.type == null || a.type == "") && a.status != "void").ToList();
                        dtVoucher.Merge(VoucherMapper.LstToVoucherDt(lstInvoice2, eVoucherType.Invoice));
                    }
                    if (debitNote)
                        dtVoucher.Merge(VoucherMapper.LstToVoucherDt(lstInvoice.Where(a => a.type == "debit_note" && a.status != "void").ToList(), eVoucherType.Invoice));
                }
                else
                    warnings.Add("Invoice: " + f2007.ErrorMessage);
            }

            if (receipt)
            {
                // Unlike bills, invoices, credit notes and vendor credits, receipts are not
                // filtered by void status here.
                CustomerPaymentList f2002 = ZU.GetList<CustomerPaymentList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2002.ErrorMessage))
                    dtVoucher.Merge(VoucherMapper.LstToVoucherDt(f2002.customerpayments, eVoucherType.Receipt));
                else
                    warnings.Add("Receipt: " + f2002.ErrorMessage);
            }

            if (creditNote)
            {
                CreditNoteList f2010 = ZU.GetList<CreditNoteList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2010.ErrorMessage))
                    dtVoucher.Merge(VoucherMapper.LstToVoucherDt(f2010.creditnotes.Where(a => a.status != "void").ToList(), eVoucherType.CreditNote));
                else
                    warnings.Add("Credit Note: " + f2010.ErrorMessage);
            }

            if (payment)
            {
                VendorPaymentList f2003 = ZU.GetList<VendorPaymentList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2003.ErrorMessage))
                    dtVoucher.Merge(VoucherMapper.LstToVoucherDt(f2003.vendorpayments, eVoucherType.Payment));
                else
                    warnings.Add("Payment: " + f2003.ErrorMessage);
            }

            if (vendorCredit)
            {
                VendorCreditList f2018 = ZU.GetList<VendorCreditList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2018.ErrorMessage))
                    dtVoucher.Merge(VoucherMapper.LstToVoucherDt(f2018.vendor_credits.Where(a => a.status != "void").ToList(), eVoucherType.VendorCredit));
                else
                    warnings.Add("Vendor Credit: " + f2018.ErrorMessage);
            }

            if (expenses)
            {
                ExpenseList f2006 = ZU.GetList<ExpenseList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2006.ErrorMessage))
                {
                    // When the mapped expense table has a ZID column but no VoucherNumber column,
                    // the ZID is copied in as the voucher number. Check-action later sends
                    // VoucherNumber for each grid row.
                    DataTable dtTemp = VoucherMapper.LstToVoucherDt(f2006.expenses, eVoucherType.Expense);
                    if (dtTemp.Columns.Contains(CS.ZID) && !dtTemp.Columns.Contains(CS.VoucherNumber))
                    {
                        dtTemp.Columns.Add(CS.VoucherNumber, typeof(System.String));
                        foreach (DataRow row in dtTemp.Rows)
                            row[CS.VoucherNumber] = row[CS.ZID];
                    }
                    dtVoucher.Merge(dtTemp);
                }
                else
                    warnings.Add("Expenses: " + f2006.ErrorMessage);
            }

            if (journals)
            {
                // Journals are queried by date, so a modification window is converted to date
                // strings. date_end comes from LastModifiedTimeTo, which is To plus one day, so
                // the journal range reaches one day past To.
                if (isModification)
                {
                    if (zp.LastModifiedTimeFrom.HasValue)
                    {
                        zp.date_start = zp.LastModifiedTimeFrom.Value.ToString("yyyy-MM-dd");
                        zp.date_end = zp.LastModifiedTimeTo.Value.ToString("yyyy-MM-dd");
                        zp.LastModifiedTimeFrom = null;
                        zp.LastModifiedTimeTo = null;
                    }
                }
                // sort_column stays set to journal_date afterwards until the fund-transfer block
                // changes it.
                zp.sort_column = CS.journal_date;
                JournalList f2008 = ZU.GetList<JournalList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2008.ErrorMessage))
                    dtVoucher.Merge(VoucherMapper.LstToVoucherDt(f2008.journals, eVoucherType.Journal));
                else
                    warnings.Add("Journals: " + f2008.ErrorMessage);
            }

            if (fundTrans)
            {
                if (isModification)
                {
                    if (zp.LastModifiedTimeFrom.HasValue)
                    {
                        zp.date_start = zp.LastModifiedTimeFrom.Value.ToString("yyyy-MM-dd");
                        zp.date_end = zp.LastModifiedTimeTo.Value.ToString("yyyy-MM-dd");
                        zp.LastModifiedTimeFrom = null;
                        zp.LastModifiedTimeTo = null;
                    }
                }
                zp.sort_column = CS.date;

                // Each bank-transaction sub-type is queried separately through
                // zp.transaction_type, which stays set to the last sub-type after the loop. A
                // failing sub-type only adds a warning naming it.
                string[] transactionTypes = new[]
                {
                    "base_currency_adjustment", "card_payment", "deposit", "interest_income", "owner_contribution",
                    "other_income", "owner_drawings", "transfer_fund", "payment_refund", "vendorpayment_refund"
                };

                DataTable dtFund = new DataTable();
                foreach (string tType in transactionTypes)
                {
                    zp.transaction_type = tType;
                    BankTransactionList f2011 = ZU.GetList<BankTransactionList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                    if (Validation.zIsNullOrEmpty(f2011.ErrorMessage))
                    {
                        DataTable dtTemp = VoucherMapper.LstToVoucherDt(f2011.banktransactions, eVoucherType.BankTransaction);
                        // The same ZID-to-VoucherNumber fallback as for expenses is applied,
                        // because the distinct step and the lookup below key on VoucherNumber.
                        if (dtTemp.Columns.Contains(CS.ZID) && !dtTemp.Columns.Contains(CS.VoucherNumber))
                        {
                            dtTemp.Columns.Add(CS.VoucherNumber, typeof(System.String));
                            foreach (DataRow row in dtTemp.Rows)
                                row[CS.VoucherNumber] = row[CS.ZID];
                        }
                        dtFund.Merge(dtTemp);
                    }
                    else
                        warnings.Add("Fund Transfer (" + tType + "): " + f2011.ErrorMessage);
                }

                if (dtFund.Rows.Count > 0)
                {
                    // ToTable(true, ...) keeps one row per distinct combination of these seven
                    // columns, so several source rows of one transaction that agree on them
                    // collapse into one grid row. The contact columns are not part of that key and
                    // are restored next.
                    DataTable dtDistinct = dtFund.DefaultView.ToTable(true, new[] { CS.Reference, CS.Date, CS.Status, CS.ZID, CS.VoucherType, CS.VoucherNumber, CS.Total });
                    dtDistinct.Columns.Add(CS.ContactName);
                    dtDistinct.Columns.Add(CS.ContactId);
                    foreach (DataRow distinctRow in dtDistinct.Rows)
                    {
                        // The filter expression is built as a string. FilterLiteral doubles single
                        // quotes, so a value like O'Neil becomes O''Neil and stays one quoted
                        // literal.
                        DataRow[] transRows = dtFund.Select(CS.VoucherNumber + "='" + FilterLiteral(distinctRow[CS.VoucherNumber]) + "' AND " + CS.ZID + "='" + FilterLiteral(distinctRow[CS.ZID]) + "'");
                        if (transRows.Length > 0)
                        {
                            // Contact values come from the first matching source row, and only
                            // when the source table has those columns; otherwise they stay DBNull.
                            if (dtFund.Columns.Contains(CS.ContactId)) distinctRow[CS.ContactId] = transRows[0][CS.ContactId];
                            if (dtFund.Columns.Contains(CS.ContactName)) distinctRow[CS.ContactName] = transRows[0][CS.ContactName];
                        }
                    }
                    dtVoucher.Merge(dtDistinct);
                }
            }

            // Masters are collected in their own table so the search-text filter further down
            // applies only to them.
            DataTable dtMaster = new DataTable();
            bool isSearch = !string.IsNullOrEmpty(req.Search);

            // Masters are filtered by last modified time, or not by date at all when searching.
            if (item || customer || vendor)
            {
                // Both date-field pairs are cleared for masters. Without search text, masters
                // always use a last-modified window from From to the day after To, whatever
                // DateMode says.
                zp.start_date = null;
                zp.end_date = null;
                if (isSearch)
                {
                    zp.date_start = null;
                    zp.date_end = null;
                    zp.LastModifiedTimeFrom = null;
                    zp.LastModifiedTimeTo = null;
                    zp.sort_column = CS.last_modified_time;
                }
                else
                {
                    zp.LastModifiedTimeFrom = fromDate;
                    zp.LastModifiedTimeTo = toDate.AddDays(1);
                }
            }

            if (item)
            {
                ItemList f2001 = ZU.GetList<ItemList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2001.ErrorMessage))
                    dtMaster.Merge(VoucherMapper.LstToVoucherDt(f2001.items, eVoucherType.Item));
                else
                    warnings.Add("Item: " + f2001.ErrorMessage);
            }

            if (customer)
            {
                // contact_type is set on the shared filter before each contact query; the vendor
                // query overwrites the customer value.
                zp.contact_type = "customer";
                ContactList f2004 = ZU.GetList<ContactList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2004.ErrorMessage))
                    dtMaster.Merge(VoucherMapper.LstToVoucherDt(f2004.contacts, eVoucherType.ContactPerson));
                else
                    warnings.Add("Customer: " + f2004.ErrorMessage);
            }

            if (vendor)
            {
                zp.contact_type = "vendor";
                ContactList f2004b = ZU.GetList<ContactList>(zp, orgId, false, "", "", 0, 5000, zohoApp, true, clientId);
                if (Validation.zIsNullOrEmpty(f2004b.ErrorMessage))
                    dtMaster.Merge(VoucherMapper.LstToVoucherDt(f2004b.contacts, eVoucherType.ContactPerson));
                else
                    warnings.Add("Vendor: " + f2004b.ErrorMessage);
            }

            // A search query carries no dates or branches, so the range and branches are applied to the result here.
            if (!string.IsNullOrEmpty(req.Search) && dtVoucher.Rows.Count > 0)
            {
                // Last Modified in modification mode (except journals/fund transfers, which are queried by date), else the document Date.
                bool useLastModified = isModification && !journals && !fundTrans;
                // Only one date column is used for the whole merged table, chosen from the request
                // flags rather than from each row's type.
                string dateCol = useLastModified ? CS.LastModified : CS.Date;
                // Last Modified holds times, so its bound is midnight after To. Date is compared
                // with To itself: a Date cell equal to To passes, and a row whose date cell can't
                // be read is dropped.
                DateTime rangeEnd = useLastModified ? toDate.AddDays(1) : toDate;
                if (dtVoucher.Columns.Contains(dateCol))
                    dtVoucher = FilterRows(dtVoucher, dr => TryGetRowDate(dr, dateCol, out DateTime rowDate) && rowDate >= fromDate && rowDate <= rangeEnd);

                // Only when specific branches were picked; rows with an empty BranchName always pass through.
                HashSet<string> branchNames = new HashSet<string>((req.BranchNames ?? new List<string>()).Where(b => !string.IsNullOrWhiteSpace(b)).Select(b => b.Trim()), StringComparer.OrdinalIgnoreCase);
                // Names are trimmed, blanks are dropped and matching is case-insensitive. Nothing
                // is filtered when the merged table has no BranchName column.
                if (branchNames.Count > 0 && dtVoucher.Columns.Contains(CS.BranchName))
                    dtVoucher = FilterRows(dtVoucher, dr =>
                    {
                        string branch = (dr[CS.BranchName] ?? "").ToString().Trim();
                        return branch.Length == 0 || branchNames.Contains(branch);
                    });
            }

            if (dtMaster.Rows.Count > 0)
            {
                // When searching, masters are narrowed to rows whose name, SKU or contact name contains the search text.
                if (isSearch)
                {
                    // Matching is a case-insensitive substring test on the trimmed text over the
                    // name columns that exist. If none of them exist, the masters are kept
                    // unfiltered.
                    string needle = req.Search.Trim();
                    List<string> nameCols = new[] { CS.ItemName, CS.SKU, CS.ContactName }.Where(c => dtMaster.Columns.Contains(c)).ToList();
                    if (nameCols.Count > 0)
                        dtMaster = FilterRows(dtMaster, dr => nameCols.Any(c => (dr[c] ?? "").ToString().IndexOf(needle, StringComparison.OrdinalIgnoreCase) >= 0));
                }

                // Masters and transactions are never selected together, so dtVoucher is empty here
                // and the merge just makes the masters the result.
                dtVoucher.Merge(dtMaster);
            }

            // An empty result still reports Success=true and carries the warnings, so a run where
            // every type failed shows up as "No data found" plus the warnings.
            if (dtVoucher.Rows.Count == 0)
                return Ok(new FetchResponse { Success = true, Message = "No data found for the selected document types and date range.", Columns = new List<string>(), Rows = new List<Dictionary<string, object>>(), Total = 0, Warnings = warnings });

            try
            {
                // Masters sort by CreatedTime, modification mode by LastModified and otherwise by
                // Date. If the chosen column is missing, Date is used when present. The sort is
                // ascending, and any exception leaves the table in fetched order.
                string sortCol = anyMaster ? CS.CreatedTime : (isModification ? CS.LastModified : CS.Date);
                if (!dtVoucher.Columns.Contains(sortCol) && dtVoucher.Columns.Contains(CS.Date))
                    sortCol = CS.Date;
                if (dtVoucher.Columns.Contains(sortCol))
                {
                    dtVoucher.DefaultView.Sort = sortCol;
                    dtVoucher = dtVoucher.DefaultView.ToTable();
                }
            }
            catch { }

            // Warnings are attached after BuildGrid, which builds its response without them.
            FetchResponse grid = BuildGrid(dtVoucher);
            grid.Warnings = warnings;
            return Ok(grid);
        }

        /// <summary>
        /// Body of the check-action endpoint; From and To use the same parsing rules as the fetch
        /// request.
        /// </summary>
        public class CheckActionRequest
        {
            public string From { get; set; }
            public string To { get; set; }
            /// <summary>"modification" widens the Tally read window by 7 days before `From`.</summary>
            public string DateMode { get; set; }
            /// <summary>
            /// Each entry gets exactly one action, in the same position, in the response.
            /// </summary>
            public List<RowRef> Rows { get; set; }
        }

        /// <summary>
        /// Values taken from one grid row. VoucherType must name an eVoucherType member, or the row
        /// gets an empty action.
        /// </summary>
        public class RowRef
        {
            public string VoucherType { get; set; }
            public string VoucherNumber { get; set; }
            public string ContactName { get; set; }
        }

        /// <summary>
        /// Response of the check-action endpoint. Actions is null when a Tally read fails.
        /// </summary>
        public class CheckActionResponse
        {
            public bool Success { get; set; }
            public string Message { get; set; }
            /// <summary>Per requested row, same order/length as `CheckActionRequest.Rows` - create, alter or empty.</summary>
            public List<string> Actions { get; set; }
        }

        /// <summary>Pre-export CREATE-vs-ALTER lookup: reads the Tally vouchers of each report type once and looks up each row's Tally GUID.</summary>
        [HttpPost]
        [Route("zoho-to-tally/check-action")]
        public IHttpActionResult CheckActionInTally(CheckActionRequest req)
        {
            // An empty request is a success with an empty action list, not an error.
            if (req == null || req.Rows == null || req.Rows.Count == 0)
                return Ok(new CheckActionResponse { Success = true, Actions = new List<string>() });

            if (!DateTime.TryParse(req.From, out DateTime fromDate) || !DateTime.TryParse(req.To, out DateTime toDate))
                return Ok(new CheckActionResponse { Success = false, Message = "Invalid from/to date." });

            // The same flag both widens the read window and is passed on to the GUID lookup.
            bool byLastModified = string.Equals(req.DateMode, "modification", StringComparison.OrdinalIgnoreCase);
            // A modified voucher can keep a date earlier than `fromDate`, so the read reaches back 7 days in modification mode.
            DateTime effectiveFrom = byLastModified ? fromDate.AddDays(-7) : fromDate;

            // The cache is keyed by report name. Expense, BankTransaction and Journal rows all map
            // to the Journal report, so for example three invoice rows and two expense rows cause
            // only two Tally reads.
            Dictionary<string, ENVELOPE> tallyCache = new Dictionary<string, ENVELOPE>(StringComparer.OrdinalIgnoreCase);
            List<string> actions = new List<string>(req.Rows.Count);

            foreach (RowRef r in req.Rows)
            {
                // Enum.TryParse also accepts numeric strings such as "99". IsDefined rejects
                // those, so the row gets an empty action and the request does not fail.
                if (!Enum.TryParse(r.VoucherType, ignoreCase: true, out eVoucherType vt) || !Enum.IsDefined(typeof(eVoucherType), vt))
                {
                    actions.Add("");
                    continue;
                }
                // Master rows carry no voucher number, so they get an empty action.
                if (vt == eVoucherType.Item || vt == eVoucherType.ContactPerson || vt == eVoucherType.Group)
                {
                    actions.Add("");
                    continue;
                }

                string reportName = BU.GetDescription(ReportTypeFor(vt));
                if (!tallyCache.TryGetValue(reportName, out ENVELOPE envelope))
                {
                    // The first Tally error ends the whole request with Actions null, even when
                    // earlier rows were already resolved.
                    envelope = FetchTallyEnvelope(reportName, effectiveFrom, toDate, out string openError);
                    if (openError != null)
                        return Ok(new CheckActionResponse { Success = false, Message = "Could not read from Tally. " + openError, Actions = null });
                    tallyCache[reportName] = envelope;
                }

                // Expenses and bank transactions are matched against Journal vouchers.
                eVoucherType exportType = (vt == eVoucherType.Expense || vt == eVoucherType.BankTransaction) ? eVoucherType.Journal : vt;
                // Null contact names and voucher numbers are passed as empty strings. An empty
                // GUID yields CS.Create, any other value CS.Alter.
                string guid = TallyClient.GetTallyGUID(envelope, r.ContactName ?? "", r.VoucherNumber ?? "", exportType, byLastModified);
                actions.Add(string.IsNullOrEmpty(guid) ? CS.Create : CS.Alter);
            }

            return Ok(new CheckActionResponse { Success = true, Actions = actions });
        }

        /// <summary>
        /// Body of the export endpoint; one call exports one grid row.
        /// </summary>
        public class ExportRowRequest
        {
            public string OrgId { get; set; }
            /// <summary><see cref="eVoucherType"/> value from the Fetch grid row.</summary>
            public string VoucherType { get; set; }
            /// <summary>`_id` value from the Fetch grid row.</summary>
            public string Zid { get; set; }
            /// <summary>Date from the Fetch grid row, used to read just that day's Tally vouchers.</summary>
            public string Date { get; set; }
        }

        /// <summary>
        /// Response of the export endpoint; Success needs a non-null Tally response that reports
        /// success.
        /// </summary>
        public class ExportRowResponse
        {
            public bool Success { get; set; }
            /// <summary>Tally's `LINEERROR` text, empty when none.</summary>
            public string Response { get; set; }
        }

        /// <summary>Exports a single Fetch-grid row to Tally, passing along the matching day's Tally vouchers for transaction rows.</summary>
        [HttpPost]
        [Route("zoho-to-tally/export")]
        public IHttpActionResult ExportToTally(ExportRowRequest req)
        {
            // Organization and Zoho id are required; VoucherType and Date are checked next.
            if (req == null || string.IsNullOrWhiteSpace(req.OrgId) || string.IsNullOrWhiteSpace(req.Zid))
                return Ok(new ExportRowResponse { Success = false, Response = "Missing organization or voucher id." });

            if (!Enum.TryParse(req.VoucherType, ignoreCase: true, out eVoucherType vt) || !Enum.IsDefined(typeof(eVoucherType), vt))
                return Ok(new ExportRowResponse { Success = false, Response = "Unknown voucher type." });

            // The voucher type is mapped back to its fetch key so the same per-app availability
            // rule applies to export. ContactPerson maps to "customer" and Group to "vendor", and
            // types without a key skip the check.
            string docTypeKey = DocTypeKeyFor(vt);
            string disabledMessage = docTypeKey == null ? null : UnsupportedTypesMessage(new[] { docTypeKey });
            if (disabledMessage != null)
                return Ok(new ExportRowResponse { Success = false, Response = disabledMessage });

            try
            {
                // Master rows, and transaction rows whose Date does not parse, are exported with
                // this empty envelope and no Tally read.
                ENVELOPE tallyEnvelope = new ENVELOPE();
                // Master rows skip the Tally voucher read.
                if (vt != eVoucherType.Item && vt != eVoucherType.ContactPerson && vt != eVoucherType.Group && TryParseRowDate(req.Date, out DateTime rowDate))
                {
                    // From and To are both rowDate, so exactly one day of the matching report is
                    // read.
                    tallyEnvelope = FetchTallyEnvelope(BU.GetDescription(ReportTypeFor(vt)), rowDate, rowDate, out string readError);
                    if (readError != null)
                        return Ok(new ExportRowResponse { Success = false, Response = "Could not read from Tally. " + readError });
                }

                // Success also needs a non-null response. LINEERROR is returned whether the export
                // succeeded or not, and any exception becomes Success=false with its message.
                RESPONSE response = TallyExporter.ExportVoucher(req.OrgId, "", req.Zid, tallyEnvelope, vt);
                return Ok(new ExportRowResponse { Success = response != null && response.IsSuccess, Response = response?.LINEERROR ?? "" });
            }
            catch (Exception ex)
            {
                return Ok(new ExportRowResponse { Success = false, Response = ex.Message });
            }
        }

        /// <summary>Reads the Tally voucher register day by day and combines the messages; on a Tally error returns what was read so far
        /// along with the error text.</summary>
        private static ENVELOPE FetchTallyEnvelope(string voucherTypeName, DateTime fromDate, DateTime toDate, out string err)
        {
            // Each day is a separate Tally request, so the request count equals the number of
            // days. In check-action modification mode, a one-day range reads eight days because of
            // the 7-day widening.
            err = null;
            ENVELOPE combined = new ENVELOPE();
            // Days are compared by date only and both ends are inclusive. If From is after To,
            // nothing is read and an empty body is returned.
            for (DateTime date = fromDate.Date; date <= toDate.Date; date = date.AddDays(1))
            {
                ENVELOPE response = TallyClient.GetTallyVoucher(voucherTypeName, date, date, "Voucher Register");
                // Any RESPONSE element is treated as an error. A blank LINEERROR is replaced by a
                // company-selection message, and the days read so far are returned, which callers
                // discard.
                if (response.RESPONSE != null)
                {
                    err = string.IsNullOrWhiteSpace(response.RESPONSE.LINEERROR) ? "Please select the correct company in Tally." : response.RESPONSE.LINEERROR;
                    return combined;
                }
                if (response.BODY != null && response.BODY.IMPORTDATA != null && response.BODY.IMPORTDATA.REQUESTDATA != null && response.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE != null)
                {
                    // The first day with messages becomes the combined envelope itself, and later
                    // days' messages are appended to its list.
                    if (combined.BODY == null)
                        combined = response;
                    else
                        combined.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE.AddRange(response.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE);
                }
            }
            // A non-null, empty message list is guaranteed so the GUID lookups never see a missing
            // body.
            if (combined.BODY == null)
                combined.BODY = new BODY { IMPORTDATA = new IMPORTDATA { REQUESTDATA = new REQUESTDATA { lstTALLYMESSAGE = new List<TALLYMESSAGE>() } } };
            return combined;
        }

        /// <summary>Parses a row date, trying the known invariant formats first and then a general invariant parse.</summary>
        private static bool TryParseRowDate(string s, out DateTime date)
        {
            date = default(DateTime);
            if (string.IsNullOrWhiteSpace(s))
                return false;
            // dd-MM-yyyy is tried before yyyy-MM-dd, so a day-first string from the grid is read
            // day-first. The invariant culture's own parse would read it month-first.
            string[] formats = { "dd-MM-yyyy", "yyyy-MM-dd", "dd-MM-yyyy HH:mm:ss" };
            if (DateTime.TryParseExact(s.Trim(), formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
                return true;
            // The fallback accepts other invariant forms, such as ISO timestamps with a time part.
            return DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date);
        }

        /// <summary>Reads a row's date cell, either a DateTime or a string parsed with `TryParseRowDate`.</summary>
        private static bool TryGetRowDate(DataRow dr, string col, out DateTime date)
        {
            date = default(DateTime);
            object o = dr[col];
            // Null and DBNull cells count as unreadable, so the date-range filter drops those
            // rows.
            if (o == null || o == DBNull.Value)
                return false;
            if (o is DateTime dtVal)
            {
                date = dtVal;
                return true;
            }
            return TryParseRowDate(o.ToString(), out date);
        }

        /// <summary>
        /// Type keys from requests are compared case-insensitively against these sets.
        /// </summary>
        private static HashSet<string> TypeSet(IEnumerable<string> keys)
            => new HashSet<string>(keys, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Doubles single quotes for use inside a quoted DataTable filter literal; null becomes "".
        /// </summary>
        private static string FilterLiteral(object value)
            => (value?.ToString() ?? "").Replace("'", "''");

        /// <summary>Lists disabled types, if any, as `Sales Invoice, Item` style labels for a `Success=false` response.</summary>
        private static string UnsupportedTypesMessage(IEnumerable<string> typeKeys)
        {
            // Apps with no entry in DisabledTypesByApp, including the BOOKS fallback, have nothing
            // disabled and get null.
            eZohoApp zohoApp = ConfiguredZohoApp();
            if (!DisabledTypesByApp.TryGetValue(zohoApp, out HashSet<string> disabled))
                return null;
            // Null keys are skipped, keys without a label are shown as they are, and duplicate
            // labels are removed. For example, ["bill","payment"] under BILLS gives "Purchase
            // Bill, Payment are not available for the configured Zoho application (BILLS)."
            List<string> names = typeKeys
                .Where(k => k != null && disabled.Contains(k))
                .Select(k => DocTypeLabels.TryGetValue(k, out string label) ? label : k)
                .Distinct()
                .ToList();
            if (names.Count == 0)
                return null;
            return string.Join(", ", names) + (names.Count == 1 ? " is" : " are") + " not available for the configured Zoho application (" + zohoApp.ToString() + ").";
        }

        /// <summary>
        /// Reverses the fetch type keys for export; unmapped types return null and skip the
        /// availability check.
        /// </summary>
        private static string DocTypeKeyFor(eVoucherType vt)
        {
            switch (vt)
            {
                case eVoucherType.Invoice: return "invoice";
                case eVoucherType.Receipt: return "receipt";
                case eVoucherType.CreditNote: return "creditNote";
                case eVoucherType.DebitNote: return "debitNote";
                case eVoucherType.Bill: return "bill";
                case eVoucherType.Payment: return "payment";
                case eVoucherType.VendorCredit: return "vendorCredit";
                case eVoucherType.Expense: return "expenses";
                case eVoucherType.Journal: return "journals";
                case eVoucherType.BankTransaction: return "fundTrans";
                case eVoucherType.Item: return "item";
                case eVoucherType.ContactPerson: return "customer";
                case eVoucherType.Group: return "vendor";
                default: return null;
            }
        }

        private static eZohoApp ConfiguredZohoApp()
        {
            // The stored value is converted to an integer and cast to eZohoApp. A missing or
            // non-numeric value falls back to BOOKS.
            try { return (eZohoApp)Convert.ToInt32(SysConfigStore.GetSysValue(CS.SysZohoApp)); }
            catch { return eZohoApp.BOOKS; }
        }

        /// <summary>
        /// Returns the same instance when every row is kept; otherwise it returns a schema clone
        /// holding copies of the kept rows, so callers must use the returned table.
        /// </summary>
        private static DataTable FilterRows(DataTable dt, Func<DataRow, bool> keep)
        {
            List<DataRow> matched = dt.Rows.Cast<DataRow>().Where(keep).ToList();
            if (matched.Count == dt.Rows.Count)
                return dt;
            DataTable filtered = dt.Clone();
            foreach (DataRow r in matched)
                filtered.ImportRow(r);
            return filtered;
        }

        /// <summary>
        /// Expenses and bank transactions are read from Tally's Journal report.
        /// </summary>
        private static eVoucherType ReportTypeFor(eVoucherType vt)
            => (vt == eVoucherType.Expense || vt == eVoucherType.BankTransaction) ? eVoucherType.Journal : vt;

        /// <summary>
        /// Known columns come first in the preferred order, then every remaining column in table
        /// order. ZID and ContactId are left out of Columns; ZID is sent per row as "_id". For
        /// example, a table with _id, Total, Date and Extra yields [Date, Total, Extra].
        /// </summary>
        private static FetchResponse BuildGrid(DataTable dt)
        {
            // `_id`/`contact_id` are not rendered as columns; the id is sent as `_id` instead.
            HashSet<string> hidden = new HashSet<string> { CS.ZID, CS.ContactId };

            // Preferred column order; any other columns follow in table order.
            List<string> ordered = new List<string>
            {
                CS.VoucherType, CS.VoucherNumber, CS.Date, CS.ContactName, CS.Total, CS.Status,
                CS.BranchName, CS.Reference, CS.ItemName, CS.SKU,
                CS.CreatedTime, CS.LastModified
            };
            List<string> present = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            List<string> columns = ordered.Where(c => present.Contains(c) && !hidden.Contains(c)).ToList();
            columns.AddRange(present.Where(c => !columns.Contains(c) && !hidden.Contains(c)));

            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>(dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> o = new Dictionary<string, object>();
                // Rows get an "_id" key only when the table has a ZID column.
                if (dt.Columns.Contains(CS.ZID))
                    o["_id"] = dr[CS.ZID]?.ToString();
                foreach (string col in columns)
                    o[col] = FormatCell(dr[col], col);
                rows.Add(o);
            }

            return new FetchResponse { Success = true, Message = null, Columns = columns, Rows = rows, Total = rows.Count };
        }

        /// <summary>
        /// DateTime cells become dd-MM-yyyy, with the time added for LastModified and CreatedTime.
        /// A string in the Date column is parsed invariantly and reformatted, an unparseable one is
        /// returned as it is, and other values use ToString.
        /// </summary>
        private static object FormatCell(object value, string col)
        {
            if (value == null || value == DBNull.Value) return "";
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                if (col == CS.LastModified || col == CS.CreatedTime)
                    return d.ToString("dd-MM-yyyy HH:mm:ss");
                return d.ToString("dd-MM-yyyy");
            }
            if (col == CS.Date && DateTime.TryParse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime pd))
                return pd.ToString("dd-MM-yyyy");
            return value.ToString();
        }
    }
}
