// Stands in for the Zoho Books (/books/v3/…) and Zoho Inventory (/inventory/v1/…) REST APIs: the
// GETs the program makes (lists with their filters and paging, single records, and the lookups of
// the export), answered from data.json for Zoho-oauthtoken tokens the add-on stand-in issued.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class ZohoStub : StubServer
    {
        /// <summary>
        /// One module: its path after the base, the reply key of a list and of a single record, the
        /// id field, and the fields the date and search filters look at. DataKey is the organization's
        /// member in data.json (the list key unless given). IdParam: the id comes from the query
        /// parameter named like IdField (the editpage calls), not from the path.
        /// </summary>
        private class Module
        {
            public string Path, ListKey, SingleKey, IdField, DateField, NumberField, DataKey;
            public bool IdParam;
        }

        private static Module M(string path, string listKey, string singleKey, string idField, string dateField, string numberField, string dataKey = null, bool idParam = false)
        {
            return new Module { Path = path, ListKey = listKey, SingleKey = singleKey, IdField = idField, DateField = dateField, NumberField = numberField, DataKey = dataKey ?? listKey, IdParam = idParam };
        }

        private static readonly Module[] Modules =
        {
            M("invoices", "invoices", "invoice", "invoice_id", "date", "invoice_number"),
            M("estimates", "estimates", "estimate", "estimate_id", "date", "estimate_number"),
            M("creditnotes", "creditnotes", "creditnote", "creditnote_id", "date", "creditnote_number"),
            M("customerpayments", "customerpayments", "payment", "payment_id", "date", "payment_number"),
            M("bills", "bills", "bill", "bill_id", "date", "bill_number"),
            M("vendorcredits", "vendor_credits", "vendor_credit", "vendor_credit_id", "date", "vendor_credit_number"),
            M("vendorpayments", "vendorpayments", "vendorpayment", "payment_id", "date", "payment_number"),
            M("purchaseorders", "purchaseorders", "purchaseorder", "purchaseorder_id", "date", "purchaseorder_number"),
            M("expenses", "expenses", "expense", "expense_id", "date", "reference_number"),
            M("journals", "journals", "journal", "journal_id", "journal_date", "entry_number"),
            M("banktransactions", "banktransactions", "banktransaction", "transaction_id", "date", "reference_number"),
            M("items", "items", "item", "item_id", null, "sku"),
            M("compositeitems", "composite_items", "composite_item", "composite_item_id", null, "sku"),
            M("contacts", "contacts", "contact", "contact_id", null, "contact_name"),
            M("chartofaccounts", "chartofaccounts", "chart_of_account", "account_id", null, "account_name"),
            M("categories", "categories", "category", "category_id", null, "name"),
            M("branches", "branches", "branch", "branch_id", null, "branch_name"),
            M("settings/taxes", "taxes", "tax", "tax_id", null, "tax_name"),
            M("organizations", "organizations", "organization", "organization_id", null, "name", "organization"),
            M("items/editpage", "units", null, "unit_id", null, "unit"),
            M("branches/editpage", null, "branch", "branch_id", null, null, "branches", true),
            M("settings/taxgroups/editpage", null, "tax_group", "tax_group_id", null, null, "tax_groups", true)
        };

        private static readonly string[] Bases = { "books/v3", "inventory/v1" };
        private static readonly string[] SearchFields = { "reference_number", "customer_name", "vendor_name", "contact_name", "name" };
        private static readonly string[] EqualFilters = { "transaction_type", "contact_type" };
        private static readonly string[] NotInLists = { "line_items", "invoices", "bills", "contact_persons", "billing_address", "shipping_address" };
        private const int MaxPerPage = 200;

        private readonly JObject data;
        private readonly string basePath;

        public ZohoStub(string prefix, JObject data) : base(prefix)
        {
            this.data = data;
            basePath = new Uri(prefix).AbsolutePath.TrimEnd('/') + "/";
        }

        protected override void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath;
            string apiBase = Bases.FirstOrDefault(b => path.StartsWith(basePath + b + "/") || path == basePath + b);
            if (apiBase == null)
            {
                Error(ctx, 404, 5, "Invalid URL Passed");
                return;
            }
            string auth = req.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Zoho-oauthtoken ") || !Tokens.IsIssued(auth.Substring("Zoho-oauthtoken ".Length).Trim()))
            {
                Error(ctx, 401, 57, "You are not authorized to perform this operation");
                return;
            }
            // Any method but GET gets a 405 here, unlike Zoho Books and Zoho Inventory, which also
            // accept POST, PUT and DELETE on these modules.
            if (req.HttpMethod != "GET")
            {
                Error(ctx, 405, 37, "The HTTP method " + req.HttpMethod + " is not allowed for the requested resource");
                return;
            }

            Dictionary<string, string> query = StubData.Query(req);
            string rest = path.Substring(Math.Min(path.Length, basePath.Length + apiBase.Length)).Trim('/');
            string id = null;
            Module module = Modules.FirstOrDefault(m => m.Path == rest);
            if (module == null && rest.LastIndexOf('/') > 0)
            {
                module = Modules.FirstOrDefault(m => !m.IdParam && m.ListKey != null && m.Path == rest.Substring(0, rest.LastIndexOf('/')));
                id = rest.Substring(rest.LastIndexOf('/') + 1);
            }
            else if (module != null && module.IdParam)
                id = Param(query, module.IdField) ?? "";
            if (module == null)
            {
                Error(ctx, 404, 5, "Invalid URL Passed");
                return;
            }

            string orgId = Param(query, "organization_id") ?? "";
            JObject org = data["organizations"].Children<JObject>().FirstOrDefault(o => (string)o["organization"]["organization_id"] == orgId);
            if (org == null)
            {
                Error(ctx, 400, 6041, "This user is not associated with the CompanyID/CompanyName:" + orgId + ".");
                return;
            }

            List<JObject> rows = Rows(org, module, query);
            if (id != null)
            {
                JObject row = rows.FirstOrDefault(r => (string)r[module.IdField] == id);
                if (row == null)
                    Error(ctx, 404, 1002, "Resource does not exist.");
                else
                    ReplyJson(ctx, 200, new JObject { ["code"] = 0, ["message"] = "success", [module.SingleKey] = row.DeepClone() }.ToString(Formatting.None));
                return;
            }
            ReplyJson(ctx, 200, List(module, rows, query).ToString(Formatting.None));
        }

        /// <summary>
        /// The organization's records of the module; settings/taxes picks the TDS or TCS taxes when
        /// is_tds_request / is_tcs_request is true.
        /// </summary>
        private static List<JObject> Rows(JObject org, Module module, Dictionary<string, string> query)
        {
            string key = module.DataKey;
            if (module.Path == "settings/taxes")
            {
                if (IsTrue(Param(query, "is_tds_request"))) key = "tds_taxes";
                else if (IsTrue(Param(query, "is_tcs_request"))) key = "tcs_taxes";
            }
            JToken token = org[key];
            if (token is JObject) return new List<JObject> { (JObject)token };
            return token == null ? new List<JObject>() : token.Children<JObject>().ToList();
        }

        /// <summary>
        /// date_start/date_end (yyyy-MM-dd, on the module's date field), search_text, branch_ids and
        /// the equality filters, then sort_column/sort_order, then one page of at most 200 rows.
        /// </summary>
        private static JObject List(Module module, List<JObject> rows, Dictionary<string, string> query)
        {
            IEnumerable<JObject> result = rows;
            string start = Param(query, "date_start"), end = Param(query, "date_end"), text = Param(query, "search_text"), branchIds = Param(query, "branch_ids");
            if (module.DateField != null && !string.IsNullOrEmpty(start))
                result = result.Where(r => string.CompareOrdinal(Day(r, module.DateField), start) >= 0);
            if (module.DateField != null && !string.IsNullOrEmpty(end))
                result = result.Where(r => string.CompareOrdinal(Day(r, module.DateField), end) <= 0);
            if (!string.IsNullOrEmpty(text))
                result = result.Where(r => new[] { module.NumberField }.Concat(SearchFields)
                    .Any(f => f != null && ((string)r[f] ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0));
            if (!string.IsNullOrEmpty(branchIds))
            {
                HashSet<string> branches = new HashSet<string>(branchIds.Split(','));
                result = result.Where(r => r["branch_id"] == null || branches.Contains((string)r["branch_id"]));
            }
            foreach (string field in EqualFilters)
            {
                string wanted = Param(query, field);
                if (!string.IsNullOrEmpty(wanted))
                    result = result.Where(r => r[field] == null || (string)r[field] == wanted);
            }
            string sortColumn = Param(query, "sort_column");
            if (!string.IsNullOrEmpty(sortColumn))
            {
                bool descending = (Param(query, "sort_order") ?? "").StartsWith("D", StringComparison.OrdinalIgnoreCase);
                result = descending ? result.OrderByDescending(r => r[sortColumn], TokenOrder.Instance) : result.OrderBy(r => r[sortColumn], TokenOrder.Instance);
            }

            List<JObject> all = result.ToList();
            int page = Math.Max(1, Number(Param(query, "page"), 1));
            int perPage = Math.Min(MaxPerPage, Math.Max(1, Number(Param(query, "per_page"), MaxPerPage)));
            var rowsOfPage = new JArray();
            foreach (JObject row in all.Skip((page - 1) * perPage).Take(perPage))
            {
                JObject copy = (JObject)row.DeepClone();
                foreach (string key in NotInLists) copy.Remove(key);
                rowsOfPage.Add(copy);
            }
            return new JObject
            {
                ["code"] = 0,
                ["message"] = "success",
                [module.ListKey] = rowsOfPage,
                ["page_context"] = new JObject { ["page"] = page, ["per_page"] = perPage, ["has_more_page"] = all.Count > page * perPage }
            };
        }

        /// <summary>
        /// Numbers by value, everything else as ordinal text (the dates are ISO text); missing first.
        /// </summary>
        private class TokenOrder : IComparer<JToken>
        {
            public static readonly TokenOrder Instance = new TokenOrder();

            public int Compare(JToken x, JToken y)
            {
                bool xNumber = x != null && (x.Type == JTokenType.Integer || x.Type == JTokenType.Float);
                bool yNumber = y != null && (y.Type == JTokenType.Integer || y.Type == JTokenType.Float);
                if (xNumber && yNumber) return ((double)x).CompareTo((double)y);
                return string.CompareOrdinal(x == null ? null : (string)x, y == null ? null : (string)y);
            }
        }

        private static string Day(JObject row, string field)
        {
            string date = (string)row[field] ?? "";
            return date.Length > 10 ? date.Substring(0, 10) : date;
        }

        private static string Param(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? value : null;
        }

        private static bool IsTrue(string value)
        {
            return string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static int Number(string value, int fallback)
        {
            int number;
            return int.TryParse(value, out number) ? number : fallback;
        }

        private static void Error(HttpListenerContext ctx, int status, int code, string message)
        {
            ReplyJson(ctx, status, new JObject { ["code"] = code, ["message"] = message }.ToString(Formatting.None));
        }
    }
}
