/*
 * Checks the validation and filtering rules of the zoho-to-tally fetch route by posting requests
 * through the shared ProgramHost. Ask fixes the To date, so each case varies only the
 * organization, the From text and the document types. One test walks a table of bad requests and
 * their exact messages, then changes the configured app setting to show the bill type being
 * refused. The other adds a cloned organization to the stub data to show that search text, date
 * range and branch filters all apply together. Both put back what they change in finally blocks.
 */
using System.Linq;
using BOL;
using Newtonsoft.Json.Linq;
using Xunit;
using ZBtoTally.Api.Config;

namespace ZBtoTally.Tests
{
    [Collection("program")]
    public class FetchRuleTests
    {
        private const string Fetch = "/api/sync/zoho-to-tally/fetch";
        private readonly ProgramHost host;

        public FetchRuleTests(ProgramHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// params lets a case pass no types at all, which hits the empty-selection rule.
        /// </summary>
        private JObject Ask(string orgId, string from, params string[] types)
        {
            return host.Post(Fetch, new { OrgId = orgId, Types = types, From = from, To = "2026-01-31" });
        }

        [Fact]
        public void Fetch_RefusesBadRequestsWithTheirMessage()
        {
            const string org = ProgramHost.BooksOrg, day = "2026-01-01";
            // Each pair holds one request and the exact message expected. Each request breaks one
            // rule: no organization, no types, master mixed with transaction, item master mixed
            // with contact master, or an unparsable From date.
            var cases = new[]
            {
                (Ask(null, day, "invoice"), "Select an organization first."),
                (Ask(org, day), "Select at least one document type."),
                (Ask(org, day, "invoice", "item"), "You cannot select both master and transaction. Please select either master or transaction."),
                (Ask(org, day, "item", "customer"), "You cannot select both item master and contact master. Please select either item master or contact master."),
                (Ask(org, "not a date", "invoice"), "Invalid from/to date.")
            };
            foreach (var (reply, message) in cases)
            {
                Assert.False((bool)reply["success"]);
                Assert.Equal(message, (string)reply["message"]);
            }

            // Sets the app id to 2, under which the bill type is refused. The finally block
            // restores 1, the value ConfigSave's cleanup also writes back.
            SysConfigStore.SetSysValue(CS.SysZohoApp, "2");
            try
            {
                JObject reply = Ask(org, day, "bill");
                Assert.False((bool)reply["success"]);
                Assert.StartsWith("Purchase Bill is not available for the configured Zoho application", (string)reply["message"]);
            }
            finally
            {
                SysConfigStore.SetSysValue(CS.SysZohoApp, "1");
            }
        }

        [Fact]
        public void Fetch_WithSearchText_AppliesDatesAndBranchesToTheResult()
        {
            // A copy of the Books organization plus two invoices without a branch, one inside and one before the range.
            JArray orgs = (JArray)host.Data["organizations"];
            // DeepClone leaves the original organization untouched, and the copy gets a new id so
            // both can sit in the list at once.
            JObject org = (JObject)orgs.First(o => (string)o["organization"]["organization_id"] == ProgramHost.BooksOrg).DeepClone();
            org["organization"]["organization_id"] = "60099990001";
            JArray invoices = (JArray)org["invoices"];
            // Neither added invoice has a branch_name, yet the expected result keeps the in-range
            // one under the Head Office filter. So a document with no branch is not excluded by
            // that filter.
            invoices.Add(JObject.FromObject(new { invoice_id = "9001", invoice_number = "INV-000003", type = "invoice", status = "sent", date = "2026-01-12", customer_name = "Walk-in", total = 100 }));
            invoices.Add(JObject.FromObject(new { invoice_id = "9002", invoice_number = "INV-000004", type = "invoice", status = "sent", date = "2026-01-05", customer_name = "Walk-in", total = 100 }));
            orgs.Add(org);
            try
            {
                host.SignIn();
                // The search text 0000 appears in every voucher number here, so only the dates and
                // the branch decide what is returned.
                JObject reply = host.Post(Fetch, new
                {
                    OrgId = "60099990001",
                    Types = new[] { "invoice", "debitNote" },
                    From = "2026-01-06",
                    To = "2026-01-20",
                    Search = "0000",
                    BranchNames = new[] { "Head Office" }
                });
                Assert.True((bool)reply["success"], (string)reply["message"]);
                // INV-000002 is Pune Branch, DN-000001 (25 Jan) and INV-000004 (5 Jan) are outside the dates.
                Assert.Equal(new[] { "INV-000001", "INV-000003" }, reply["rows"].Select(r => (string)r["VoucherNumber"]).OrderBy(n => n));
            }
            finally
            {
                // Detaches the clone from the shared organization list so later tests see the
                // original data.
                org.Remove();
            }
        }
    }
}
