using System;
using Microsoft.Owin.Hosting;

namespace ZBtoTally.Api
{
    public static class Program
    {
        // Hosts the Web API 2 app in-process (no IIS).
        public static void Main(string[] args)
        {
            string url = GetArg(args, "--url") ?? "http://127.0.0.1:5180";
            // The outside servers (add-on server, Zoho Books and Inventory APIs); unset, the code's own addresses stand.
            BOL.BU.AddOnURL = GetArg(args, "--addon") ?? BOL.BU.AddOnURL;
            BOL.ZOHO.ZohoAPI.LastZBUrl = GetArg(args, "--zoho-books") ?? BOL.ZOHO.ZohoAPI.LastZBUrl;
            BOL.ZOHO.ZohoAPI.LastZIUrl = GetArg(args, "--zoho-inventory") ?? BOL.ZOHO.ZohoAPI.LastZIUrl;
            using (WebApp.Start<Startup>(url))
            {
                Console.WriteLine("ZBtoTally backend listening on " + url);
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        private static string GetArg(string[] args, string name)
        {
            for (int i = 0; i < args.Length - 1; i++)
                if (args[i] == name) return args[i + 1];
            return null;
        }
    }
}
