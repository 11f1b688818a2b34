// Stands in for the vendor's add-on server (BU.AddOnURL): the sign-in API/ZOHO/OrgAuth.aspx, the
// Zoho token service API/ZOHO/CFBOL.aspx (CF=1 access token, CF=2 refreshed token, CF=3
// organization name) and the licence service API/WhatsApp/WhatsApp.aspx, which always refuses.
// Users and organizations come from data.json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Utility;

namespace Stubs
{
    public class AddOnStub : StubServer
    {
        private readonly JObject data;

        public AddOnStub(string prefix, JObject data) : base(prefix)
        {
            this.data = data;
        }

        protected override void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            Dictionary<string, string> query = StubData.Query(ctx.Request);
            JObject reply;
            if (path.EndsWith("/API/ZOHO/OrgAuth.aspx", StringComparison.OrdinalIgnoreCase))
                reply = SignIn(query);
            else if (path.EndsWith("/API/ZOHO/CFBOL.aspx", StringComparison.OrdinalIgnoreCase))
                reply = ZohoToken(query);
            else if (path.EndsWith("/API/WhatsApp/WhatsApp.aspx", StringComparison.OrdinalIgnoreCase))
                reply = new JObject { ["Success"] = "fail", ["Message"] = "No active licence was found for this account.", ["ExpiryDate"] = "" };
            else
            {
                ReplyJson(ctx, 404, new JObject { ["Success"] = "fail", ["Message"] = "Page not found." }.ToString(Formatting.None));
                return;
            }
            ReplyJson(ctx, 200, reply.ToString(Formatting.None));
        }

        /// <summary>
        /// u and p are plain names; their values are Utility.CC-encrypted.
        /// </summary>
        private JObject SignIn(Dictionary<string, string> query)
        {
            string user = Decrypt(query, "u"), password = Decrypt(query, "p");
            JObject account = data["users"].Children<JObject>().FirstOrDefault(o =>
                string.Equals((string)o["Email"], user, StringComparison.OrdinalIgnoreCase) && (string)o["Password"] == password);
            if (user == "" || account == null)
                return Fail("Invalid username or password.");

            int clientId = (int)account["ClientId"];
            List<JObject> orgs = Organizations(clientId).ToList();
            return new JObject
            {
                ["Success"] = "success",
                ["Message"] = "",
                ["IsAdmin"] = account["IsAdmin"],
                ["IsAllowZBtoTally"] = account["IsAllowZBtoTally"],
                ["IsAllowTallytoZB"] = account["IsAllowTallytoZB"],
                ["lstZohoOrganization"] = new JArray(orgs.Select(o => new JObject
                {
                    ["ClientId"] = clientId,
                    ["OrganizationId"] = o["organization"]["organization_id"],
                    ["OrganizationName"] = o["organization"]["name"]
                })),
                ["lstZohoAuthToken"] = new JArray(new JObject { ["ClientId"] = clientId }),
                ["lstZohoBranches"] = new JArray(orgs.SelectMany(o => o["branches"].Select(b => new JObject
                {
                    ["OrganizationId"] = o["organization"]["organization_id"],
                    ["branch_id"] = b["branch_id"],
                    ["branch_name"] = b["branch_name"],
                    ["is_primary_branch"] = b["is_primary_branch"]
                })))
            };
        }

        /// <summary>
        /// Parameter names and values are both Utility.CC-encrypted.
        /// </summary>
        private JObject ZohoToken(Dictionary<string, string> query)
        {
            var para = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kvp in query)
                para[kvp.Key.Decrypt(true)] = kvp.Value.Decrypt(true);
            string cf = Value(para, "CF"), clientId = Value(para, "ClientId"), app = Value(para, "ZohoApp");

            if (cf == "1" || cf == "2")
            {
                int id;
                if (!int.TryParse(clientId, out id) || !Organizations(id).Any())
                    return Fail("Zoho is not connected for this client.");
                string key = id + "|" + app;
                if (cf == "1")
                    return new JObject { ["Success"] = "success", ["Message"] = "", ["AuthToken"] = Tokens.Current(key) };
                return new JObject { ["Success"] = "success", ["Message"] = "", ["AccessToken"] = Tokens.Refresh(key) };
            }
            if (cf == "3")
            {
                string orgId = Value(para, "OrganizationId");
                JObject org = data["organizations"].Children<JObject>().FirstOrDefault(o => (string)o["organization"]["organization_id"] == orgId);
                if (org == null)
                    return Fail("Organization not found.");
                return new JObject
                {
                    ["Success"] = "success",
                    ["Message"] = "",
                    ["objZohoOrganization"] = new JObject
                    {
                        ["ClientId"] = org["ClientId"],
                        ["OrganizationId"] = orgId,
                        ["OrganizationName"] = org["organization"]["name"]
                    }
                };
            }
            return Fail("Invalid request.");
        }

        private IEnumerable<JObject> Organizations(int clientId)
        {
            return data["organizations"].Children<JObject>().Where(o => (int)o["ClientId"] == clientId);
        }

        private static string Decrypt(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? value.Decrypt(true) : "";
        }

        private static string Value(Dictionary<string, string> para, string name)
        {
            string value;
            return para.TryGetValue(name, out value) ? value : "";
        }

        private static JObject Fail(string message)
        {
            return new JObject { ["Success"] = "fail", ["Message"] = message };
        }
    }

    /// <summary>
    /// The Zoho access tokens the add-on stand-in issued in this process: one current token per
    /// client and app (CF=1), replaced by a new one on refresh (CF=2). ZohoStub accepts any of them.
    /// </summary>
    public static class Tokens
    {
        private static readonly HashSet<string> issued = new HashSet<string>();
        private static readonly Dictionary<string, string> current = new Dictionary<string, string>();

        public static string Current(string key)
        {
            lock (issued)
            {
                string token;
                if (!current.TryGetValue(key, out token))
                    current[key] = token = New();
                return token;
            }
        }

        public static string Refresh(string key)
        {
            lock (issued)
                return current[key] = New();
        }

        public static bool IsIssued(string token)
        {
            lock (issued)
                return issued.Contains(token);
        }

        private static string New()
        {
            string token = "1000." + Guid.NewGuid().ToString("N") + "." + Guid.NewGuid().ToString("N");
            issued.Add(token);
            return token;
        }
    }
}
