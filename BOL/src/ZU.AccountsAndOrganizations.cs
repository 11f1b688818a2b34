/*
 * Resolves Zoho reference records for an organization, such as chart-of-account entries,
 * categories, warehouses and taxes, through static in-memory lists that are searched first and
 * refreshed from the Zoho API via GetList only on a miss. Client and organization links are read
 * from the database through DX, and SyncOrganization reconciles a client's stored organizations
 * with those the API returns, within the client's MaxOrganization limit. The remaining helpers
 * flatten lists of model objects into DataTables by reflection, building one column per non-null
 * property and appending custom-field columns whose names accumulate in a caller-owned list shared
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BOL;
using BOL.ZOHO;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Reflection;
using Utility;
using Newtonsoft.Json;
using System.Net.Http;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// Returns the first cached entry matching OrgId and, case-insensitively, the account name
        /// or, when IsSearchByName is false, the account id; on a miss it fetches the
        /// organization's chart of accounts and retries there. A lookup that still fails returns a
        /// new empty ChartOfAccount rather than null.
        /// </summary>
        public static ChartOfAccount GetChartOfAccount(string AccountNameOrId, string OrgId, string AuthToken, int? ClientId = null, bool IsSearchByName = true, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            ChartOfAccount objChartOfAccount = new ChartOfAccount();

            List<ChartOfAccount> lstSearch = lstChartOfAccountLocal.Where(o => (IsSearchByName ? (o.account_name.ToLower() == AccountNameOrId.ToLower()) : (o.account_id.ToLower() == AccountNameOrId.ToLower())) && o.OrganizationId == OrgId).ToList();

            if (lstSearch.Count > 0)
            {
                objChartOfAccount = lstSearch[0];
            }
            else
            {

                ZPara objPara = new ZPara();

                var lst = GetList<ChartOfAccountList>(objPara, OrgId, false, "ZU.GetAccountId", AuthToken, 0, 5000, ZohoApp, true, ClientId).chartofaccounts;

                // Hands the fetched list to ReplaceChartOfAccountLocal for this organization
                // before searching; the search below reads the fetched list directly rather than
                // the cache.
                ReplaceChartOfAccountLocal(OrgId, lst);

                lstSearch = lst.Where(o => (IsSearchByName ? (o.account_name.ToLower() == AccountNameOrId.ToLower()) : (o.account_id.ToLower() == AccountNameOrId.ToLower())) && o.OrganizationId == OrgId).ToList();

                if (lstSearch.Count > 0) objChartOfAccount = lstSearch[0];

            }

            return objChartOfAccount;
        }

        /// <summary>
        /// Same cache-then-fetch lookup as GetChartOfAccount, applied to categories, matching name
        /// or category_id case-insensitively.
        /// </summary>
        public static Category GetCategory(string CategoryNameOrId, string OrgId, string AuthToken, eZohoApp ZohoApp, bool IsSearchByName = true, int? ClientId = null)
        {
            Category objCategory = new Category();

            // A null or empty name or id returns an empty Category without touching the cache or
            // the API.
            if (!Validation.zIsNullOrEmpty(CategoryNameOrId))
            {

                List<Category> lstSearch = lstCategoryLocal.Where(o => (IsSearchByName ? (o.name.ToLower() == CategoryNameOrId.ToLower()) : (o.category_id.ToLower() == CategoryNameOrId.ToLower())) && o.OrganizationId == OrgId).ToList();

                if (lstSearch.Count > 0) objCategory = lstSearch[0];
                else
                {

                    ZPara objPara = new ZPara();

                    var lst = GetList<CategoryList>(objPara, OrgId, false, "ZU.GetCategoryId", AuthToken, 0, 5000, ZohoApp, true, ClientId).categories;

                    // Drops this organization's stale entries before appending the fetched ones,
                    // so repeated misses do not pile up duplicate categories; entries of other
                    // organizations stay.
                    lstCategoryLocal = lstCategoryLocal.Where(o => o.OrganizationId != OrgId).ToList();

                    lstCategoryLocal.AddRange(lst);

                    // A name still absent after the refresh is not remembered, so each later call
                    // for it repeats the API fetch.
                    lstSearch = lst.Where(o => (IsSearchByName ? (o.name.ToLower() == CategoryNameOrId.ToLower()) : (o.category_id.ToLower() == CategoryNameOrId.ToLower())) && o.OrganizationId == OrgId).ToList();

                    if (lstSearch.Count > 0) objCategory = lstSearch[0];
                }
            }

            return objCategory;
        }
        /// <summary>
        /// Returns every cached warehouse of the organization, or, when none are cached, fetches
        /// them from Zoho Inventory and caches them.
        /// </summary>
        public static List<Warehouse> GetWarehouseList(string OrgId, string AuthToken)
        {
            List<Warehouse> lstSearch = lstWarehouseLocal.Where(o => o.OrganizationId == OrgId).ToList();

            if (lstSearch.Count > 0)
            {
                return lstSearch;
            }
            else
            {

                ZPara objPara = new ZPara();

                var lst = GetList<WarehouseList>(objPara, OrgId, false, string.Empty, string.Empty, 1, 200, eZohoApp.ZohoInventory, true, null).warehouses;

                // Appending is enough here because the empty search above shows no entries of this
                // organization are cached.
                lstWarehouseLocal.AddRange(lst);

                return lst;
            }
        }

        /// <summary>
        /// Matches the warehouse name case-insensitively or the warehouse_id exactly, always
        /// against Zoho Inventory; on a miss it reloads this organization's warehouses into the
        /// cache and searches again, returning an empty Warehouse when nothing matches.
        /// </summary>
        public static Warehouse GetWarehouse(string WarehouseNameOrId, string OrgId, string AuthToken = "")
        {
            Warehouse objWarehouse = new Warehouse();

            List<Warehouse> lstSearch = lstWarehouseLocal.Where(o => (o.warehouse_name.ToLower() == WarehouseNameOrId.ToLower() || o.warehouse_id == WarehouseNameOrId) && o.OrganizationId == OrgId).ToList();

            if (lstSearch.Count > 0)
            {
                objWarehouse = lstSearch[0];
            }
            else
            {

                ZPara objPara = new ZPara();

                var lst = GetList<WarehouseList>(objPara, OrgId, false, "ZU.GetWarehouse", AuthToken, 0, 5000, eZohoApp.ZohoInventory, true, null).warehouses;

                lstWarehouseLocal = lstWarehouseLocal.Where(o => o.OrganizationId != OrgId).ToList();

                lstWarehouseLocal.AddRange(lst);

                lstSearch = lst.Where(o => (o.warehouse_name.ToLower() == WarehouseNameOrId.ToLower() || o.warehouse_id == WarehouseNameOrId) && o.OrganizationId == OrgId).ToList();

                if (lstSearch.Count > 0) objWarehouse = lstSearch[0];

            }
            return objWarehouse;
        }
        /// <summary>
        /// Returns the whole Tax record: the first cached tax of the organization whose tax_id
        /// equals the input exactly or whose tax_name matches it case-insensitively, refreshing
        /// lstTaxLocal for the organization on a miss.
        /// </summary>
        public static Tax GetTaxIdFromName(string TaxIdOrName, string OrgId, string AuthToken, int? ClientId, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            Tax objTax = new Tax();

            List<Tax> lstSearch = lstTaxLocal.Where(o => (o.tax_id == TaxIdOrName || o.tax_name.ToLower() == TaxIdOrName.ToLower()) && o.OrganizationId == OrgId).ToList();

            if (lstSearch.Count > 0)
            {
                objTax = lstSearch[0];
            }
            else
            {

                ZPara objPara = new ZPara();

                var lst = GetList<TaxList>(objPara, OrgId, false, "ZU.GetAccountId", AuthToken, 0, 5000, ZohoApp, true, ClientId).taxes;



                lstTaxLocal = lstTaxLocal.Where(o => o.OrganizationId != OrgId).ToList();

                lstTaxLocal.AddRange(lst);

                lstSearch = lst.Where(o => (o.tax_id == TaxIdOrName || o.tax_name.ToLower() == TaxIdOrName.ToLower()) && o.OrganizationId == OrgId).ToList();

                if (lstSearch.Count > 0) objTax = lstSearch[0];

            }

            return objTax;
        }
        /// <summary>
        /// Looks up TCS and TDS taxes, kept in lstOtherTaxLocal apart from the ordinary taxes of
        /// GetTaxIdFromName, with the same id-or-name matching; null or empty input returns an
        /// empty Tax at once.
        /// </summary>
        public static Tax GetOtherTax(string TaxIdOrName, string OrgId, string AuthToken, int? ClientId, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            Tax objTax = new Tax();

            if (Validation.zIsNullOrEmpty(TaxIdOrName)) return objTax;

            List<Tax> lstSearch = lstOtherTaxLocal.Where(o => (o.tax_id == TaxIdOrName || o.tax_name.ToLower() == TaxIdOrName.ToLower()) && o.OrganizationId == OrgId).ToList();

            if (lstSearch.Count > 0)
            {
                objTax = lstSearch[0];
            }
            else
            {

                ZPara objPara = new ZPara();

                // Two separate requests fill the list: one with the TCS flag and, on a fresh ZPara
                // so the flags are never both set, one with the TDS flag; their results are
                // concatenated.
                objPara.is_tcs_request = true;
                var lst = GetList<TaxList>(objPara, OrgId, false, "", AuthToken, 0, 5000, ZohoApp, true, ClientId).taxes;
                objPara = new ZPara();
                objPara.is_tds_request = true;
                lst.AddRange(GetList<TaxList>(objPara, OrgId, false, "", AuthToken, 0, 5000, ZohoApp, true, ClientId).taxes);

                // Replaces only this organization's entries, as in GetCategory, so other
                // organizations keep their cached taxes.
                lstOtherTaxLocal = lstOtherTaxLocal.Where(o => o.OrganizationId != OrgId).ToList();

                lstOtherTaxLocal.AddRange(lst);

                lstSearch = lst.Where(o => (o.tax_id == TaxIdOrName || o.tax_name.ToLower() == TaxIdOrName.ToLower()) && o.OrganizationId == OrgId).ToList();

                if (lstSearch.Count > 0) objTax = lstSearch[0];

            }

            return objTax;
        }
        /// <summary>
        /// Returns the client's country code from a per-client cache, loading it from the database
        /// on the first request; "91" is the result when ClientId is null or 0 or the database row
        /// has no code.
        /// </summary>
        public static string GetClientCountryCode(int? ClientId)
        {
            string returnValue = "";
            string ClientCountryCode = "91";
            returnValue = "9.1.1";
            if (ClientId != null && ClientId != 0)
            {
                returnValue = "9.1.2";
                List<NameId> lstClientCountryCodeLocalSearch = new List<NameId>();
                try
                {
                    // If lstClientCountryCodeLocal is null, Where throws and the catch resets it
                    // to an empty list, so the Add below can run.
                    lstClientCountryCodeLocalSearch = lstClientCountryCodeLocal.Where(o => o.Id == ClientId.ToString()).ToList();
                }
                catch (Exception)
                {
                    lstClientCountryCodeLocal = new List<NameId>();
                }
                returnValue = "9.1.3";
                if (lstClientCountryCodeLocalSearch.Count > 0)
                {
                    returnValue = "9.1.4";
                    ClientCountryCode = lstClientCountryCodeLocalSearch[0].Name;
                    returnValue = "9.1.5";
                }
                else
                {
                    returnValue = "9.1.6";
                    // Reads the code from the first row of the stored-procedure result; an empty
                    // or missing value keeps the default.
                    DataTable dtCountryCode = DX.Select(new Query() { ClientId = ClientId }, eSP.qry_Get_Client_Country_Currency_Code);
                    returnValue = "9.1.7";
                    if (dtCountryCode.Rows.Count > 0 && !Validation.zIsNullOrEmpty(dtCountryCode.Rows[0][CS.CountryCode]))
                        ClientCountryCode = dtCountryCode.Rows[0][CS.CountryCode].ToString();
                    returnValue = "9.1.8";
                    // The resolved code, default included, is cached under the client id's string
                    // form, so later calls for this client skip the database.
                    lstClientCountryCodeLocal.Add(new NameId() { Id = ClientId.ToString(), Name = ClientCountryCode });
                    returnValue = "9.1.9";
                }
            }

            return ClientCountryCode;
        }
        /// <summary>
        /// Returns the distinct ids of every client linked to the organization, or an empty list
        /// when none are.
        /// </summary>
        public static List<int> GetOrganizationClient(string OrganizationId)
        {
            List<int> ClientIds = new List<int>();

            DataTable dt = DX.Select(new ZohoOrganization() { OrganizationId = OrganizationId });

            if (dt.Rows.Count > 00)
            {
                // ToTable with distinct set to true keeps one row per ClientId, so a client with
                // several rows for the organization is listed once.
                dt = dt.DefaultView.ToTable(true, CS.ClientId);
                foreach (DataRow dr in dt.Rows)
                {
                    ClientIds.Add(Validation.zToInt(dr[CS.ClientId]).Value);
                }
            }
            return ClientIds;
        }

        /// <summary>
        /// Returns the OrganizationId of the first organization row stored for the client; an empty
        /// string means either no row or a failed query, since any exception is swallowed.
        /// </summary>
        public static string GetOrganizationId(int ClientId)
        {
            string OrgId = string.Empty;
            try
            {
                List<ZohoOrganization> lstZohoOrganization = DX.SelectList<ZohoOrganization>(new ZohoOrganization() { ClientId = ClientId });
                if (lstZohoOrganization.Count > 0) OrgId = lstZohoOrganization[0].OrganizationId;
            }
            catch { }
            return OrgId;
        }
        /// <summary>
        /// Builds one entry per distinct OrganizationId from all stored organization rows, taking
        /// the first row found for each and appending the id to its name, so "Main" with id 123 is
        /// shown as "Main (123)".
        /// </summary>
        public static List<ZohoOrganization> GetAdminOrganization()
        {
            List<ZohoOrganization> lstOrg = new List<ZohoOrganization>();
            List<ZohoOrganization> lstResult = DX.SelectList<ZohoOrganization>(new ZohoOrganization());
            if (lstResult.Count > 0)
            {
                List<string> lstOrgIds = lstResult.Select(o => o.OrganizationId).Distinct().ToList();
                foreach (var DisOrgId in lstOrgIds)
                {
                    List<ZohoOrganization> lstOneOrg = lstResult.Where(o => o.OrganizationId == DisOrgId).ToList();
                    if (lstOneOrg.Count > 0)
                    {
                        var objOneOrg = lstOneOrg[0];
                        objOneOrg.OrganizationName = objOneOrg.OrganizationName + " (" + DisOrgId + ")";
                        lstOrg.Add(objOneOrg);
                    }
                }
            }
            return lstOrg;
        }
        /// <summary>
        /// Reconciles the client's stored organizations with those Zoho returns: new paid
        /// organizations are inserted, matched ones have name and address updated, and stored rows
        /// left unmatched are deleted, all within the client's MaxOrganization limit. Nothing
        /// happens without an auth token.
        /// </summary>
        public static void SyncOrganization(int ClientId, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {

            string AuthToken = GetAuthToken(ZohoApp, ClientId);

            if (!Validation.zIsNullOrEmpty(AuthToken))
            {

                List<Organization> lstOrg = ZU.GetList<OrganizationList>(new ZPara(), "", false, string.Empty, AuthToken, 0, 5000, ZohoApp, true, ClientId).organizations;

                // When the plain request returns no organizations, the request is repeated with
                // CS.Dummy0000000000 as the organization id.
                if (lstOrg.Count == 0)
                {
                    lstOrg = ZU.GetList<OrganizationList>(new ZPara(), CS.Dummy0000000000, false, string.Empty, AuthToken, 0, 5000, ZohoApp, true, ClientId).organizations;
                }
                if (lstOrg.Count > 0)
                {
                    // Indexing [0] requires the client row to exist; a null MaxOrganization stops
                    // the sync with an error message, while 0 means no limit.
                    int? MaxOrg = DX.SelectList<Client>(new Client() { ClientId = ClientId })[0].MaxOrganization;
                    if (MaxOrg == null) BU.ZMessage(eMsgType.Error, string.Empty, "You have no Permission to Added Organization in this Client.");
                    else
                    {
                        DataTable dtOrg = DX.Select(new ZohoOrganization() { ClientId = ClientId });

                        // SelectMax is how many stored rows may still be updated and InsertMax how
                        // many new ones may be added; with MaxOrg 3 and 2 stored rows they are 2
                        // and 1, with MaxOrg 1 and 2 stored rows they are 1 and 0.
                        int SelectMax = MaxOrg == 0 ? dtOrg.Rows.Count : MaxOrg.Value < dtOrg.Rows.Count ? MaxOrg.Value : dtOrg.Rows.Count;
                        int InsertMax = MaxOrg == 0 ? 0 : MaxOrg.Value >= dtOrg.Rows.Count ? MaxOrg.Value - dtOrg.Rows.Count : 0;
                        List<ZohoOrganization> lstInsert = new List<ZohoOrganization>();
                        List<ZohoOrganization> lstUpdate = new List<ZohoOrganization>();
                        List<ZohoOrganization> lstDelete = new List<ZohoOrganization>();
                        foreach (var objOrg in lstOrg)
                        {
                            // Trial organizations and ones without a plan period are skipped, and
                            // their stored rows, not being removed from dtOrg, end up deleted
                            // below.
                            if (objOrg.plan_name.ToUpper() == "TRIAL" || Validation.zIsNullOrEmpty(objOrg.plan_period)) continue;

                            // With a limit in force and both quotas used up, no further
                            // organization can be inserted or updated, so the loop stops.
                            if (MaxOrg != 0 && InsertMax == 0 && SelectMax == 0) break;

                            // The list entry lacks the address, so each organization is fetched in
                            // full; one without an address is skipped like a trial one.
                            Organization objOneOrg = Get<Organization>(objOrg.OrganizationId, objOrg.OrganizationId, false, string.Empty, AuthToken, ZohoApp, true, ClientId, null);

                            if (objOneOrg.address == null) continue;
                            int AreaId = 0;
                            // Blank country, state and city fall back to India, Gujarat and Surat,
                            // and the ids are resolved in that order because each lookup needs the
                            // parent id.
                            int CountryId = BU.GetCountryId(Validation.zIsNullOrEmpty(objOneOrg.address.country) ? "India" : objOneOrg.address.country);
                            int StateId = BU.GetStateId(CountryId, Validation.zIsNullOrEmpty(objOneOrg.address.state) ? "Gujarat" : objOneOrg.address.state);
                            int CityId = BU.GetCityId(StateId, Validation.zIsNullOrEmpty(objOneOrg.address.city) ? "Surat" : objOneOrg.address.city);
                            // An area lookup failure leaves AreaId at 0 rather than aborting the
                            // sync.
                            try
                            {
                                AreaId = BU.GetAreaId(CityId, Validation.zIsNullOrEmpty(objOneOrg.address.city) ? "Surat" : objOneOrg.address.city, Validation.zToInt(objOneOrg.address.zip));
                            }
                            catch { }
                            Address objAddress = new Address() { Address1 = objOneOrg.address.street_address1, Address2 = objOneOrg.address.street_address2, Pincode = Validation.zToInt(objOneOrg.address.zip), AreaId = AreaId, CityId = CityId, StateId = StateId, CountryId = CountryId };

                            // Finds the stored row for this organization by filtering dtOrg on
                            // OrganizationId.
                            DataRow[] drOrg = dtOrg.Select($"{CS.OrganizationId} = '{objOneOrg.OrganizationId}'");
                            if (drOrg.Length == 0)
                            {
                                if (MaxOrg == 0 || InsertMax > 0)
                                {
                                    // The address is inserted at once to obtain its id, while the
                                    // organization row waits for the batch insert at the end.
                                    lstInsert.Add(new ZohoOrganization() { ClientId = ClientId, OrganizationId = objOneOrg.OrganizationId, OrganizationName = objOneOrg.name, OrgAddressId = DX.Insert(objAddress) });
                                    InsertMax--;
                                }
                            }
                            else
                            {
                                if (MaxOrg == 0 || SelectMax > 0)
                                {

                                    var objUOrg = new ZohoOrganization() { ZohoOrganizationId = Validation.zToInt(drOrg[0][CS.ZohoOrganizationId]), ClientId = ClientId, OrganizationName = objOneOrg.name };
                                    // Reuses the stored address id when there is one, otherwise
                                    // inserts a new address and links it through OrgAddressId.
                                    objAddress.AddressId = Validation.zToInt(drOrg[0][CS.OrgAddressId]);

                                    if (objAddress.AddressId != null)
                                        DX.Update(objAddress);
                                    else
                                        objUOrg.OrgAddressId = DX.Insert(objAddress);

                                    lstUpdate.Add(objUOrg);
                                    // Removing the matched row is what marks it as kept; every row
                                    // still in dtOrg after the loop is deleted.
                                    dtOrg.Rows.Remove(drOrg[0]);
                                    SelectMax--;
                                }
                            }
                        }
                        foreach (DataRow dr in dtOrg.Rows)
                        {
                            lstDelete.Add(new ZohoOrganization() { ZohoOrganizationId = Validation.zToInt(dr[CS.ZohoOrganizationId]) });
                        }

                        // Inserts, updates and deletes are written as three batches in this order
                        // after all API calls finish.
                        DX.Insert(lstInsert); DX.Update(lstUpdate); DX.Delete(lstDelete);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the ClientId of the first row DX.Select finds for the token; Rows[0] requires at
        /// least one matching row.
        /// </summary>
        private static int GetAuthTokenClientId(ZohoAuthToken objAuthToken)
        {
            return Validation.zToIntVal(DX.Select(objAuthToken, new ZohoAuthToken() { ClientId = 0 }).Rows[0][CS.ClientId]);
        }
        /// <summary>
        /// Flattens documents into one row per line item, header properties first and line-item
        /// properties after, or into a single header-only row when line_items is null; each type in
        /// the list must expose a line_items property of type List&lt;LineItem&gt;.
        /// </summary>
        public static DataTable GetobjMargeLineItemToDataTable<T>(List<T> lstModule, ref List<string> lstColumn)
        {

            DataTable dtInput = new DataTable();
            foreach (T dr in lstModule)
            {
                object objModule = dr;
                List<LineItem> LineItems = (List<LineItem>)objModule.GetType().GetProperty("line_items").GetValue(objModule);
                if (LineItems != null)
                {
                    foreach (LineItem objLineItem in LineItems)
                    {
                        dtInput.Rows.Add();
                        // Because AddobjDetailToDT writes only into empty cells, a header property
                        // wins over a line-item property of the same name.
                        AddobjDetailToDT(objModule, ref dtInput);
                        AddobjDetailToDT(objLineItem, ref dtInput);
                        // Line-item custom fields become string columns, and their names are added
                        // to lstColumn.
                        AddCustomFieldData(ref dtInput, ref lstColumn, objLineItem.item_custom_fields);
                    }
                }
                else
                {
                    dtInput.Rows.Add();
                    AddobjDetailToDT(objModule, ref dtInput);

                }
            }
            // When item totals and tax percentages are present, adds computed columns once; for
            // item_total 200, a 10 percent discount and tax_percentage 18, DiscountAmount is 20,
            // ItemTax is (200 - 20) * 18 / 100 = 32.4 and ItemAmount is 212.4.
            if (dtInput.Columns.Contains("item_total") && dtInput.Columns.Contains("tax_percentage") && !dtInput.Columns.Contains("ItemTax")
                && !dtInput.Columns.Contains("ItemAmount") && dtInput.Columns.Count > 0)
            {
                dtInput.Columns.Add(CS.DiscountAmount, typeof(decimal), $"item_total * {CS.DiscountPerc} / 100");
                dtInput.Columns.Add(CS.ItemTax, typeof(decimal), "(item_total-DiscountAmount) * tax_percentage / 100");
                dtInput.Columns.Add(CS.ItemAmount, typeof(decimal), "item_total-DiscountAmount+ ItemTax");
            }
            // Adds every custom-field column known from earlier calls, so tables built with the
            // same lstColumn share those columns even when these rows lack them.
            foreach (var strColumn in lstColumn)
            {
                if (!dtInput.Columns.Contains(strColumn)) dtInput.Columns.Add(strColumn, typeof(string));
            }
            return dtInput;

        }

        /// <summary>
        /// One Object one Row add in one DataTable.
        /// </summary>
        public static void AddobjDetailToDT<T>(T objModule, ref DataTable dtInput, bool IseplaceWithOctfisCaption = false)
        {
            // Fills the last row of dtInput, which must already exist, adding a column the first
            // time a property has a non-null value; null properties add neither column nor value.
            foreach (PropertyInfo propInfo in objModule.GetType().GetProperties())
            {
                object objValue = propInfo.GetValue(objModule, null);
                // With the flag set, column names come from toOctfisCaption instead of property
                // names.
                string columnName = IseplaceWithOctfisCaption ? toOctfisCaption(propInfo.Name) : propInfo.Name;
                if (objValue != null)
                {
                    if (!dtInput.Columns.Contains(columnName))
                    {
                        try
                        {
                            // The column type is DateTime for the known date names or a value that
                            // reads as a date, otherwise the value's runtime type; if adding the
                            // column throws, the runtime type is used.
                            dtInput.Columns.Add(columnName, IsDateColumn(columnName) || Validation.zIsDate(objValue, false) ? typeof(DateTime) : objValue.GetType());
                        }
                        catch { dtInput.Columns.Add(columnName, objValue.GetType()); }
                    }
                    // A cell that already has a value is left as it is, so the first object
                    // written into a row keeps its values.
                    if (Validation.zIsNullOrEmpty(dtInput.Rows[dtInput.Rows.Count - 1][columnName])) dtInput.Rows[dtInput.Rows.Count - 1][columnName] = objValue;
                    // A discount value also fills DiscountPerc with any percent sign removed, so
                    // "10%" becomes 10, feeding the computed columns in
                    // GetobjMargeLineItemToDataTable.
                    if (columnName == "discount")
                    {
                        if (!dtInput.Columns.Contains(CS.DiscountPerc))
                        {
                            dtInput.Columns.Add(CS.DiscountPerc, typeof(decimal));
                        }
                        if (Validation.zIsNullOrEmpty(dtInput.Rows[dtInput.Rows.Count - 1][CS.DiscountPerc])) dtInput.Rows[dtInput.Rows.Count - 1][CS.DiscountPerc] = objValue == null ? "0" : objValue.ToString().Replace("%", "");
                    }
                }
            }
        }
        /// <summary>
        /// Builds one row per object with a VoucherType column naming its kind, then one column per
        /// property that is non-null on some object, then custom-field columns; unlike
        /// GetobjMargeLineItemToDataTable, missing custom-field columns default to an empty string.
        /// </summary>
        public static DataTable lsttoDataTable<T>(List<T> lstModule, ref List<string> lstColumn)
        {
            DataTable dtInput = new DataTable();
            foreach (T dr in lstModule)
            {
                object objModule = dr;
                if (!dtInput.Columns.Contains(CS.VoucherType)) dtInput.Columns.Add(CS.VoucherType);
                dtInput.Rows.Add();
                string RowName = objModule.GetType().Name;
                // Contacts are typed Customer when contact_type equals Customer ignoring case and
                // Vendor otherwise; line items are typed Item, and other objects by their class
                // name.
                if (RowName == CS.Contact)
                {
                    object contact_type = objModule.GetType().GetProperty(CS.contact_type).GetValue(objModule);
                    dtInput.Rows[dtInput.Rows.Count - 1][CS.VoucherType] = contact_type.ToString().ToLower() == CS.Customer.ToLower() ? CS.Customer : CS.Vendor;
                }
                else if (RowName == CS.LineItem) dtInput.Rows[dtInput.Rows.Count - 1][CS.VoucherType] = CS.Item;
                else dtInput.Rows[dtInput.Rows.Count - 1][CS.VoucherType] = objModule.GetType().Name;
                PropertyInfo[] properties = objModule.GetType().GetProperties();
                foreach (PropertyInfo propInfo in properties)
                {
                    object objValue = propInfo.GetValue(objModule, null);
                    if (objValue != null)
                    {
                        if (!dtInput.Columns.Contains(propInfo.Name))
                        {
                            try
                            {
                                // Order matters: known date names become DateTime, names ending in
                                // _number stay strings even if the value reads as a date, and only
                                // then is a date-like value typed DateTime.
                                if (IsDateColumn(propInfo.Name)) dtInput.Columns.Add(propInfo.Name, typeof(DateTime));
                                else if (IsStringColumn(propInfo.Name)) dtInput.Columns.Add(propInfo.Name, typeof(string));
                                else if (Validation.zIsDate(objValue, false)) dtInput.Columns.Add(propInfo.Name, typeof(DateTime));
                                else dtInput.Columns.Add(propInfo.Name, objValue.GetType());
                            }
                            catch { dtInput.Columns.Add(propInfo.Name, objValue.GetType()); }
                        }
                        // Empty values get a column but leave the cell unset.
                        if (!Validation.zIsNullOrEmpty(objValue))
                        {
                            dtInput.Rows[dtInput.Rows.Count - 1][propInfo.Name] = objValue;
                            // An Invoice whose type property is debit_note is relabelled DebitNote
                            // in VoucherType.
                            if ((RowName == nameof(eVoucherType.Invoice)) && (propInfo.Name == "type") && (objValue.ToString() == "debit_note"))
                            {
                                dtInput.Rows[dtInput.Rows.Count - 1][CS.VoucherType] = eVoucherType.DebitNote;
                            }
                        }
                    }
                }
                // Types without a custom_fields property make GetProperty return null and the
                // resulting exception is swallowed, so such objects simply get no custom-field
                // columns.
                try
                {
                    List<CustomField> custom_fields = (List<CustomField>)objModule.GetType().GetProperty("custom_fields").GetValue(objModule);
                    AddCustomFieldData(ref dtInput, ref lstColumn, custom_fields);
                }
                catch { }
            }
            foreach (var strColumn in lstColumn)
            {
                if (!dtInput.Columns.Contains(strColumn))
                {
                    DataColumn dclTitle = new DataColumn();
                    dclTitle.ColumnName = strColumn; dclTitle.DefaultValue = ""; dclTitle.DataType = typeof(string);
                    dtInput.Columns.Add(dclTitle);
                }
            }
            return dtInput;
        }
        /// <summary>
        /// Replaces the current thread's culture and UI culture with a copy using a day-month-year
        /// short date and 12-hour time pattern, then parses StrDate under it and formats the result
        /// with CS.ddMMyyyy.
        /// </summary>
        private static string GetDateFormate(object StrDate)
        {
            CultureInfo CI = new CultureInfo(CultureInfo.CurrentCulture.Name);
            CI.DateTimeFormat.ShortDatePattern = "dd'-'MM'-'yyyy";
            CI.DateTimeFormat.LongTimePattern = "hh':'mm tt";
            // The culture change stays on the thread after the method returns, so later parsing
            // and formatting on that thread use these patterns too.
            Thread.CurrentThread.CurrentCulture = CI;
            Thread.CurrentThread.CurrentUICulture = CI;
            return Convert.ToDateTime(StrDate).ToString(CS.ddMMyyyy);
        }
        /// <summary>
        /// Names of the properties always typed DateTime in the generated tables.
        /// </summary>
        private static bool IsDateColumn(string ColumnName)
        {
            return (ColumnName == CS.date ||
                    ColumnName == CS.created_time ||
                    ColumnName == CS.last_modified_time ||
                    ColumnName == CS.due_date ||
                    ColumnName == CS.journal_date);
        }
        /// <summary>
        /// Number fields such as invoice_number are kept as text.
        /// </summary>
        private static bool IsStringColumn(string ColumnName)
        {
            return ColumnName.EndsWith("_number");
        }
        /// <summary>
        /// Writes each custom field into the last row of dtInput, which must exist; a label such as
        /// "Ship Via" becomes column Ship_Via, and empty labels are skipped.
        /// </summary>
        public static void AddCustomFieldData(ref DataTable dtInput, ref List<string> lstColumn, List<CustomField> custom_fields)
        {
            if (custom_fields == null) return;
            foreach (CustomField objCustomField in custom_fields)
            {
                string ColumnName = objCustomField.label.Replace(" ", "_");
                if (ColumnName != "")
                {
                    if (!dtInput.Columns.Contains(ColumnName))
                    {
                        // Recording the name in the shared lstColumn lets later tables add the
                        // same column.
                        if (!lstColumn.Contains(ColumnName)) lstColumn.Add(ColumnName);
                        dtInput.Columns.Add(ColumnName, typeof(string));
                    }
                    dtInput.Rows[dtInput.Rows.Count - 1][ColumnName] = objCustomField.value;
                }
            }
        }
    }
}
