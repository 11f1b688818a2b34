/*
 * Runs the program as it joins itself: Startup under WebApp.Start on a free loopback port, with
 * the stand-ins of stubs/ started in-process on free ports and the program's settings pointed
 * at them. Settings and logs go to a fresh data folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using BOL;
using Microsoft.Owin.Hosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stubs;
using Xunit;
using ZBtoTally.Api.Config;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZBtoTally.Tests
{
    /// <summary>
    /// Binds the "program" collection name to ProgramHost, so xUnit creates one host for all
    /// classes in the collection and disposes it after the last test.
    /// </summary>
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramHost>
    {
    }

    public class ProgramHost : IDisposable
    {
        public const string BooksOrg = "60012345678";
        public const string InventoryOrg = "60087654321";
        /// <summary>
        /// Static so DataRuleTests can hand the same folder to a second process. The GUID keeps
        /// separate runs apart.
        /// </summary>
        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "zbtotally-tests-" + Guid.NewGuid().ToString("N"));

        public readonly string BaseUrl;
        /// <summary>
        /// Parsed stub data handed to the stubs. Tests change it in place to add records and must
        /// remove them afterwards.
        /// </summary>
        public readonly JObject Data;
        private readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
        private readonly AddOnStub addOn;
        private readonly ZohoStub zoho;
        private readonly IDisposable app;
        private TallyStub tally;

        public ProgramHost()
        {
            // The folder and its environment variable are set first, so settings written later by
            // ResetTally and the program land in the fresh folder.
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable(Utility.AppDataPath.EnvVar, DataDir);

            Data = StubData.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            // Each LoopbackUrl call picks its own free port.
            string addOnUrl = LoopbackUrl(), zohoUrl = LoopbackUrl();
            addOn = new AddOnStub(addOnUrl, Data);
            addOn.Start();
            zoho = new ZohoStub(zohoUrl, Data);
            zoho.Start();
            ResetTally();

            // Static URLs send the program's add-on and Zoho calls to the stubs, with the Books
            // and Inventory API paths appended.
            BU.AddOnURL = addOnUrl;
            BOL.ZOHO.ZohoAPI.LastZBUrl = zohoUrl + "books/v3";
            BOL.ZOHO.ZohoAPI.LastZIUrl = zohoUrl + "inventory/v1";
            BaseUrl = LoopbackUrl().TrimEnd('/');
            // Started last, once every server it calls is already listening.
            app = WebApp.Start<ZBtoTally.Api.Startup>(BaseUrl);
        }

        /// <summary>Replaces the Tally stand-in by an empty one and points the program's settings at it.</summary>
        public void ResetTally()
        {
            // Stops any previous stub to release its port. A new, empty stub then gets a fresh
            // port, which is written into the settings the program reads.
            tally?.Stop();
            string url = LoopbackUrl();
            tally = new TallyStub(url);
            tally.Start();
            SysConfigStore.SetSysValue(CS.SysIPAddress, "http://127.0.0.1:");
            SysConfigStore.SetSysValue(CS.SysPort, new Uri(url).Port.ToString());
        }

        public static string LoopbackUrl()
        {
            // Port 0 lets the operating system choose a free port. The listener is stopped at once
            // so the caller can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        public JObject Get(string path)
        {
            // GetStringAsync throws on a non-success status, while Post below parses the body
            // whatever the status, so error replies reach tests as JSON.
            return JObject.Parse(client.GetStringAsync(BaseUrl + path).Result);
        }

        public JObject Post(string path, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            HttpResponseMessage response = client.PostAsync(BaseUrl + path, content).Result;
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        public JObject SignIn(bool remember = false)
        {
            return Post("/api/auth/login", new { Username = "admin@example.com", Password = "secret", Remember = remember });
        }

        public void Dispose()
        {
            // The web app is disposed before the servers it calls are stopped.
            app.Dispose();
            tally.Stop();
            zoho.Stop();
            addOn.Stop();
        }
    }
}
