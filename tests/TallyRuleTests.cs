/*
 * Checks conversion rules of the Tally export code directly, without the shared host. The rules
 * covered are mapping Zoho lists to grid tables, finding an existing voucher's GUID, translating
 * GST treatments, account types, units, dates and tax percentages, and reading a Tally import
 * response. Private calls non-public static TallyExporter methods by name through reflection.
 * Renaming one of those methods, or changing its parameters, therefore breaks these tests at run
 * time rather than at compile time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using BOL;
using BOL.Tally;
using BOL.ZOHO;
using Xunit;
using ZBtoTally.Api.Tally;

namespace ZBtoTally.Tests
{
    public class TallyRuleTests
    {
        private static object Private(string name, params object[] args)
        {
            // Static methods take null as the target. The args array is the one the method sees,
            // so out or ref results can be read back from it after the call.
            return typeof(TallyExporter).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void LstToVoucherDt_RenamesKnownColumnsAndDropsTheRest()
        {
            var invoices = new List<Invoice>
            {
                new Invoice { invoice_id = "i1", invoice_number = "INV-1", type = "invoice", status = "sent", date = "2026-01-10", customer_name = "Sharma", total = 118, sub_total = 100, branch_name = "Head Office", reference_number = "PO-1", currency_code = "INR" },
                new Invoice { invoice_id = "i2", invoice_number = "DN-1", type = "debit_note", status = "sent", date = "2026-01-25", customer_name = "Sharma", total = 10 }
            };
            // Only the columns listed below survive; other Invoice fields such as sub_total and
            // currency_code are dropped.
            DataTable dt = VoucherMapper.LstToVoucherDt(invoices, eVoucherType.Invoice);
            // Sorting ordinally makes the check ignore column order but still fix the exact set of
            // names.
            Assert.Equal(new[] { CS.BranchName, CS.ContactName, CS.Date, CS.Reference, CS.Status, CS.Total, CS.VoucherNumber, CS.VoucherType, CS.ZID },
                dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).OrderBy(c => c, StringComparer.Ordinal));
            DataRow row = dt.Rows[0];
            // The date becomes a DateTime and the total a double, while the type invoice becomes
            // the label Invoice.
            Assert.Equal(new object[] { "Invoice", "INV-1", "i1", "Sharma", 118.0, "Head Office", new DateTime(2026, 1, 10) },
                new[] { row[CS.VoucherType], row[CS.VoucherNumber], row[CS.ZID], row[CS.ContactName], row[CS.Total], row[CS.BranchName], row[CS.Date] });
            // The type debit_note becomes DebitNote.
            Assert.Equal("DebitNote", dt.Rows[1][CS.VoucherType]);

            // Receipts take Total from amount; the deposit account is not a column.
            var payments = new List<CustomerPayment> { new CustomerPayment { payment_id = "p1", payment_number = "PMT-1", date = "2026-01-15", customer_name = "Sharma", amount = 500, account_name = "HDFC" } };
            // Mapping as Receipt produces no branch, reference or status columns.
            DataTable dtPay = VoucherMapper.LstToVoucherDt(payments, eVoucherType.Receipt);
            Assert.Equal(new[] { CS.ContactName, CS.Date, CS.Total, CS.VoucherNumber, CS.VoucherType, CS.ZID },
                dtPay.Columns.Cast<DataColumn>().Select(c => c.ColumnName).OrderBy(c => c, StringComparer.Ordinal));
            Assert.Equal(500.0, dtPay.Rows[0][CS.Total]);
        }

        [Fact]
        public void GetTallyGUID_MatchesByNumber_OrPaymentsByPartyAndReference()
        {
            // Builds a voucher message holding only the four fields GetTallyGUID compares.
            Func<string, string, string, string, TALLYMESSAGE> v = (party, reference, number, guid) =>
                new TALLYMESSAGE { VOUCHER = new VOUCHER { PARTYLEDGERNAME = party, REFERENCE = reference, VOUCHERNUMBER = number, GUID = guid } };
            var envelope = new ENVELOPE
            {
                BODY = new BODY { IMPORTDATA = new IMPORTDATA { REQUESTDATA = new REQUESTDATA { lstTALLYMESSAGE = new List<TALLYMESSAGE>
                {
                    v("Sharma Electronics", "", "INV-1", "g-sales"),
                    v("Other Party", "VPAY-1", "7", "g-other"),
                    v("Global  Components", "VPAY-1", "8", "g-ref"),
                    v("Speedy Logistics", "", "VPAY-2", "g-number")
                } } } }
            };
            // Sales vouchers match on the number alone, so a different party still finds g-sales.
            Assert.Equal("g-sales", TallyClient.GetTallyGUID(envelope, "Someone Else", "INV-1", eVoucherType.Sales, false));
            // Two vouchers share reference VPAY-1 and the party decides between them. The stored
            // name differs in case and has a double space, yet it still matches.
            Assert.Equal("g-ref", TallyClient.GetTallyGUID(envelope, "global components", "VPAY-1", eVoucherType.Payment, false));
            // No voucher carries reference VPAY-2, so the payment is found by its voucher number
            // instead.
            Assert.Equal("g-number", TallyClient.GetTallyGUID(envelope, "Speedy Logistics", "VPAY-2", eVoucherType.Payment, false));
            // When nothing matches, the result is an empty string.
            Assert.Equal("", TallyClient.GetTallyGUID(envelope, "Sharma Electronics", "INV-9", eVoucherType.Sales, false));
        }

        [Fact]
        public void TallyExporter_MapsZohoValuesToTallyForms()
        {
            // Matching ignores case, as consumer shows, and an unknown treatment maps to an empty
            // string.
            Assert.Equal("Regular", TallyExporter.GetGSTTreatmentZBtoTally("Business_GST"));
            Assert.Equal("Unregistered/Consumer", TallyExporter.GetGSTTreatmentZBtoTally("consumer"));
            Assert.Equal("", TallyExporter.GetGSTTreatmentZBtoTally("unknown"));

            // Under Current Assets, the parent group or the ledger name decides the type. Bank
            // Accounts gives Bank, Cash in hand gives Cash, and Deposits falls to Other Current
            // Asset. An empty type gives "0".
            var toZoho = new (string, string, string, string)[]
            {
                ("Capital Account", null, "Owner", "Equity"), ("Current Assets", "Bank Accounts", "HDFC", "Bank"),
                ("Current Assets", null, "Cash in hand", "Cash"), ("Current Assets", null, "Deposits", "Other Current Asset"),
                ("Sales Accounts", null, "Sales", "Income"), ("Duties & Taxes", null, "GST", "Duties & Taxes"), ("", null, "x", "0")
            };
            foreach (var (type, parent, name, expected) in toZoho)
                Assert.Equal(expected, TallyExporter.GetAccountType(type, parent, name, true));
            // Going the other way, an unmapped type such as accounts_receivable is returned
            // unchanged.
            var toTally = new (string, string)[]
            {
                ("other_current_asset", "Current Assets"), ("other_expense", "Indirect Expenses"), ("expense", "Direct Expenses"),
                ("other_income", "Indirect Incomes"), ("income", "Sales Accounts"), ("payment_clearing", "Cash-in-hand"), ("accounts_receivable", "accounts_receivable")
            };
            foreach (var (type, expected) in toTally)
                Assert.Equal(expected, TallyExporter.GetAccountType(type, null, "x", false));

            // A bare code becomes CODE-CODE, and the CODE-CODE form becomes the code with its
            // description. LTR passed through two calls ends as UNT (Units), and kgs comes back as
            // is.
            Assert.Equal("BOX-BOX", Private("GetUnitUQC", "BOX"));
            Assert.Equal("BOX (Box)", Private("GetUnitUQC", "BOX-BOX"));
            Assert.Equal("UNT (Units)", Private("GetUnitUQC", Private("GetUnitUQC", "LTR")));
            Assert.Equal("kgs", Private("GetUnitUQC", "kgs"));

            // Without a format the date comes out as yyyyMMdd; a format argument changes that, and
            // empty input gives an empty string.
            Assert.Equal("20260110", TallyExporter.ConvertorGetDate_ZBToTally("2026-01-10", false));
            Assert.Equal("10-01-2026", TallyExporter.ConvertorGetDate_ZBToTally("2026-01-10", false, "dd-MM-yyyy"));
            Assert.Equal("", TallyExporter.ConvertorGetDate_ZBToTally("", false));

            foreach (var (name, rate, found) in new[] { ("SGST 2.5%", 2.5, true), ("IGST 28%", 28.0, true), ("CGST 9%", 9.0, true), ("GST 0%", 0.0, true), ("Sales", -1.0, false) })
            {
                // The rate slot starts at -1 and the found flag at false, and both are read back
                // after the call. For Sales, which holds no percentage, they stay as given.
                var args = new object[] { name, -1.0, false };
                Private("GetTaxPercentage", args);
                Assert.Equal(rate, (double)args[1]);
                Assert.Equal(found, args[2]);
            }
        }

        [Fact]
        public void SetMessage_SetsSuccessAndLineError()
        {
            // ALTERED is reported when CREATED is 0. Any ERRORS makes the result a failure even
            // with CREATED set, and LINEERROR is then prefixed with "ERRORS |". Nothing created or
            // altered also fails, with an empty LINEERROR.
            var cases = new[]
            {
                (new RESPONSE { CREATED = "1" }, true, "CREATED"),
                (new RESPONSE { CREATED = "0", ALTERED = "2" }, true, "ALTERED"),
                (new RESPONSE { CREATED = "1", ERRORS = "1", LINEERROR = "Ledger 'X' does not exist!" }, false, "ERRORS | Ledger 'X' does not exist!"),
                (new RESPONSE { CREATED = "0" }, false, "")
            };
            foreach (var (response, success, line) in cases)
            {
                // SetMessage overwrites LINEERROR in place with its summary, so the field is read
                // only after the call.
                response.SetMessage();
                Assert.Equal(success, response.IsSuccess);
                Assert.Equal(line, response.LINEERROR);
            }
        }
    }
}
