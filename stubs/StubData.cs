// Loads data.json, the made-up data the stand-ins for the add-on server (AddOnStub) and Zoho
// (ZohoStub) serve, and reads request queries for them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public static class StubData
    {
        /// <summary>
        /// Date strings stay as written (no DateTime parsing), so replies carry Zoho's own format.
        /// </summary>
        public static JObject Load(string path)
        {
            using (var reader = new JsonTextReader(new StreamReader(path)) { DateParseHandling = DateParseHandling.None })
                return JObject.Load(reader);
        }

        /// <summary>
        /// The query parameters of the raw request line, percent-decoded once as UTF-8. The raw
        /// line is used because the add-on's encrypted names and values carry symbols (✠, ☀ …)
        /// that HttpListener's own QueryString may or may not have decoded. A client that sends them
        /// unencoded gets its UTF-8 bytes read one char per byte (Mono); those are put back together.
        /// </summary>
        public static Dictionary<string, string> Query(HttpListenerRequest req)
        {
            var query = new Dictionary<string, string>();
            string raw = req.RawUrl ?? "";
            int start = raw.IndexOf('?');
            if (start < 0) return query;
            if (raw.Any(c => c >= 0x80) && raw.All(c => c <= 0xFF))
                raw = Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(raw));
            foreach (string pair in raw.Substring(start + 1).Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string name = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                query[name] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return query;
        }
    }
}
