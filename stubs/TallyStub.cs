// Stand-in for Tally's XML server (the HTTP port, default http://localhost:9000), not a rebuilt Tally:
// it keeps in memory the masters (ledgers, groups, stock items, stock groups, units) and vouchers it
// is sent, answers imports with CREATED/ALTERED or Tally's "X 'name' does not exist!" and
// "Voucher totals do not match!" line errors, evaluates the simple name/alias/number filters of the
// collection lookups, and lists the Voucher Register. Requests are UTF-16LE; replies UTF-16LE with a BOM.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Stubs
{
    public class TallyStub : StubServer
    {
        private class Master
        {
            public string Kind;
            public List<string> Names = new List<string>();
            public List<string> MailingNames = new List<string>();
            public string Parent = "";
        }

        private class Voucher
        {
            public int Id;
            public string Guid, Date, Type, Number, Reference, Party;
            public List<string> Ledgers = new List<string>();
        }

        // Tally's built-in groups (name → parent, "" = Primary).
        private static readonly Dictionary<string, string> BuiltInGroups = new Dictionary<string, string>
        {
            { "Branch / Divisions", "" }, { "Capital Account", "" }, { "Current Assets", "" }, { "Current Liabilities", "" },
            { "Direct Expenses", "" }, { "Direct Incomes", "" }, { "Fixed Assets", "" }, { "Indirect Expenses", "" },
            { "Indirect Incomes", "" }, { "Investments", "" }, { "Loans (Liability)", "" }, { "Misc. Expenses (ASSET)", "" },
            { "Purchase Accounts", "" }, { "Sales Accounts", "" }, { "Suspense A/c", "" },
            { "Bank Accounts", "Current Assets" }, { "Bank OD A/c", "Loans (Liability)" }, { "Cash-in-Hand", "Current Assets" },
            { "Deposits (Asset)", "Current Assets" }, { "Duties & Taxes", "Current Liabilities" },
            { "Loans & Advances (Asset)", "Current Assets" }, { "Provisions", "Current Liabilities" },
            { "Reserves & Surplus", "Capital Account" }, { "Secured Loans", "Loans (Liability)" },
            { "Stock-in-Hand", "Current Assets" }, { "Sundry Creditors", "Current Liabilities" },
            { "Sundry Debtors", "Current Assets" }, { "Unsecured Loans", "Loans (Liability)" }
        };

        private static readonly string[] MasterKinds = { "LEDGER", "GROUP", "STOCKITEM", "STOCKGROUP", "UNIT" };

        private readonly object sync = new object();
        private readonly List<Master> masters = new List<Master>();
        private readonly List<Voucher> vouchers = new List<Voucher>();
        private int lastVchId;

        public TallyStub(string prefix) : base(prefix)
        {
            foreach (var g in BuiltInGroups)
                masters.Add(new Master { Kind = "GROUP", Names = { g.Key }, Parent = g.Value });
            masters.Add(new Master { Kind = "LEDGER", Names = { "Cash" }, Parent = "Cash-in-Hand" });
            masters.Add(new Master { Kind = "LEDGER", Names = { "Profit & Loss A/c" } });
        }

        protected override void Handle(HttpListenerContext ctx)
        {
            XElement env = Parse(ReadBody(ctx.Request, Encoding.Unicode));
            XElement header = env.Element("HEADER");
            XElement root;
            lock (sync)
            {
                // Only collection lookups, data imports and the Voucher Register are recognised
                // here, and any other request gets this fixed reply, whereas Tally's XML server
                // also exports its other reports.
                if (Eq(Text(header?.Element("TYPE")), "COLLECTION")) root = Collection(env);
                else if (Eq(Text(header?.Element("TALLYREQUEST")), "Import Data")) root = Import(env);
                else if (Eq(Text(Path(env, "BODY", "EXPORTDATA", "REQUESTDESC", "REPORTNAME")), "Voucher Register")) root = Register(env);
                else root = new XElement("RESPONSE", "Unknown Request, cannot be processed");
            }
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(new StringWriter(sb), new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                root.WriteTo(w);
            Reply(ctx, 200, "text/xml; charset=utf-16", Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes(sb.ToString())).ToArray());
        }

        // The client sends &#4; (not legal XML 1.0) and undeclared UDF: prefixes, so parse leniently.
        private static XElement Parse(string body)
        {
            body = Regex.Replace(body.TrimStart('\uFEFF'), "<(/?)UDF:", "<$1UDF_");
            var settings = new XmlReaderSettings { CheckCharacters = false, DtdProcessing = DtdProcessing.Ignore };
            using (var reader = XmlReader.Create(new StringReader(body), settings))
                return XElement.Load(reader);
        }

        // ---- Import Data ----

        private XElement Import(XElement env)
        {
            int created = 0, altered = 0, errors = 0, vchId = 0;
            var lineErrors = new List<string>();
            XElement data = Path(env, "BODY", "IMPORTDATA", "REQUESTDATA");
            foreach (XElement obj in data == null ? Enumerable.Empty<XElement>() : data.Elements("TALLYMESSAGE").Elements())
            {
                string kind = obj.Name.LocalName;
                bool alter;
                string error;
                if (kind == "VOUCHER") error = ImportVoucher(obj, out alter, ref vchId);
                else if (MasterKinds.Contains(kind)) error = ImportMaster(kind, obj, out alter);
                else continue;
                if (error != null) { errors++; lineErrors.Add(error); }
                else if (alter) altered++;
                else created++;
            }
            // Here DELETED, LASTMID, COMBINED, IGNORED and CANCELLED are always 0, and no ACTION
            // attribute is read. An object sent with ACTION="Delete" is therefore counted as
            // created or altered, unlike Tally, which deletes it and counts it under DELETED.
            var res = new XElement("RESPONSE",
                new XElement("CREATED", created), new XElement("ALTERED", altered), new XElement("DELETED", 0),
                new XElement("LASTVCHID", vchId), new XElement("LASTMID", 0), new XElement("COMBINED", 0),
                new XElement("IGNORED", 0), new XElement("ERRORS", errors), new XElement("CANCELLED", 0));
            foreach (string e in lineErrors) res.Add(new XElement("LINEERROR", e));
            return res;
        }

        private string ImportMaster(string kind, XElement obj, out bool alter)
        {
            alter = false;
            List<string> names = Texts(Path(obj, "LANGUAGENAME.LIST", "NAME.LIST"), "NAME");
            string key = Clean((string)obj.Attribute("NAME"));
            if (key == "") key = names.FirstOrDefault() ?? "";
            if (key == "") return "No name given for " + kind + "!";
            if (names.Count == 0) names.Add(key);
            string parent = Text(obj.Element("PARENT"));

            if (kind == "LEDGER" || kind == "GROUP")
            {
                if (!IsPrimary(parent) && Find("GROUP", parent) == null) return "Group '" + parent + "' does not exist!";
            }
            else if (kind == "STOCKITEM" || kind == "STOCKGROUP")
            {
                if (!IsPrimary(parent) && Find("STOCKGROUP", parent) == null) return "Stock Group '" + parent + "' does not exist!";
            }
            string unit = Text(obj.Element("BASEUNITS"));
            if (kind == "STOCKITEM" && unit != "" && !Eq(unit, "Not Applicable") && Find("UNIT", unit) == null) return "Unit '" + unit + "' does not exist!";

            Master m = Find(kind, key);
            alter = m != null;
            if (m == null) masters.Add(m = new Master { Kind = kind });
            if (!alter || obj.Element("LANGUAGENAME.LIST") != null) m.Names = names;
            if (parent != "") m.Parent = IsPrimary(parent) ? "" : parent;
            List<string> mailing = Texts(obj.Element("MAILINGNAME.LIST"), "MAILINGNAME");
            if (mailing.Count > 0) m.MailingNames = mailing;
            return null;
        }

        private string ImportVoucher(XElement v, out bool alter, ref int vchId)
        {
            alter = false;
            // Every ledger and stock item the voucher names must be held (entries, allocations, party).
            foreach (XElement e in v.Descendants())
            {
                if (e.Name.LocalName == "LEDGERNAME" && Find("LEDGER", Text(e)) == null) return "Ledger '" + Text(e) + "' does not exist!";
                if (e.Name.LocalName == "STOCKITEMNAME" && Find("STOCKITEM", Text(e)) == null) return "Stock Item '" + Text(e) + "' does not exist!";
            }
            string party = Text(v.Element("PARTYLEDGERNAME"));
            if (party != "" && Find("LEDGER", party) == null) return "Ledger '" + party + "' does not exist!";
            string totals = CheckTotals(v);
            if (totals != null) return totals;

            string id = Clean((string)v.Attribute("REMOTEID"));
            if (id == "") id = Text(v.Element("GUID"));
            Voucher held = id == "" ? null : vouchers.FirstOrDefault(o => Eq(o.Guid, id));
            alter = held != null;
            if (held == null)
            {
                held = new Voucher { Id = ++lastVchId };
                held.Guid = id != "" ? id : Guid.NewGuid() + "-" + held.Id.ToString("x8");
                vouchers.Add(held);
            }
            held.Date = Text(v.Element("DATE"));
            held.Type = Text(v.Element("VOUCHERTYPENAME"));
            held.Number = Text(v.Element("VOUCHERNUMBER"));
            held.Reference = Text(v.Element("REFERENCE"));
            held.Party = party == "" ? "" : Find("LEDGER", party).Names[0];
            // Tally keeps the ledger itself, so a ledger named by an alias reads back under its name.
            held.Ledgers = v.Elements("LEDGERENTRIES.LIST").Concat(v.Elements("ALLLEDGERENTRIES.LIST"))
                .Select(e => Text(e.Element("LEDGERNAME"))).Where(n => n != "").Select(n => Find("LEDGER", n).Names[0]).ToList();
            vchId = held.Id;
            return null;
        }

        // Ledger entry amounts (negative = Dr) plus inventory entry amounts must sum to zero; a voucher
        // with no ledger entries (a stock journal) is not checked.
        private static string CheckTotals(XElement v)
        {
            List<XElement> ledgerEntries = v.Elements("LEDGERENTRIES.LIST").Concat(v.Elements("ALLLEDGERENTRIES.LIST")).ToList();
            if (ledgerEntries.Count == 0) return null;
            decimal dr = 0, cr = 0;
            foreach (XElement e in ledgerEntries.Concat(v.Elements("ALLINVENTORYENTRIES.LIST")))
            {
                decimal amount = Amount(Text(e.Element("AMOUNT")));
                if (amount < 0) dr -= amount; else cr += amount;
            }
            if (dr == cr) return null;
            return string.Format(CultureInfo.InvariantCulture, "Voucher totals do not match! Dr: {0:0.00} Dr Cr: {1:0.00} Cr Diff: {2:0.00} {3}",
                dr, cr, Math.Abs(dr - cr), dr > cr ? "Dr" : "Cr");
        }

        // "-1180.00", or the foreign form "-$100 @ 80/$ = -8000.00" (the base amount after '=').
        private static decimal Amount(string s)
        {
            int eq = s.LastIndexOf('=');
            if (eq >= 0) s = s.Substring(eq + 1);
            decimal d;
            return decimal.TryParse(Regex.Replace(s, "[^0-9.-]", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        // ---- Collection lookups (TYPE COLLECTION) ----

        private XElement Collection(XElement env)
        {
            XElement tdl = Path(env, "BODY", "DESC", "TDL", "TDLMESSAGE");
            XElement coll = tdl?.Element("COLLECTION");
            string type = Text(coll?.Element("TYPE")).Replace(" ", "").ToUpperInvariant();
            if (type.EndsWith("S")) type = type.Substring(0, type.Length - 1); // "Stock Groups"
            string filter = Text(coll?.Element("FILTER"));
            string formula = filter == "" ? "" : Text(tdl.Elements("SYSTEM").FirstOrDefault(s => Eq((string)s.Attribute("NAME"), filter)));
            XElement sv = Path(env, "BODY", "DESC", "STATICVARIABLES");
            Func<string, string> variable = name => Text(sv?.Elements().FirstOrDefault(x => Eq(x.Name.LocalName, name)));

            var result = new XElement("COLLECTION");
            if (type == "VOUCHER")
            {
                foreach (Voucher v in vouchers.Where(v => Matches(formula, variable, f => VoucherField(v, f))))
                    result.Add(VoucherElement(v, true));
            }
            else
            {
                foreach (Master m in masters.Where(m => m.Kind == type && Matches(formula, variable, f => MasterField(m, f))))
                {
                    var e = new XElement(m.Kind, new XAttribute("NAME", m.Names[0]),
                        new XElement("LANGUAGENAME.LIST", new XElement("NAME.LIST", m.Names.Select(n => new XElement("NAME", n)))));
                    if (m.MailingNames.Count > 0) e.Add(new XElement("MAILINGNAME.LIST", m.MailingNames.Select(n => new XElement("MAILINGNAME", n))));
                    e.Add(new XElement("PARENT", m.Parent == "" ? "Primary" : m.Parent));
                    result.Add(e);
                }
            }
            // Written as <COLLECTION></COLLECTION>: the client's reader deletes self-closing elements.
            if (!result.HasElements) result.Value = "";
            return new XElement("ENVELOPE", new XElement("BODY", new XElement("DATA", result)));
        }

        // The filter shapes the client sends: "<field> = $$String:##Var" terms joined by or / and.
        private static bool Matches(string formula, Func<string, string> variable, Func<string, IEnumerable<string>> field)
        {
            if (formula == "") return true;
            return Regex.Split(formula, @"\s+or\s+", RegexOptions.IgnoreCase).Any(alternative =>
                Regex.Split(alternative, @"\s+and\s+", RegexOptions.IgnoreCase).All(term =>
                {
                    int eq = term.IndexOf('=');
                    // Tally evaluates full TDL formulas. Here only "field = value" terms joined by
                    // or and and are understood, and any other term throws, which StubServer turns
                    // into a 500 reply with the exception text.
                    if (eq < 0) throw new NotSupportedException("TallyStub: unsupported filter term: " + term);
                    string right = term.Substring(eq + 1).Trim();
                    if (right.StartsWith("$$String:", StringComparison.OrdinalIgnoreCase)) right = right.Substring(9).Trim();
                    string value = right.StartsWith("##") ? variable(right.Substring(2)) : Clean(right.Trim('"'));
                    return value != "" && field(term.Substring(0, eq).Trim().ToUpperInvariant()).Any(f => Eq(f, value));
                }));
        }

        private static IEnumerable<string> MasterField(Master m, string field)
        {
            switch (field)
            {
                case "$NAME": return m.Names.Take(1);
                case "$$ALIAS": return m.Names.Skip(1);
                case "$PARTNO": return Enumerable.Empty<string>(); // the client never sends a part number
                default: throw new NotSupportedException("TallyStub: unsupported filter field: " + field);
            }
        }

        private static IEnumerable<string> VoucherField(Voucher v, string field)
        {
            switch (field)
            {
                case "$VOUCHERNUMBER": return new[] { v.Number };
                case "$REFERENCE": return new[] { v.Reference };
                case "$VOUCHERTYPENAME": return new[] { v.Type };
                default: throw new NotSupportedException("TallyStub: unsupported filter field: " + field);
            }
        }

        // ---- Voucher Register (Export Data) ----

        private XElement Register(XElement env)
        {
            XElement sv = Path(env, "BODY", "EXPORTDATA", "REQUESTDESC", "STATICVARIABLES");
            DateTime? from = ParseDate(Text(sv?.Element("SVFROMDATE"))), to = ParseDate(Text(sv?.Element("SVTODATE")));
            string type = Text(sv?.Element("VOUCHERTYPENAME"));
            var data = new XElement("REQUESTDATA");
            foreach (Voucher v in vouchers)
            {
                DateTime? date = ParseDate(v.Date);
                if ((type != "" && !Eq(v.Type, type)) || date == null || date < from || date > to) continue;
                data.Add(new XElement("TALLYMESSAGE", VoucherElement(v, false)));
            }
            if (!data.HasElements) data.Value = "";
            return new XElement("ENVELOPE", new XElement("BODY", new XElement("IMPORTDATA",
                new XElement("REQUESTDESC", new XElement("REPORTNAME", "Vouchers")), data)));
        }

        private static XElement VoucherElement(Voucher v, bool withLedgers)
        {
            var e = new XElement("VOUCHER", new XAttribute("REMOTEID", v.Guid), new XAttribute("VCHTYPE", v.Type));
            foreach (var f in new[] { Tuple.Create("DATE", v.Date), Tuple.Create("GUID", v.Guid), Tuple.Create("VOUCHERTYPENAME", v.Type),
                Tuple.Create("VOUCHERNUMBER", v.Number), Tuple.Create("PARTYLEDGERNAME", v.Party), Tuple.Create("REFERENCE", v.Reference) })
                if (f.Item2 != "") e.Add(new XElement(f.Item1, f.Item2));
            if (withLedgers)
                foreach (string l in v.Ledgers) e.Add(new XElement("LEDGERENTRIES.LIST", new XElement("LEDGERNAME", l)));
            return e;
        }

        // Voucher DATE is yyyyMMdd; the register's SVFROMDATE/SVTODATE are dd-MM-yyyy.
        private static DateTime? ParseDate(string s)
        {
            DateTime d;
            return DateTime.TryParseExact(s, new[] { "yyyyMMdd", "dd-MM-yyyy", "d-M-yyyy", "d-MMM-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        // ---- helpers ----

        private Master Find(string kind, string name)
        {
            return masters.FirstOrDefault(m => m.Kind == kind && m.Names.Any(n => Eq(n, name)));
        }

        private static bool IsPrimary(string parent)
        {
            return parent == "" || Eq(parent, "Primary");
        }

        private static XElement Path(XElement e, params string[] names)
        {
            foreach (string n in names) e = e?.Element(n);
            return e;
        }

        private static List<string> Texts(XElement parent, string name)
        {
            if (parent == null) return new List<string>();
            return parent.Elements(name).Select(Text).Where(s => s != "").Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        private static string Text(XElement e)
        {
            return e == null ? "" : Clean(e.Value);
        }

        // Drops Tally's &#4; marker (as in "&#4; Primary") and other control characters.
        private static string Clean(string s)
        {
            return Regex.Replace(s ?? "", @"[\x00-\x08\x0B\x0C\x0E-\x1F]", "").Trim();
        }

        private static bool Eq(string a, string b)
        {
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
