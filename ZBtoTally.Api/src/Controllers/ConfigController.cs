/*
 * Serves the configuration screen through a GET and a POST on api/config, both backed by
 * SysConfigStore. Get builds a ConfigDto holding dropdown option lists and fixed code values, then
 * loads each stored setting on its own, using a default when the read or conversion throws. Save
 * checks the port and Tally version, then writes every setting back as text. The two GST flags are
 * stored as 1 or 2, which Get reads back with "== 1", while the migrate-opening flags are stored
 * as bool text. Validation failures still return HTTP 200, with Success set to false.
 */
using System.Collections.Generic;
using System.Data;
using System.Web.Http;
using BOL;
using ZBtoTally.Api.Config;

namespace ZBtoTally.Api.Controllers
{
    [RoutePrefix("api/config")]
    public class ConfigController : ApiController
    {
        // GET: returns current config values + dropdown options for the UI
        [HttpGet, Route("")]
        public IHttpActionResult Get()
        {
            // The four fixed codes tell the UI which numbers mean Journal or Payment Made and
            // Combine or Seperate, so ExpenseAs, PurchaseAccountAs and SalesAccountAs are expected
            // to hold these values.
            var dto = new ConfigDto
            {
                ZohoApps = ZohoAppOptions(),
                TallyVersions = TallyVersionOptions(),

                ExpenseAsJournal = 1,           // Journal
                ExpenseAsPaymentMade = 2,       // Payment Made
                AccountAsCombine = 1,           // Combine
                AccountAsSeperate = 2           // Seperate
            };
            // Each setting has its own try, so one unreadable or non-numeric value only resets
            // that field; for example, a stored "abc" gives ZohoApp 1 and leaves the rest
            // unchanged.
            try { dto.ZohoApp = System.Convert.ToInt32(SysConfigStore.GetSysValue(CS.SysZohoApp)); } catch { dto.ZohoApp = 1; }
            try { dto.Port = SysConfigStore.GetSysValue(CS.SysPort); } catch { dto.Port = "9000"; }
            try { dto.IpAddress = SysConfigStore.GetSysValue(CS.SysIPAddress); } catch { dto.IpAddress = CS.Localhost; }
            // A read that succeeds can still return blank text, which the catch above does not
            // cover, so localhost is applied here as well.
            if (string.IsNullOrWhiteSpace(dto.IpAddress)) dto.IpAddress = CS.Localhost;
            try { dto.TallyVersion = System.Convert.ToInt32(SysConfigStore.GetSysValue(CS.eZBtoTallyVersion)); } catch { dto.TallyVersion = (int)eZBtoTallyVersion._6x; }
            try { dto.ExpenseAs = System.Convert.ToInt32(SysConfigStore.GetSysValue(CS.SysExpenseAs)); } catch { dto.ExpenseAs = 1; }
            try { dto.PurchaseAccountAs = System.Convert.ToInt32(SysConfigStore.GetSysValue(CS.SysPurchaseAccountAs)); } catch { dto.PurchaseAccountAs = 1; }
            try { dto.SalesAccountAs = System.Convert.ToInt32(SysConfigStore.GetSysValue(CS.SysSalesAccountAs)); } catch { dto.SalesAccountAs = 1; }
            // Convert.ToBoolean accepts the "True" and "False" text that Save writes with
            // bool.ToString().
            try { dto.MigrateContactOpening = System.Convert.ToBoolean(SysConfigStore.GetSysValue(CS.SysMigrateContactOpening)); } catch { dto.MigrateContactOpening = false; }
            try { dto.MigrateItemOpening = System.Convert.ToBoolean(SysConfigStore.GetSysValue(CS.SysMigrateItemOpening)); } catch { dto.MigrateItemOpening = false; }
            // The stored value is 1 or 2, and anything other than 1, including 2, reads as false.
            try { dto.KeepSeparateInputOutputGST = System.Convert.ToInt32(SysConfigStore.GetSysValue(CS.KeepSeparateInputOutputGST)) == 1; } catch { dto.KeepSeparateInputOutputGST = false; }
            try { dto.SeparateSalesPurchaseLedgerTaxPercentageWise = System.Convert.ToInt32(SysConfigStore.GetSysValue(CS.SeparateSalesPurchaseLedgerTaxPercentageWise)) == 1; } catch { dto.SeparateSalesPurchaseLedgerTaxPercentageWise = false; }
            return Ok(dto);
        }

        // POST: saves config values
        [HttpPost, Route("")]
        public IHttpActionResult Save(ConfigDto req)
        {
            // Rejections are returned through Ok with Success false, so callers must check Success
            // instead of relying on the HTTP status.
            if (req == null)
                return Ok(new SaveResponse { Success = false, Message = "No configuration was supplied." });

            if (string.IsNullOrWhiteSpace(req.Port))
                return Ok(new SaveResponse { Success = false, Message = "Please Enter PORT" });

            // Zero is rejected, which matches TallyVersionOptions leaving id 0 out of the
            // dropdown.
            if (req.TallyVersion <= 0)
                return Ok(new SaveResponse { Success = false, Message = "Please Select Tally Version" });

            // fall back to localhost if the IP box was left blank
            string port = req.Port;
            string ipAddress = string.IsNullOrWhiteSpace(req.IpAddress) ? CS.Localhost : req.IpAddress;
            // 1 means on and 2 means off, the form Get expects when it compares with 1.
            int keepSeparateGstFlag = req.KeepSeparateInputOutputGST ? 1 : 2;
            int separateSalesPurchaseFlag = req.SeparateSalesPurchaseLedgerTaxPercentageWise ? 1 : 2;

            // ZohoApp, ExpenseAs and the account-as codes are saved without any range check.
            SysConfigStore.SetSysValue(CS.SysMigrateContactOpening, req.MigrateContactOpening.ToString());
            SysConfigStore.SetSysValue(CS.SysMigrateItemOpening, req.MigrateItemOpening.ToString());
            SysConfigStore.SetSysValue(CS.SysZohoApp, req.ZohoApp.ToString());
            SysConfigStore.SetSysValue(CS.SysPort, port);
            SysConfigStore.SetSysValue(CS.SysIPAddress, ipAddress);
            SysConfigStore.SetSysValue(CS.SysExpenseAs, req.ExpenseAs.ToString());
            SysConfigStore.SetSysValue(CS.SysPurchaseAccountAs, req.PurchaseAccountAs.ToString());
            SysConfigStore.SetSysValue(CS.SysSalesAccountAs, req.SalesAccountAs.ToString());
            SysConfigStore.SetSysValue(CS.KeepSeparateInputOutputGST, keepSeparateGstFlag.ToString());
            SysConfigStore.SetSysValue(CS.SeparateSalesPurchaseLedgerTaxPercentageWise, separateSalesPurchaseFlag.ToString());
            SysConfigStore.SetSysValue(CS.eZBtoTallyVersion, req.TallyVersion.ToString());

            return Ok(new SaveResponse { Success = true, Message = "Configuration Saved Successfully" });
        }

        // Zoho App names offered in the UI
        private static List<Option> ZohoAppOptions()
        {
            // The ids are stored codes rather than positions, which is why they are not in order
            // (10 comes before 9), and Save persists the id.
            return new List<Option>
            {
                new Option { Id = 1, Name = "Zoho Books" },
                new Option { Id = 2, Name = "Zoho Inventory" },
                new Option { Id = 10, Name = "Zoho Billing" },
                new Option { Id = 9, Name = "Zoho Invoices" },
                new Option { Id = 11, Name = "Zoho POS" }
            };
        }

        // options from the eZBtoTallyVersion enum
        private static List<Option> TallyVersionOptions()
        {
            var list = new List<Option>();
            // Each row is read through its CS.Id and CS.Name columns.
            DataTable dt = BU.GetEnumDt<eZBtoTallyVersion>("");
            foreach (DataRow dr in dt.Rows)
            {
                int id;
                // Rows whose id does not parse as an integer are skipped, and id 0 is dropped so
                // it is never offered as a choice.
                if (!int.TryParse(System.Convert.ToString(dr[CS.Id]), out id)) continue;
                if (id == 0) continue;
                list.Add(new Option { Id = id, Name = System.Convert.ToString(dr[CS.Name]) });
            }
            return list;
        }

        public class Option
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Used in both directions: Get fills every property, while Save reads only the setting
        /// fields and ignores the option lists and code constants.
        /// </summary>
        public class ConfigDto
        {
            public int ZohoApp { get; set; }
            public string Port { get; set; }
            public string IpAddress { get; set; }
            public int TallyVersion { get; set; }
            public int ExpenseAs { get; set; }
            public int PurchaseAccountAs { get; set; }
            public int SalesAccountAs { get; set; }
            public bool MigrateContactOpening { get; set; }
            public bool MigrateItemOpening { get; set; }
            public bool KeepSeparateInputOutputGST { get; set; }
            public bool SeparateSalesPurchaseLedgerTaxPercentageWise { get; set; }
            public List<Option> ZohoApps { get; set; }
            public List<Option> TallyVersions { get; set; }
            public int ExpenseAsJournal { get; set; }
            public int ExpenseAsPaymentMade { get; set; }
            public int AccountAsCombine { get; set; }
            public int AccountAsSeperate { get; set; }
        }

        /// <summary>
        /// Success tells the client whether the settings were written, and Message holds the text
        /// to show the user.
        /// </summary>
        public class SaveResponse
        {
            public bool Success { get; set; }
            public string Message { get; set; }
        }
    }
}
