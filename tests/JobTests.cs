/*
 * One test for each job of the program (the routes of Controllers/), called over HTTP as its UI
 * calls them, against the stand-ins of stubs/.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BOL;
using BOL.Tally;
using Newtonsoft.Json.Linq;
using Xunit;
using ZBtoTally.Api.Config;
using ZBtoTally.Api.Session;
using ZBtoTally.Api.Tally;

namespace ZBtoTally.Tests
{
    /// <summary>
    /// Shares the collection's single ProgramHost, so every route here is called on one running
    /// program and one settings store.
    /// </summary>
    [Collection("program")]
    public class JobTests
    {
        /// <summary>
        /// Zoho id of the first invoice in the stub data. Fetch returns it as the row's _id, and
        /// export takes it as Zid.
        /// </summary>
        private const string Invoice1Id = "4600000000058";
        private readonly ProgramHost host;

        public JobTests(ProgramHost host)
        {
            this.host = host;
        }

        [Fact]
        public void Remembered_AnswersTheStoredSignInOnlyWhenRememberIsOn()
        {
            // Writes the three stored sign-in settings directly, without a login call, so the
            // route is checked only for how it reads them.
            SysConfigStore.SetSysValue(CS.SysRememberMe, "true");
            SysConfigStore.SetSysValue(CS.SysUserName, "admin@example.com");
            SysConfigStore.SetSysValue(CS.SysPassword, "secret");
            JObject remembered = host.Get("/api/auth/remembered");
            Assert.True((bool)remembered["rememberMe"]);
            Assert.Equal("admin@example.com", (string)remembered["username"]);
            Assert.Equal("secret", (string)remembered["password"]);

            // With remember off, the route answers false and an empty username even though the
            // stored username is still set.
            SysConfigStore.SetSysValue(CS.SysRememberMe, "false");
            remembered = host.Get("/api/auth/remembered");
            Assert.False((bool)remembered["rememberMe"]);
            Assert.Equal("", (string)remembered["username"]);
        }

        [Fact]
        public void Login_SignsInThroughTheAddOnServerAndRefusesBadCredentials()
        {
            // Signing in with remember on makes login store the flag. The organizations come back
            // in this order, and the session receives the client id and the email of the signed-in
            // user.
            JObject login = host.SignIn(remember: true);
            Assert.True((bool)login["success"], (string)login["message"]);
            Assert.Equal(new[] { ProgramHost.BooksOrg, ProgramHost.InventoryOrg }, login["organizations"].Select(o => (string)o["organizationId"]));
            Assert.Contains(login["branches"], b => (string)b["branchName"] == "Pune Branch" && !(bool)b["isPrimary"]);
            Assert.Equal(101, SyncSession.ClientId);
            Assert.Equal("admin@example.com", SyncSession.LoginEmail);
            Assert.Equal("true", SysConfigStore.GetSysValue(CS.SysRememberMe));

            // Signing in again with remember off clears the stored username.
            host.SignIn(remember: false);
            Assert.Equal("", SysConfigStore.GetSysValue(CS.SysUserName));

            JObject refused = host.Post("/api/auth/login", new { Username = "admin@example.com", Password = "wrong" });
            Assert.False((bool)refused["success"]);
            Assert.Equal("Invalid username or password.", (string)refused["message"]);
            // An empty password gives the required-field message rather than the
            // invalid-credentials one.
            refused = host.Post("/api/auth/login", new { Username = "admin@example.com", Password = "" });
            Assert.Equal("Username and password are required.", (string)refused["message"]);
        }

        [Fact]
        public void Expiry_IsRefusedByTheLicenceServer()
        {
            // Clearing LoginEmail directly makes the session look signed out without a logout
            // call.
            SyncSession.LoginEmail = null;
            Assert.Equal("Not signed in.", (string)host.Get("/api/auth/expiry")["message"]);

            // Even after sign-in the expected answer is a failure, because the licence server
            // returns no expiry date. expiryDate is then empty.
            host.SignIn();
            JObject expiry = host.Get("/api/auth/expiry");
            Assert.False((bool)expiry["success"]);
            Assert.Equal("License server did not return an expiry date.", (string)expiry["message"]);
            Assert.Equal("", (string)expiry["expiryDate"]);
        }

        [Fact]
        public void ConfigRead_AnswersTheSettingsAndTheChoices()
        {
            JObject config = host.Get("/api/config");
            // The app ids are compared in order, so reordering the choices breaks this check.
            Assert.Equal(new[] { 1, 2, 10, 9, 11 }, config["zohoApps"].Select(o => (int)o["id"]));
            Assert.Equal(new[] { "1x", "2x", "3x", "4x", "5x", "6x" }, config["tallyVersions"].Select(o => (string)o["name"]));
            Assert.Equal("http://127.0.0.1:", (string)config["ipAddress"]);
            // The port is whatever ResetTally last stored, so it is compared with the setting
            // rather than with a fixed number.
            Assert.Equal(SysConfigStore.GetSysValue(CS.SysPort), (string)config["port"]);
        }

        [Fact]
        public void ConfigSave_StoresTheValuesAndRefusesAnEmptyPort()
        {
            // Saved so the finally block can restore the port of the current Tally stub.
            string port = SysConfigStore.GetSysValue(CS.SysPort);
            try
            {
                // Boolean true is stored as "1", and an empty IpAddress makes the config read
                // answer CS.Localhost.
                JObject saved = host.Post("/api/config", new { ZohoApp = 2, Port = "9100", IpAddress = "", TallyVersion = 4, ExpenseAs = 2, SalesAccountAs = 2, MigrateItemOpening = true, KeepSeparateInputOutputGST = true });
                Assert.True((bool)saved["success"]);
                Assert.Equal("2", SysConfigStore.GetSysValue(CS.SysZohoApp));
                Assert.Equal("2", SysConfigStore.GetSysValue(CS.SysExpenseAs));
                Assert.Equal("1", SysConfigStore.GetSysValue(CS.KeepSeparateInputOutputGST));
                JObject config = host.Get("/api/config");
                Assert.Equal("9100", (string)config["port"]);
                Assert.Equal(CS.Localhost, (string)config["ipAddress"]);
                Assert.Equal(4, (int)config["tallyVersion"]);
                Assert.Equal(2, (int)config["salesAccountAs"]);
                Assert.True((bool)config["migrateItemOpening"]);

                // A port of a single space is refused, and the saved port stays 9100, so nothing
                // from this request is stored.
                JObject refused = host.Post("/api/config", new { ZohoApp = 1, Port = " ", TallyVersion = 6 });
                Assert.Equal("Please Enter PORT", (string)refused["message"]);
                Assert.Equal("9100", SysConfigStore.GetSysValue(CS.SysPort));
            }
            finally
            {
                // Restores app 1, version 6 and the original port. Without this, later tests would
                // send Tally requests to port 9100 instead of the stub.
                host.Post("/api/config", new { ZohoApp = 1, Port = port, IpAddress = "http://127.0.0.1:", TallyVersion = 6, ExpenseAs = 1, PurchaseAccountAs = 1, SalesAccountAs = 1 });
            }
        }

        [Fact]
        public void Fetch_ListsTheZohoDocumentsAsGridRows()
        {
            host.SignIn();
            JObject grid = host.Post("/api/sync/zoho-to-tally/fetch", new { OrgId = ProgramHost.BooksOrg, Types = new[] { "invoice", "receipt" }, From = "2026-01-01", To = "2026-01-31" });
            Assert.True((bool)grid["success"], (string)grid["message"]);
            Assert.Empty(grid["warnings"]);
            var rows = grid["rows"].ToDictionary(r => (string)r["VoucherNumber"]);
            // The sequence check fixes the row order, which mixes invoices and payments rather
            // than grouping them by type.
            Assert.Equal(new[] { "INV-000001", "PMT-0001", "INV-000002" }, grid["rows"].Select(r => (string)r["VoucherNumber"]));
            Assert.Equal(Invoice1Id, (string)rows["INV-000001"]["_id"]);
            Assert.Equal("Invoice", (string)rows["INV-000001"]["VoucherType"]);
            // Dates come back as day-month-year text, and totals as text with no decimal part.
            Assert.Equal("10-01-2026", (string)rows["INV-000001"]["Date"]);
            Assert.Equal("Sharma Electronics", (string)rows["INV-000001"]["ContactName"]);
            Assert.Equal("24485", (string)rows["INV-000001"]["Total"]);
            // Receipts are labelled CustomerPayment and carry the paying customer and the payment
            // amount.
            Assert.Equal("CustomerPayment", (string)rows["PMT-0001"]["VoucherType"]);
            Assert.Equal("Sharma Electronics", (string)rows["PMT-0001"]["ContactName"]);
            Assert.Equal("24485", (string)rows["PMT-0001"]["Total"]);

            // A master modified on the last day of the range is listed.
            JObject masters = host.Post("/api/sync/zoho-to-tally/fetch", new { OrgId = ProgramHost.BooksOrg, Types = new[] { "customer" }, From = "2026-01-02", To = "2026-01-02" });
            Assert.Contains("Sharma Electronics", masters["rows"].Select(r => (string)r["ContactName"]));
        }

        [Fact]
        public void CheckAction_AnswersCreateThenAlterOnceTheRowIsInTally()
        {
            // Starts from an empty Tally stub so the first check finds no voucher.
            host.ResetTally();
            host.SignIn();
            var invoiceRow = new[] { new { VoucherType = "Invoice", VoucherNumber = "INV-000001", ContactName = "Sharma Electronics" } };
            // DateMode "date" looks for the voucher only between From and To.
            var byDate = new { From = "2026-01-10", To = "2026-01-31", DateMode = "date", Rows = invoiceRow };
            Assert.Equal(new[] { "Create" }, CheckAction(byDate));

            // Exporting the invoice puts the same voucher into Tally, which turns the next answer
            // into Alter.
            JObject export = host.Post("/api/sync/zoho-to-tally/export", new { OrgId = ProgramHost.BooksOrg, VoucherType = "Invoice", Zid = Invoice1Id, Date = "10-01-2026" });
            Assert.True((bool)export["success"], (string)export["response"]);

            Assert.Equal(new[] { "Alter" }, CheckAction(byDate));
            // A modified voucher may be dated before From: modification mode reads back 7 more days.
            Assert.Equal(new[] { "Create" }, CheckAction(new { From = "2026-01-15", To = "2026-01-31", DateMode = "date", Rows = invoiceRow }));
            // The invoice is five days before From, inside the seven-day look-back, so the voucher
            // is found.
            Assert.Equal(new[] { "Alter" }, CheckAction(new { From = "2026-01-15", To = "2026-01-31", DateMode = "modification", Rows = invoiceRow }));
        }

        [Fact]
        public void Export_PutsTheVoucherItsPartyLedgerAndStockItemsIntoTally()
        {
            host.ResetTally();
            host.SignIn();
            var row = new { OrgId = ProgramHost.BooksOrg, VoucherType = "Invoice", Zid = Invoice1Id, Date = "10-01-2026" };
            JObject export = host.Post("/api/sync/zoho-to-tally/export", row);
            Assert.True((bool)export["success"], (string)export["response"]);
            // The first export answers CREATED and the second, below, answers ALTERED, so export
            // picks create or alter from what Tally already holds.
            Assert.Equal("CREATED", (string)export["response"]);

            // Reads the Sales register for the invoice date only. Single fails if the export wrote
            // no voucher or more than one.
            ENVELOPE register = TallyClient.GetTallyVoucher("Sales", new DateTime(2026, 1, 10), new DateTime(2026, 1, 10));
            VOUCHER voucher = register.BODY.IMPORTDATA.REQUESTDATA.lstTALLYMESSAGE.Single().VOUCHER;
            Assert.Equal("INV-000001", voucher.VOUCHERNUMBER);
            Assert.Equal("Sharma Electronics", voucher.PARTYLEDGERNAME);
            // Single also shows the party ledger was created exactly once.
            Assert.Single(TallyLookup("LEDGER", new STATICVARIABLES { ContactName = "Sharma Electronics" }, "ContactName").lstLEDGER);
            foreach (string item in new[] { "LED Monitor 24in", "USB-C Cable 1m" })
                Assert.Single(TallyLookup("StockItem", new STATICVARIABLES { ItemName = item }, "ItemName").lstSTOCKITEM);

            export = host.Post("/api/sync/zoho-to-tally/export", row);
            Assert.True((bool)export["success"], (string)export["response"]);
            Assert.Equal("ALTERED", (string)export["response"]);

            // A foreign receipt is posted at its rate, also when the rate is below 1.
            JArray payments = (JArray)host.Data["organizations"][0]["customerpayments"];
            // Clones the first payment so its customer and other fields stay valid, then gives it
            // its own id and number, a foreign symbol, a rate below 1 and no invoice allocations.
            JObject foreign = (JObject)payments[0].DeepClone();
            foreign["payment_id"] = "4600000000070";
            foreign["payment_number"] = "PMT-0002";
            foreign["currency_symbol"] = "$";
            foreign["exchange_rate"] = 0.5;
            // Setting both amount and unused_amount to 100 leaves the whole receipt unallocated.
            foreign["amount"] = foreign["unused_amount"] = 100;
            foreign["invoices"] = new JArray();
            payments.Add(foreign);
            try
            {
                export = host.Post("/api/sync/zoho-to-tally/export", new { OrgId = ProgramHost.BooksOrg, VoucherType = "CustomerPayment", Zid = "4600000000070", Date = "15-01-2026" });
                Assert.True((bool)export["success"], (string)export["response"]);
                // The posted XML is checked in the request log, because the amount text with its
                // rate is what Tally receives.
                string log = File.ReadAllText(RequestTallyLogPath());
                // The search starts from the last PMT-0002 voucher, so an earlier write to the
                // same log cannot match. At a rate of 0.5, the 100 becomes 50.00.
                Assert.Contains("<AMOUNT>$100 @ 0.5/$ = 50.00</AMOUNT>", log.Substring(log.LastIndexOf("<VOUCHERNUMBER>PMT-0002<")));
            }
            finally
            {
                // Removes the added payment from the shared data so later tests see the original
                // list.
                foreign.Remove();
            }
        }

        /// <summary>The file the program's FileWriteD.Log("RequestTally", true, true, ...) writes this hour.</summary>
        private static string RequestTallyLogPath()
        {
            Type files = typeof(Utility.FileWriteD);
            // Reflection reaches the non-public four-parameter GetFilePath overload and the
            // eFileType enum, so the test builds exactly the path the logger writes to.
            MethodInfo getFilePath = files.GetMethods(BindingFlags.NonPublic | BindingFlags.Static).Single(m => m.Name == "GetFilePath" && m.GetParameters().Length == 4);
            return (string)getFilePath.Invoke(null, new object[] { Enum.Parse(files.Assembly.GetType("Utility.eFileType"), "Log"), "RequestTally", true, true });
        }

        private List<string> CheckAction(object request)
        {
            JObject answer = host.Post("/api/sync/zoho-to-tally/check-action", request);
            // Fails the test on an unsuccessful answer, showing its message. Otherwise the actions
            // are returned as plain strings.
            Assert.True((bool)answer["success"], (string)answer["message"]);
            return answer["actions"].Select(a => (string)a).ToList();
        }

        private static COLLECTION TallyLookup(string type, STATICVARIABLES variables, string variable)
        {
            // The formula matches a master whose $Name or $$alias equals the static variable named
            // by variable.
            string formula = "$Name = $$String:##" + variable + " or $$alias = $$String:##" + variable;
            // Asks for all fields and returns only the collection part of the reply.
            return TallyExporter.GetTallyData(type, variables, new List<string> { "*" }, formula).BODY.DATA.COLLECTION;
        }
    }
}
