/*
 * Reads integer and boolean settings by key from the system config store and casts the integers to
 * the enums that steer how invoices, bills and expenses are posted. Any conversion error yields
 * the caller's default. LoginClientId returns the session's client id.
 */
using System;
using ZBtoTally.Api.Config;

namespace ZBtoTally.Api.Tally
{
    public static partial class TallyExporter
    {
        /// <summary>
        /// Text that is not a whole number, such as "abc", makes Convert throw, and the catch
        /// returns dflt instead.
        /// </summary>
        private static int SysInt(string key, int dflt)
        {
            try { return Convert.ToInt32(SysConfigStore.GetSysValue(key)); }
            catch { return dflt; }
        }

        /// <summary>
        /// Parses "True" or "False" in any letter case, and any other text returns dflt.
        /// </summary>
        private static bool SysBool(string key, bool dflt)
        {
            try { return Convert.ToBoolean(SysConfigStore.GetSysValue(key)); }
            catch { return dflt; }
        }

        private static BOL.eZohoApp ZohoApp
        {
            get { return (BOL.eZohoApp)SysInt(BOL.CS.SysZohoApp, (int)BOL.eZohoApp.Books); }
        }

        private static BOL.eZBtoTallyAccountAs ZBtoTallySalesAccountAs
        {
            get { return (BOL.eZBtoTallyAccountAs)SysInt(BOL.CS.SysSalesAccountAs, (int)BOL.eZBtoTallyAccountAs.Ledger); }
        }

        private static BOL.eZBtoTallyAccountAs ZBtoTallyPurchaseAccountAs
        {
            get { return (BOL.eZBtoTallyAccountAs)SysInt(BOL.CS.SysPurchaseAccountAs, (int)BOL.eZBtoTallyAccountAs.Ledger); }
        }

        private static BOL.eYesNo eKeepSeparateInputOutputGST
        {
            get { return (BOL.eYesNo)SysInt(BOL.CS.KeepSeparateInputOutputGST, (int)BOL.eYesNo.Yes); }
        }

        private static BOL.eYesNo eSeparateSalesPurchaseLedgerTaxPercentageWise
        {
            get { return (BOL.eYesNo)SysInt(BOL.CS.SeparateSalesPurchaseLedgerTaxPercentageWise, (int)BOL.eYesNo.No); }
        }

        private static BOL.eZBtoTallyExpenseAs ZBtoTallyExpenseAs
        {
            get { return (BOL.eZBtoTallyExpenseAs)SysInt(BOL.CS.SysExpenseAs, (int)BOL.eZBtoTallyExpenseAs.MainGroup); }
        }

        /// <summary>
        /// Reads the static SyncSession value on every access, so nothing is held in this class.
        /// </summary>
        private static int LoginClientId
        {
            get { return ZBtoTally.Api.Session.SyncSession.ClientId; }
        }
    }
}
