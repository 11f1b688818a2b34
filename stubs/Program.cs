// Starts the stand-ins for the outside servers the program calls: the vendor's add-on server
// (AddOnStub) and Zoho Books/Inventory (ZohoStub), both serving the data file, and Tally's XML
// server (TallyStub).
// Usage: Stubs.exe [--addon <prefix>] [--zoho <prefix>] [--tally <prefix>] [--data <file>]
using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string addon = "http://127.0.0.1:5181/";
            string zoho = "http://127.0.0.1:5182/";
            string tally = "http://localhost:9000/";
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--addon") addon = args[i + 1];
                else if (args[i] == "--zoho") zoho = args[i + 1];
                else if (args[i] == "--tally") tally = args[i + 1];
                else if (args[i] == "--data") dataFile = args[i + 1];
            }

            JObject data = StubData.Load(dataFile);
            new AddOnStub(addon, data).Start();
            Console.WriteLine("Add-on stand-in: " + addon);
            new ZohoStub(zoho, data).Start();
            Console.WriteLine("Zoho stand-in:   " + zoho + "books/v3/ and " + zoho + "inventory/v1/");

            new TallyStub(tally).Start();
            Console.WriteLine("Tally stand-in:  " + tally);

            Thread.Sleep(Timeout.Infinite);
        }
    }
}
