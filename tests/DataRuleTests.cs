/*
 * Checks lower-level data rules through the shared ProgramHost fixture. One test checks that
 * system settings persist when a second copy of the program is started as its own process. Another
 * checks the SQL text and parameters that DX.GetSQLQuery builds from a model's properties. The
 * last two check paging and refusal handling in ZU.GetList against the stub data. Tests that add
 * an organization to host.Data remove it in a finally block, so later tests in the collection see
 * the data unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BOL;
using BOL.ZOHO;
using Address = BOL.Address;
using Newtonsoft.Json.Linq;
using Xunit;
using ZBtoTally.Api.Config;

namespace ZBtoTally.Tests
{
    /// <summary>
    /// Joins the "program" collection, so xUnit gives this class the one ProgramHost that is
    /// started once for the whole collection.
    /// </summary>
    [Collection("program")]
    public class DataRuleTests
    {
        private readonly ProgramHost host;

        public DataRuleTests(ProgramHost host)
        {
            this.host = host;
        }

        [Fact]
        public async Task SysConfigStore_KeepsValuesAcrossARestart_AndAnswersEmptyForUnsetKeys()
        {
            // A fresh GUID suffix makes sure the key was never set, so this checks that a lookup
            // of a missing key returns an empty string.
            Assert.Equal("", SysConfigStore.GetSysValue("NeverSet" + Guid.NewGuid().ToString("N")));

            string dir = AppDomain.CurrentDomain.BaseDirectory, exe = Path.Combine(dir, "ZBtoTally.Api.exe");
            // The API executable is taken from beside the test binaries when its .config file is
            // there. Otherwise the path climbs four folders to the API project's bin folder and
            // reuses the name of the folder above the test output directory.
            if (!File.Exists(exe + ".config"))
                exe = Path.GetFullPath(Path.Combine(dir, "../../../../ZBtoTally.Api/bin", new DirectoryInfo(dir).Parent.Name, "net48/ZBtoTally.Api.exe"));
            // Keeps the current version setting so the finally block can restore it. The url is a
            // new free loopback port for the child process.
            string url = ProgramHost.LoopbackUrl().TrimEnd('/'), before = SysConfigStore.GetSysValue(CS.eZBtoTallyVersion);
            // Written before the child starts, so the child can only report 4 if it reads the
            // setting from the data folder.
            SysConfigStore.SetSysValue(CS.eZBtoTallyVersion, "4");
            // Runs the executable under mono with its output redirected, and passes the listen URL
            // as a command-line argument.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" --url " + url) { UseShellExecute = false, RedirectStandardOutput = true };
            // Passes this fixture's data folder to the child through the environment, so the child
            // reads the settings written above.
            start.EnvironmentVariables["ZBTOTALLY_DATA_DIR"] = ProgramHost.DataDir;
            Process program = Process.Start(start);
            try
            {
                JObject config = null;
                // Polls up to 120 times with a 250 ms pause after each failure, which is about 30
                // seconds. It stops early once a reply parses or the child has exited.
                using (var client = new HttpClient())
                    for (int i = 0; config == null && i < 120 && !program.HasExited; i++)
                    {
                        // Any failure is swallowed and retried, such as a refused connection while
                        // the child is still starting or a body that does not parse.
                        try { config = JObject.Parse(await client.GetStringAsync(url + "/api/config")); }
                        catch { await Task.Delay(250); }
                    }
                // Null here means the child never answered in time or exited before it did.
                Assert.NotNull(config);
                Assert.Equal(4, (int)config["tallyVersion"]);
            }
            finally
            {
                // Kills the child even when an assertion failed, then restores the setting so
                // other tests see the original version.
                if (!program.HasExited) program.Kill();
                SysConfigStore.SetSysValue(CS.eZBtoTallyVersion, before);
            }
        }

        [Fact]
        public void GetSQLQuery_BuildsSelectUpdateAndInsertFromModelProperties()
        {
            var paras = new List<SqlParameter>();
            // Select lists every Address column in declared order. Only the properties given
            // values here (AddressId and CityId) go into WHERE, and each parameter name gets the
            // suffix 1.
            Assert.Equal("SELECT AddressId,CountryId,StateId,CityId,AreaId,Pincode,Address1,Address2,Latitude,Longitude FROM Address WHERE AddressId=@AddressId1 AND CityId=@CityId1",
                DX.GetSQLQuery(new Address { AddressId = 5, CityId = 3 }, null, DX.eSQLOperation.Select, ref paras));
            // Parameters follow the WHERE order; each is flattened to a name then a value so the
            // list compares as one sequence.
            Assert.Equal(new object[] { "@AddressId1", 5, "@CityId1", 3 }, paras.SelectMany(p => new[] { p.ParameterName, p.Value }));

            // The list is passed by ref and appended to, so it is cleared to count each
            // operation's parameters on their own.
            paras.Clear();
            // Update sets only the non-key properties that were given values and keys on
            // AddressId. That gives three parameters: two SET values plus the key.
            Assert.Equal("UPDATE Address SET Pincode=@Pincode1,Address1=@Address11 WHERE AddressId= @AddressId1 \n",
                DX.GetSQLQuery(new Address { AddressId = 5, Pincode = 411045, Address1 = "Baner Road" }, null, DX.eSQLOperation.Update, ref paras));
            Assert.Equal(3, paras.Count);

            paras.Clear();
            // Insert leaves out AddressId, lists every other column whether set or not, and reads
            // the new key back through @IDENTITY. The list then holds nine parameters, one per
            // inserted column.
            Assert.Equal("INSERT INTO Address(CountryId, StateId, CityId, AreaId, Pincode, Address1, Address2, Latitude, Longitude) VALUES "
                + "(@CountryId1,@StateId1,@CityId1,@AreaId1,@Pincode1,@Address11,@Address21,@Latitude1,@Longitude1) SET @IDENTITY = @@IDENTITY",
                DX.GetSQLQuery(new Address { AddressId = 5, CityId = 3 }, null, DX.eSQLOperation.Insert, ref paras));
            Assert.Equal(9, paras.Count);
        }

        [Fact]
        public void GetList_FollowsPageContextAcrossPages()
        {
            // Builds an organization with 250 items, enough that the test expects them to span
            // several pages, so GetList has to follow the page context to collect them all.
            var org = JObject.FromObject(new
            {
                ClientId = 101,
                organization = new { organization_id = "60099990002", name = "Paging Test Org" },
                branches = new object[0],
                items = Enumerable.Range(1, 250).Select(i => new { item_id = "ITM" + i, name = "Item " + i, sku = "SKU-" + i })
            });
            ((JArray)host.Data["organizations"]).Add(org);
            try
            {
                // The final argument 101 matches the ClientId given to the organization above.
                ItemList list = ZU.GetList<ItemList>(new ZPara(), "60099990002", false, "", "", 0, 5000, eZohoApp.ZohoBooks, true, 101);
                Assert.Null(list.ErrorMessage);
                // Counting distinct ids keeps a page that was read twice from inflating the total,
                // so 250 shows that no item was skipped.
                Assert.Equal(250, list.items.Select(i => i.item_id).Distinct().Count());
            }
            finally
            {
                // Removes the added organization from the shared data so other tests see the
                // original list.
                org.Remove();
            }
        }

        [Fact]
        public void GetList_WithARefusedToken_EndsInErrorMessage()
        {
            // With client id 999 the request is expected to be refused. GetList reports this in
            // ErrorMessage and returns an empty item list instead of throwing.
            ItemList list = ZU.GetList<ItemList>(new ZPara(), ProgramHost.BooksOrg, false, "", "", 0, 5000, eZohoApp.ZohoBooks, true, 999);
            Assert.Matches("401|not authorized", list.ErrorMessage);
            Assert.Empty(list.items);
        }
    }
}
