/*
 * Builds Zoho web links and API URLs, composes a daily outstanding-balance text message, and
 * prepares data for envelope printing and address selection. The URL builders assemble a base
 * address, add the module path and record id, and switch the domain suffix from .com to .in when
 * the organization id is longer than nine characters. The message builder reads bank accounts,
 * bank transactions, the balance sheet and today's documents for each organization of a client,
 * summing balance-sheet figures through the recursive GetTotalAmountFromBalanceSheet. The envelope
 * helpers hand their results to pages through the session or through ref parameters.
 * GetCustomFieldValue and toOctfisCaption are lookups used when displaying records.
 */
using System.Collections.Generic;
using Utility;
using System.Linq;
using BOL.ZOHO;
using System.Data;

namespace BOL
{
    public static partial class ZU
    {

        /// <summary>
        /// Returns an HTML anchor that opens the record in a new tab, or an empty string when there
        /// is no ModuleId, so callers can concatenate the result without checking. The URL is
        /// attribute-encoded and the caption HTML-encoded before they are put into the markup;
        /// CssClass is added after the fixed "nounderline" class exactly as passed.
        /// </summary>
        public static string GetZOHOLink(eModule Module, string ModuleId, string Caption, string OrganizationId, eZohoApp ZohoApp = eZohoApp.ZohoBooks, string CssClass = "")
        {
            if (Validation.zIsNullOrEmpty(ModuleId))
                return "";
            else
            {
                Caption = Validation.zIsNullOrEmpty(Caption) ? "View" : Caption;
                // An empty search string is passed, so the link points at the record itself and
                // not at a filtered list.
                string url = GetZOHOLinkURL(Module, ModuleId, OrganizationId, "", ZohoApp);
                string link = "<a href='" + System.Web.HttpUtility.HtmlAttributeEncode(url) + "' class='nounderline " + CssClass + "' target='_blank'>" + System.Web.HttpUtility.HtmlEncode(Caption) + " <i style='font-size: 10px; color: #0667d6;' class='fa fa-external-link'></i> </a> ";
                return link;
            }
        }

        public static string GetZOHOLinkURL(eModule Module, string ModuleId, string OrganizationId, string SearchCriteria, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            string url = "https://books.zoho.com/";
            if (ZohoApp == eZohoApp.ZohoCRM)
                url = "https://crm.zoho.com/crm/tab/" + Module.ToString();
            else
            {
                if (ZohoApp == eZohoApp.ZohoInventory)
                    url = "https://inventory.zoho.com/";

                // The organization switch and the redirect fragment are shared by Books and
                // Inventory, so they are added only after the Inventory host has been chosen.
                url = url + "switch?organization_id=" + OrganizationId + "&redirect_url=/app#/";

                if (ZohoApp == eZohoApp.ZohoInventory)
                    url = url + "inventory/";

                url += Module.ToString();
            }

            if (!Validation.zIsNullOrEmpty(ModuleId))
                url = url + "/" + ModuleId;

            // SearchCriteria is appended as is, with no separator, so the caller must supply any
            // leading "?" or "/".
            if (!Validation.zIsNullOrEmpty(SearchCriteria))
                url = url + SearchCriteria;
            // An organization id longer than nine characters sends every host in the URL to the
            // .in domain; a null id keeps the .com hosts. The replacement runs last, so it affects
            // the module and id text too if they contain these host strings.
            if (OrganizationId != null && OrganizationId.Length > 9)
            {
                url = url.Replace("zoho.com", "zoho.in").Replace("zohoapis.com", "zohoapis.in").Replace("zakya.com", "zakya.in");
            }

            return url;
        }


        /// <summary>
        /// Builds a PDF download URL for the Books API by filling the literal "ModuleId"
        /// placeholder in the template path. For example, quotes with id "123" and organization
        /// "12345" gives
        /// .../api/v3/estimates/123?accept=pdf&amp;type=invoice&amp;organization_id=12345. Modules
        /// without a case use their enum name as the path segment.
        /// </summary>
        public static string GetZBPDFFileURL(eModule Module, string ModuleId, string OrganizationId, ZOHO.ZPara objZPara)
        {
            string url = "https://books.zoho.com/api/v3/ModuleId?accept=pdf&type=invoice&organization_id=" + OrganizationId;
            // The domain switch runs before the placeholder is filled, so it only ever sees the
            // fixed template.
            if (OrganizationId != null && OrganizationId.Length > 9)
            {
                url = url.Replace("zoho.com", "zoho.in").Replace("zohoapis.com", "zohoapis.in").Replace("zakya.com", "zakya.in");
            }
            switch (Module)
            {
                case eModule.quotes:
                    url = url.Replace("ModuleId", "estimates/" + ModuleId);
                    break;
                case eModule.paymentsreceived:
                    url = url.Replace("ModuleId", "customerpayments/" + ModuleId);
                    break;
                case eModule.paymentsmade:
                    url = url.Replace("ModuleId", "vendorpayments/" + ModuleId);
                    break;
                case eModule.customer:
                case eModule.vendors:
                case eModule.contacts:
                    // Contact statements need a date range and a filter; missing values fall back
                    // to the period from one month ago to today and to outstanding items, with
                    // dates formatted by CS.yyyyMMdd. objZPara is read here, so it must not be
                    // null for these three modules.
                    string start_date = Validation.zIsNullOrEmpty(objZPara.start_date) ? System.DateTime.Today.AddMonths(-1).ToString(CS.yyyyMMdd) : objZPara.start_date;
                    string end_date = Validation.zIsNullOrEmpty(objZPara.end_date) ? System.DateTime.Today.ToString(CS.yyyyMMdd) : objZPara.end_date;
                    string filter_by = Validation.zIsNullOrEmpty(objZPara.filter_by) ? "Status.Outstanding" : objZPara.filter_by;
                    // Vendors use the vendors path and the other two contact-type modules use
                    // customers. The statement query parameters are appended after the existing
                    // organization_id parameter.
                    url = url.Replace("ModuleId", (Module == eModule.vendors ? "vendors/" : "customers/") + ModuleId + "/statements") + "&from_date=" + start_date + "&to_date=" + end_date + "&filter_by=" + filter_by;
                    break;
                default:
                    url = url.Replace("ModuleId", Module.ToString() + "/" + ModuleId);
                    break;
            }
            return url;
        }

        /// <summary>
        /// Builds the API URL for a document attached to a record. The module path mapping is the
        /// same as for PDFs, except that contacts point at the contact itself rather than its
        /// statements.
        /// </summary>
        public static string GetZBAttachedFileURL(eModule Module, string ModuleId, string DocumentId, string OrganizationId, ZOHO.ZPara objZPara)
        {
            string url = "https://www.zohoapis.com/books/v3/ModuleId/documents/" + DocumentId + "?organization_id=" + OrganizationId;
            // Only the API host is switched here, because this template contains no other host.
            if (OrganizationId != null && OrganizationId.Length > 9)
                url = url.Replace("zohoapis.com", "zohoapis.in");

            switch (Module)
            {
                case eModule.quotes:
                    url = url.Replace("ModuleId", "estimates/" + ModuleId);
                    break;
                case eModule.paymentsreceived:
                    url = url.Replace("ModuleId", "customerpayments/" + ModuleId);
                    break;
                case eModule.paymentsmade:
                    url = url.Replace("ModuleId", "vendorpayments/" + ModuleId);
                    break;
                case eModule.customer:
                case eModule.vendors:
                case eModule.contacts:
                    url = url.Replace("ModuleId", (Module == eModule.vendors ? "vendors/" : "customers/") + ModuleId);
                    break;
                default:
                    url = url.Replace("ModuleId", Module.ToString() + "/" + ModuleId);
                    break;
            }
            return url;
        }


        /// <summary>
        /// Tidies an address string joined from parts that may be empty by first removing a space
        /// before a comma and then collapsing a double comma. For example, "A, , B" becomes "A,, B"
        /// and then "A, B". Each pattern is replaced in one pass, so a run of three commas still
        /// leaves two.
        /// </summary>
        public static string SetCorrectAddress(this string Address)
        {
            return Address.Replace(" ,", ",").Replace(",,", ",");
        }

        /// <summary>
        /// Composes one outstanding report per organization of the client and returns all reports
        /// joined with dashed separators, or "No Organization Found" when the client has none.
        /// Client 102 gets a shorter report that omits the bank, loan, payable, balance and most
        /// document sections. When SendSMS is true, each organization's report is also sent to the
        /// numbers in its AdminMobile custom field.
        /// </summary>
        public static string SendOutstandingSMS(int ClientId, bool SendSMS)
        {
            string msg = string.Empty;
            string OutstandingMsg = string.Empty;
            string AuthToken = GetAuthToken(eZohoApp.ZohoBooks, ClientId);
            List<ZohoOrganization> lstOrg = DX.SelectList<ZohoOrganization>(new ZohoOrganization() { ClientId = ClientId });
            if (lstOrg.Count > 0)
            {
                // These running totals across organizations are accumulated below; the returned
                // text uses only the per-organization values.
                int CashBank = 0, CashBankCr = 0, CashBankDr = 0, CashBankExp = 0, InvoiceCount = 0, BillCount = 0, PaymentReceivedCount = 0, PaymentMadeCount = 0, ReceivedTotal = 0, PaidTotal = 0, InvoiceSum = 0, BillSum = 0;
                foreach (ZohoOrganization Organization in lstOrg)
                {
                    int CashBankExpLocal = 0, CashBankCrLocal = 0, CashBankDrLocal = 0, CashBankLocal = 0;
                    // msg is rebuilt from the start for each organization so that each SMS carries
                    // a single organization's report; OutstandingMsg gathers them all for the
                    // return value.
                    msg = "Outstanding: " + System.DateTime.Today.ToString("dd-MM");
                    msg = msg + "\n" + Organization.OrganizationName;
                    msg += "\n";

                    ZPara ZP_Account = new ZPara() { filter_by = "Status.Active" };
                    if (ClientId != 102)
                    {
                        List<BOL.ZOHO.BankAccount> objBankAccounts = GetList<BankAccountList>(ZP_Account, Organization.OrganizationId, false, string.Empty, AuthToken, 0, 5000).bankaccounts;
                        foreach (BOL.ZOHO.BankAccount objBankAccount in objBankAccounts)
                        {
                            ZPara ZP_BankTransaction = new ZPara() { account_id = objBankAccount.account_id, sort_column = "date", sort_order = "D" };
                            // Transactions are requested sorted by date, newest first, so the
                            // first entry of any filtered list below is the most recent one.
                            List<BankTransaction> lstBankTransaction = GetList<BankTransactionList>(ZP_BankTransaction, Organization.OrganizationId, false, string.Empty, AuthToken, 1, 5000).banktransactions;
                            if (lstBankTransaction.Count > 0)
                            {
                                // Keeps only today's transactions; the two comparisons with the
                                // same bound make it an exact-date match.
                                List<BankTransaction> lstBTByDB = lstBankTransaction.Where(o => System.Convert.ToDateTime(o.date) >= System.DateTime.Today && System.Convert.ToDateTime(o.date) <= System.DateTime.Today).ToList();

                                int debit = 0;
                                int credit = 0;
                                foreach (BankTransaction objBankTransaction in lstBTByDB)
                                {
                                    // Any value other than "debit", compared without regard to
                                    // case, counts as a credit. Amounts go through zToIntVal, so
                                    // every figure in the message is an integer.
                                    if (objBankTransaction.debit_or_credit.ToLower() == "debit")
                                        debit += Validation.zToIntVal(objBankTransaction.amount);
                                    else
                                        credit += Validation.zToIntVal(objBankTransaction.amount);
                                }
                                // Transactions before today; with the descending sort, the first
                                // one's running balance is the balance at the end of the last
                                // active day.
                                List<BankTransaction> lstBTByRunningBalance = lstBankTransaction.Where(o => System.Convert.ToDateTime(o.date) < System.DateTime.Today).ToList();

                                msg = msg + "\n" + objBankAccount.account_name.Replace(" ", "") + "\n";
                                // With activity today the line reads opening-credit+debit
                                // =current, for example running balance 1000, credit 200 and debit
                                // 50 with account balance 850 give "1000-200+50 =850"; without
                                // activity only the current balance is shown.
                                if (credit > 0 || debit > 0)
                                {
                                    if (lstBTByRunningBalance.Count > 0)
                                        msg += Validation.zToIntVal(lstBTByRunningBalance[0].running_balance).ToString();
                                    if (credit > 0)
                                        msg = msg + "-" + credit.ToString();
                                    if (debit > 0)
                                        msg = msg + "+" + debit.ToString();

                                    msg = msg + " =" + Validation.zToIntVal(objBankAccount.balance).ToString();
                                }
                                else
                                    msg += Validation.zToIntVal(objBankAccount.balance).ToString();

                                // Accounts that have no transactions at all are skipped entirely,
                                // so they add nothing to these totals and get no line in the
                                // message.
                                CashBankLocal += lstBTByRunningBalance.Count > 0 ? Validation.zToIntVal(lstBTByRunningBalance[0].running_balance) : 0;
                                CashBankDrLocal += debit;
                                CashBankCrLocal += credit;
                                CashBankExpLocal += Validation.zToIntVal(objBankAccount.balance);

                                CashBank += lstBTByRunningBalance.Count > 0 ? Validation.zToIntVal(lstBTByRunningBalance[0].running_balance) : 0;
                                CashBankDr += debit;
                                CashBankCr += credit;
                                CashBankExp += Validation.zToIntVal(objBankAccount.balance);
                            }
                        }
                        // The bank summary repeats the per-account layout using the sums over this
                        // organization's accounts; an opening total of zero is left out rather
                        // than printed as 0.
                        msg += "\n\nBANK:";
                        if (CashBankCrLocal > 0 || CashBankDrLocal > 0)
                        {
                            if (CashBankLocal != 0)
                                msg += CashBankLocal.ToString();
                            if (CashBankCrLocal > 0)
                                msg = msg + "-" + CashBankCrLocal.ToString();
                            if (CashBankDrLocal > 0)
                                msg = msg + "+" + CashBankDrLocal.ToString();

                            msg = msg + " =" + CashBankExpLocal.ToString();
                        }
                        else
                            msg += CashBankExpLocal.ToString();

                        msg += "\n";
                    }

                    double Loans = 0, Loan_From = 0;
                    // The balance sheet is fetched for every client because accounts receivable is
                    // needed in both report forms.
                    List<AccountTransaction> lstAccountTransaction = GetList<BalanceSheetList>(new ZPara(), Organization.OrganizationId, false, string.Empty, AuthToken, 0, 5000).balance_sheet;
                    if (ClientId != 102)
                    {
                        // Accounts whose names contain "Loan To " and "Loan From " are summed
                        // separately. Both values start at zero because the helper adds to its ref
                        // argument.
                        GetTotalAmountFromBalanceSheet(lstAccountTransaction, "Loan To ", ref Loans);
                        GetTotalAmountFromBalanceSheet(lstAccountTransaction, "Loan From ", ref Loan_From);

                        if (Loans > 0 || Loan_From > 0)
                        {
                            msg += "Loan:";
                            // For example, loans to 5000 and loans from 2000 give "Loan:5000-2000
                            // =3000"; when only one side is non-zero, that value alone is printed.
                            if (Loans > 0 && Loan_From == 0)
                                msg += Loans.ToString();
                            else if (Loan_From > 0 && Loans == 0)
                                msg += Loan_From.ToString();
                            else if (Loan_From > 0 && Loans > 0)
                                msg = msg + Loans.ToString() + "-" + Loan_From.ToString() + " =" + (Loans - Loan_From).ToString();

                            msg += "\n";
                        }
                    }

                    double AccountReceivable = 0;
                    GetTotalAmountFromBalanceSheet(lstAccountTransaction, "Accounts Receivable", ref AccountReceivable);

                    if (ClientId != 102)
                    {
                        double AccountPayable = 0;
                        GetTotalAmountFromBalanceSheet(lstAccountTransaction, "Accounts Payable", ref AccountPayable);
                        if (AccountReceivable > 0 || AccountPayable > 0)
                        {
                            msg += "Due:";
                            if (AccountReceivable > 0 && AccountPayable == 0)
                                msg += AccountReceivable.ToString();
                            else if (AccountPayable > 0 && AccountReceivable == 0)
                                msg += AccountPayable.ToString();
                            else if (AccountPayable > 0 && AccountReceivable > 0)
                                msg = msg + AccountReceivable.ToString() + "-" + AccountPayable.ToString() + " =" + (AccountReceivable - AccountPayable).ToString();

                            msg += "\n";
                        }

                        // The final balance is current bank balance plus loans given minus loans
                        // taken plus receivables minus payables; for example 850 + 3000 + 400 -
                        // 100 prints "BAL:4150".
                        msg += "BAL:" + (CashBankExpLocal + Loans - Loan_From + AccountReceivable - AccountPayable).ToString();
                        msg += "\n\n";
                    }
                    else
                    {
                        // For client 102 only receivables are shown, and they are printed even
                        // when zero.
                        msg += "Due:";
                        msg += AccountReceivable.ToString();
                        msg += "\n";
                    }


                    // Start and end are both today, so the document queries below only return
                    // documents dated today.
                    ZPara ZP_DueDate = new ZPara()
                    {
                        date_start = System.DateTime.Today.ToString("yyyy-MM-dd"),
                        date_end = System.DateTime.Today.ToString("yyyy-MM-dd")
                    };
                    // Each section shows the integer total and the count, for example three
                    // invoices totalling 1500 give "Inv:1500/3".
                    List<Invoice> lstInv = GetList<InvoicesList>(ZP_DueDate, Organization.OrganizationId, false, string.Empty, AuthToken, 1, 5000).invoices;
                    if (lstInv.Count > 0)
                    {
                        double sum = lstInv.Sum(o => o.total);
                        msg = msg + "Inv:" + Validation.zToIntVal(sum).ToString() + "/" + lstInv.Count.ToString() + "\n";
                        InvoiceCount += lstInv.Count;
                        InvoiceSum += Validation.zToIntVal(sum);
                    }
                    if (ClientId != 102)
                    {
                        List<Bill> lstBill = GetList<BillList>(ZP_DueDate, Organization.OrganizationId, false, string.Empty, AuthToken, 1, 5000).bills;
                        if (lstBill.Count > 0)
                        {
                            double sum = lstBill.Sum(o => o.total);
                            msg = msg + "Bill:" + Validation.zToIntVal(sum).ToString() + "/" + lstBill.Count.ToString() + "\n";
                            BillCount += lstBill.Count;
                            BillSum += Validation.zToIntVal(sum);
                        }

                        List<CustomerPayment> lstCP = GetList<CustomerPaymentList>(ZP_DueDate, Organization.OrganizationId, false, string.Empty, AuthToken, 1, 5000).customerpayments;
                        if (lstCP.Count > 0)
                        {
                            double sumrec = lstCP.Sum(o => o.amount);
                            msg = msg + "Rec:" + Validation.zToIntVal(sumrec).ToString() + "/" + lstCP.Count.ToString() + "\n";
                            PaymentReceivedCount += lstCP.Count;
                            ReceivedTotal += Validation.zToIntVal(sumrec);
                        }

                        List<VendorPayment> lstVP = GetList<VendorPaymentList>(ZP_DueDate, Organization.OrganizationId, false, string.Empty, AuthToken, 0, 5000).vendorpayments;
                        if (lstVP.Count > 0)
                        {
                            double sumpaid = lstVP.Sum(o => o.amount);
                            msg = msg + "Paid:" + Validation.zToIntVal(sumpaid).ToString() + "/" + lstVP.Count.ToString() + "\n";
                            PaymentMadeCount += lstVP.Count;
                            PaidTotal += Validation.zToIntVal(sumpaid);
                        }

                        List<Expense> lstExp = GetList<ExpenseList>(ZP_DueDate, Organization.OrganizationId, false, string.Empty, AuthToken, 0, 5000).expenses;
                        if (lstExp.Count > 0)
                        {
                            double sum = lstExp.Sum(o => o.total);
                            msg = msg + "Exp:" + Validation.zToIntVal(sum).ToString() + "/" + lstExp.Count.ToString() + "\n";
                            // Expenses are counted into the same totals as vendor payments.
                            PaymentMadeCount += lstExp.Count;
                            PaidTotal += Validation.zToIntVal(sum);
                        }

                        List<Estimate> lstExtimate = GetList<EstimateList>(ZP_DueDate, Organization.OrganizationId, false, string.Empty, AuthToken, 0, 5000).estimates;
                        if (lstExtimate.Count > 0)
                        {
                            double sumest = lstExtimate.Sum(o => o.total);
                            msg = msg + "Estimate:" + Validation.zToIntVal(sumest).ToString() + "/" + lstExtimate.Count.ToString() + "\n";
                        }

                        List<Salesorder> lstso = GetList<SalesorderList>(ZP_DueDate, Organization.OrganizationId, false, string.Empty, AuthToken, 0, 5000).salesorders;
                        if (lstso.Count > 0)
                        {
                            double sumso = lstso.Sum(o => o.total);
                            msg = msg + "SO:" + Validation.zToIntVal(sumso).ToString() + "/" + lstso.Count.ToString() + "\n";
                        }
                    }
                    if (SendSMS)
                    {
                        // The mobile numbers come from the organization's custom field labelled
                        // AdminMobile, which holds a comma-separated list; spaces are removed from
                        // each number before it is put into the one-column table the SMS sender
                        // expects.
                        ZOHO.Organization objOrganization = Get<ZOHO.Organization>(Organization.OrganizationId, Organization.OrganizationId, false, string.Empty, AuthToken, eZohoApp.ZohoBooks);
                        var lstAdminMobile = objOrganization.custom_fields.Where(o => o.label == "AdminMobile").ToList();
                        var OrgMobile = lstAdminMobile.Count > 0 ? lstAdminMobile[0].value.ToString().Split(',') : new string[0];
                        DataTable dataTable = new DataTable();
                        dataTable.Columns.Add(CS.ContactText);
                        foreach (var row in OrgMobile)
                            dataTable.Rows.Add(row.Replace(" ", ""));

                        // Without an AdminMobile field no SMS is sent, but the report is still
                        // added to the returned text.
                        if (OrgMobile.Length > 0)
                            SMSUtilities.SendSMS(dataTable, CS.ContactText, msg, ClientId, eSMSTreatment.Direct);
                    }
                    OutstandingMsg = OutstandingMsg + msg + "\n\n---------------------------------------------\n\n";
                }
                msg = OutstandingMsg;
            }
            else
                msg = "No Organization Found";
            return msg;
        }

        /// <summary>
        /// Walks the balance-sheet tree depth first and adds the total of every account, at any
        /// level, whose name contains AccNameContaint, ignoring case. The result is added to the
        /// caller's variable rather than replacing it, so the caller has to start it at zero.
        /// Totals pass through zToIntVal, so fractional parts do not reach the sum.
        /// </summary>
        public static void GetTotalAmountFromBalanceSheet(List<AccountTransaction> lstAccountTransaction, string AccNameContaint, ref double LoanTo)
        {
            foreach (AccountTransaction objAT in lstAccountTransaction)
            {
                if (!Validation.zIsNullOrEmpty(objAT.name) && objAT.name.ToLower().Contains(AccNameContaint.ToLower()))
                    LoanTo = LoanTo + Validation.zToIntVal(objAT.total);

                if (objAT.account_transactions != null)
                    GetTotalAmountFromBalanceSheet(objAT.account_transactions, AccNameContaint, ref LoanTo);
            }
        }

        /// <summary>
        /// Opens an envelope print page for the given contacts by registering a startup script on
        /// the current page, so it needs a live HTTP request whose handler is a Page. Clients 353
        /// and 92 get an envelope object built here for the first contact only, and an empty list
        /// throws ArgumentOutOfRangeException; other clients pass the whole id list to the print
        /// page through the session.
        /// </summary>
        public static void PrintEnvelope(List<string> lstContactId, string OrganizationId, string Source)
        {
            if (BU.GetClientId() == 353 || BU.GetClientId() == 92)
            {
                var ContactId = lstContactId[0];
                // The organization details come from the local database, while the contact is
                // fetched through the API.
                var Contact = Get<Contact>(ContactId, OrganizationId, false, Source); var Org = GetOrganizationFromLocalDB(OrganizationId, BU.GetClientId());
                var objEnvelope = new BOL.BooksReport.Envelope()
                {
                    ContcatAddress1 = Contact.billing_address.address,
                    ContcatAddress2 = Contact.billing_address.street2,
                    City = Contact.billing_address.city,
                    Pincode = Contact.billing_address.zip,
                    State = Contact.billing_address.state,
                    Country = Contact.billing_address.country,
                    ContcatFullAddress = (System.Web.HttpUtility.HtmlEncode(Contact.billing_address.address) + ", " + System.Web.HttpUtility.HtmlEncode(Contact.billing_address.street2) + ",</br>" +
                                         System.Web.HttpUtility.HtmlEncode(Contact.billing_address.city) + "-" + System.Web.HttpUtility.HtmlEncode(Contact.billing_address.zip) + ", " +
                                         System.Web.HttpUtility.HtmlEncode(Contact.billing_address.state) + ", " + System.Web.HttpUtility.HtmlEncode(Contact.billing_address.country)).SetCorrectAddress(),
                    ContcatPerson = Contact.first_name + " " + Contact.last_name,
                    ContcatName = Contact.contact_name,
                    ContcatPhone = Contact.phone,
                    ContactMobile = Contact.mobile,

                    OrgMobile = Org.phone,
                    OrgName = Org.name,
                    OrgAddress = (System.Web.HttpUtility.HtmlEncode(Org.address.street_address1) + ", " + System.Web.HttpUtility.HtmlEncode(Org.address.street_address2) + ",</br>" +
                                 System.Web.HttpUtility.HtmlEncode(Org.address.city) + "-" + System.Web.HttpUtility.HtmlEncode(Org.address.zip) + ", " +
                                 System.Web.HttpUtility.HtmlEncode(Org.address.state) + ", " + System.Web.HttpUtility.HtmlEncode(Org.address.country)).SetCorrectAddress(),
                    OrgEmail = Org.email,
                    OrgWebSite = Org.website
                };
                // When the contact has contact persons, the first person's mobile, or failing that
                // their phone, replaces the contact's own mobile.
                if (Contact.contact_persons.Count > 0)
                    objEnvelope.ContactMobile = !Validation.zIsNullOrEmpty(Contact.contact_persons[0].mobile) ? Contact.contact_persons[0].mobile : Contact.contact_persons[0].phone;

                // The print page reads the envelope from the session key "objEnvelope", so this
                // must be stored before the window is opened.
                System.Web.HttpContext.Current.Session["objEnvelope"] = objEnvelope;
                System.Web.UI.ScriptManager.RegisterStartupScript(System.Web.HttpContext.Current.Handler as System.Web.UI.Page, typeof(System.Web.UI.Page),
                                                          "OpenWindow", "OpenNewWindow('ZBPrintEnvelopeElveTia.aspx');", true);
            }
            else
            {
                System.Web.HttpContext.Current.Session.Remove("EnvelopContactId");
                // The print page reads the ids from the session key "EnvelopContactId" and the
                // organization from the query string.
                System.Web.HttpContext.Current.Session["EnvelopContactId"] = lstContactId;
                string URL = "ZBPrintEnvelope.aspx?OrganizationId=" + OrganizationId;
                // These two organizations get the IsPrimaryContact flag added to the query string.
                if (OrganizationId == "723249718" || OrganizationId == "767844588")
                {
                    URL = URL + "&" + CS.IsPrimaryContact + "=true";
                }
                System.Web.UI.ScriptManager.RegisterStartupScript(System.Web.HttpContext.Current.Handler as System.Web.UI.Page, typeof(System.Web.UI.Page),
                                                                   "OpenWindow", "OpenNewWindow('" + URL + "');", true);
            }
        }

        /// <summary>
        /// Works in two modes for invoices and payments made; for any other module nothing is
        /// fetched and the ref values stay as passed. With IsGetModuleDetail, it adds one row to
        /// dtModuleDetail filled from the record's properties and does not touch addresses.
        /// Otherwise it sets ContactId, a caption and the contact's address list, and picks the
        /// billing and shipping address ids. A fetch that returns an ErrorMessage leaves every
        /// output unchanged.
        /// </summary>
        public static void GetModuleWiseAddressForEnvelop(bool IsGetModuleDetail, eModule Module, string ModuleId, string OrgId, int? ClientId, ref DataTable dtModuleDetail, ref string ContactId, ref string BillAddressId, ref string ShippAddressId, ref string StrCaptionDetail, ref List<ZOHO.Address> lstAddress)
        {
            bool IsBillAddress = false, IsShippingAddress = false;
            ZOHO.Address BillAddress = new ZOHO.Address();
            ZOHO.Address ShippingAddress = new ZOHO.Address();
            switch (Module)
            {
                case eModule.invoices:
                    var objInvoice = Get<Invoice>(ModuleId, OrgId, false, "ZBEnvelopAddress", "", eZohoApp.ZohoBooks, true, ClientId);
                    if (Validation.zIsNullOrEmpty(objInvoice.ErrorMessage))
                    {
                        ContactId = objInvoice.customer_id;
                        if (IsGetModuleDetail)
                        {
                            dtModuleDetail.Rows.Add();
                            string RowName = "";
                            // Column names get a prefix taken from the module enum's description,
                            // so that fields from different modules do not clash in the shared
                            // table.
                            string ColPrefx = BU.GetEnumDescriptionValue(Module, 2) + "_";
                            ObjToDatatable(objInvoice, ColPrefx, ref dtModuleDetail, ref RowName);
                        }
                        else
                        {
                            // Invoices carry copies of their addresses without ids, so they are
                            // kept here and matched against the contact's saved addresses further
                            // down.
                            if (objInvoice.billing_address != null)
                            {
                                IsBillAddress = true;
                                BillAddress = objInvoice.billing_address;
                            }

                            if (objInvoice.shipping_address != null)
                            {
                                IsShippingAddress = true;
                                ShippingAddress = objInvoice.shipping_address;
                            }

                            StrCaptionDetail = "<b>Customer:</b> " + System.Web.HttpUtility.HtmlEncode(objInvoice.customer_name) + ", <b>Invoice#:</b> " + System.Web.HttpUtility.HtmlEncode(objInvoice.invoice_number);
                        }
                    }
                    break;
                case eModule.paymentsmade:
                    var objVendorPayment = Get<VendorPayment>(ModuleId, OrgId, false, "ZBEnvelopAddress", "", eZohoApp.ZohoBooks, true, ClientId);
                    if (Validation.zIsNullOrEmpty(objVendorPayment.ErrorMessage))
                    {
                        ContactId = objVendorPayment.vendor_id;

                        if (IsGetModuleDetail)
                        {
                            dtModuleDetail.Rows.Add();
                            string RowName = "";
                            string ColPrefx = BU.GetEnumDescriptionValue(Module, 2) + "_";
                            ObjToDatatable(objVendorPayment, ColPrefx, ref dtModuleDetail, ref RowName);
                        }
                        else
                        {
                            // A vendor payment has no address of its own, so the vendor's default
                            // billing and shipping address ids are used directly.
                            ZOHO.Contact objContact = Get<Contact>(ContactId, OrgId, false, "ZBEnvelopAddress", "", eZohoApp.ZohoBooks, true, ClientId);
                            if (objContact.billing_address != null && !Validation.zIsNullOrEmpty(objContact.billing_address.address_id))
                                BillAddressId = objContact.billing_address.address_id;
                            if (objContact.shipping_address != null && !Validation.zIsNullOrEmpty(objContact.shipping_address.address_id))
                                ShippAddressId = objContact.shipping_address.address_id;

                            StrCaptionDetail = "<b>Vendor:</b> " + System.Web.HttpUtility.HtmlEncode(objVendorPayment.vendor_name) + ", <b>Payments Made#:</b> " + System.Web.HttpUtility.HtmlEncode(objVendorPayment.payment_number);
                        }
                    }
                    break;
            }

            // The contact's full address list is loaded for both modules so the caller can offer a
            // choice; it replaces lstAddress only when it has entries.
            if (!IsGetModuleDetail && !Validation.zIsNullOrEmpty(ContactId))
            {
                ZOHO.ContactAddresses objContactAll = Get<ContactAddresses>(ContactId, OrgId, false, "ZBEnvelopAddress", "", eZohoApp.ZohoBooks, true, ClientId);
                if (objContactAll.addresses.Count > 0)
                    lstAddress = objContactAll.addresses;

                if (IsBillAddress)
                {
                    var objAdd = BillAddress;
                    // An invoice address is matched to a saved address by comparing all nine
                    // fields for exact equality; the first match supplies the id, and with no
                    // match BillAddressId keeps the value it came in with.
                    var LstCAdd = lstAddress.Where(o => o.attention == objAdd.attention && o.address == objAdd.address && o.street2 == objAdd.street2 &&
                                                      o.city == objAdd.city && o.zip == objAdd.zip && o.state == objAdd.state &&
                                                      o.country == objAdd.country && o.phone == objAdd.phone && o.fax == objAdd.fax).ToList();
                    if (LstCAdd.Count > 0)
                        BillAddressId = LstCAdd[0].address_id;
                }

                if (IsShippingAddress)
                {
                    var objAdd = ShippingAddress;
                    // The shipping address is matched the same way as the billing address.
                    var LstCAdd = lstAddress.Where(o => o.attention == objAdd.attention && o.address == objAdd.address && o.street2 == objAdd.street2 &&
                                                      o.city == objAdd.city && o.zip == objAdd.zip && o.state == objAdd.state &&
                                                      o.country == objAdd.country && o.phone == objAdd.phone && o.fax == objAdd.fax).ToList();
                    if (LstCAdd.Count > 0)
                        ShippAddressId = LstCAdd[0].address_id;
                }
            }
        }

        /// <summary>
        /// Maps a field name to a display caption from CS; names not listed are returned unchanged,
        /// and the invoice, credit note and bill number fields all map to the same caption.
        /// </summary>
        public static string toOctfisCaption(this string ZohoCaption)
        {
            switch (ZohoCaption)
            {
                case "customer_name":
                    return CS.Party;
                case "invoice_number":
                case "creditnote_number":
                case "bill_number":
                    return CS.Number;
                case "date":
                    return CS.Date;
                case "total":
                    return CS.Total;
                case "adjustment":
                    return CS.Adjustment;
                case "sub_total":
                    return CS.SubTotal;
                case "tax_total":
                    return CS.TaxTotal;
                case "name":
                    return CS.Item;
                case "description":
                    return CS.Desc;
                case "rate":
                    return CS.Rate;
                case "quantity":
                    return CS.Qty;
                case "unit":
                    return CS.Unit;
                case "item_total":
                    return CS.ItemTotal;
                case "amount":
                    return CS.Amount;
                default:
                    return ZohoCaption;
            }
        }

        /// <summary>
        /// Looks up a custom field first by label, reading its raw value, and only when that gives
        /// an empty result looks it up by placeholder, reading its formatted value. Date fields are
        /// reformatted as dd-MM-yyyy. Conversion failures are swallowed, so a null list, no match
        /// or an unreadable value all yield an empty string, and only the first field that matches
        /// is used.
        /// </summary>
        public static string GetCustomFieldValue(List<BOL.ZOHO.CustomField> lstCustomFields, string LabelOrPlaceholder)
        {
            string strCustomFieldResult = "";
            List<BOL.ZOHO.CustomField> lstCustomField;
            if (lstCustomFields != null)
            {

                lstCustomField = lstCustomFields.Where(o => o.label == LabelOrPlaceholder).ToList();
                if (lstCustomField.Count > 0)
                {
                    // data_type is lower-cased without a null check, so the comparison depends on
                    // every matching field having a type.
                    if (lstCustomField[0].data_type.ToLower() == "date")
                    {
                        try { strCustomFieldResult = System.Convert.ToDateTime(lstCustomField[0].value).ToString("dd-MM-yyyy"); } catch { }
                    }
                    else
                    {
                        try { strCustomFieldResult = lstCustomField[0].value.ToString(); } catch { }
                    }
                }

                if (Validation.zIsNullOrEmpty(strCustomFieldResult))
                {
                    lstCustomField = lstCustomFields.Where(o => o.placeholder == LabelOrPlaceholder).ToList();
                    if (lstCustomField.Count > 0)
                    {
                        if (lstCustomField[0].data_type.ToLower() == "date")
                        {
                            try { strCustomFieldResult = System.Convert.ToDateTime(lstCustomField[0].value_formatted).ToString("dd-MM-yyyy"); } catch { }
                        }
                        else
                        {
                            try { strCustomFieldResult = lstCustomField[0].value_formatted.ToString(); } catch { }
                        }
                    }
                }
            }

            return strCustomFieldResult;
        }


    }
}
