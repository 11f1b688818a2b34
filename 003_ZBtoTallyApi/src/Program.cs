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
