/*
 * Wraps the Zoho API calls that read, create, update, delete, change status, apply credits or
 * costs and send statements, adding token lookup, a single token-refresh retry and error logging
 * around each. GetList walks pages of a typed result, stamps each record with organization id and
 * name, trims records outside any date bounds and merges the pages into one T. GetDataTable walks
 * pages as DataTables, merges them and appends organization columns. Wrappers taking
 * IsRefreshToken resolve a client id on failure for refresh-capable apps, call GetRefreshToken and
 * call themselves once more with IsRefreshToken false, so a second failure is logged instead of
 * retried. Caught API failures are logged through SetException and come back as a T with
 * ErrorMessage, an "Id: ... | message" string, or an empty page rather than an exception.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.IO;
using System.Linq;
using BOL.ZOHO;
using Utility;
namespace BOL
{
    public static partial class ZU
    {
        #region ZohoGetAPI

        #region GetList
        /// <summary>
        ///  Get T Object {From Zoho APi}
        /// </summary>
        public static T GetList<T>(ZPara objZPera, string OrganizationId, bool IsTrackLog = false, string Source = "", string AuthToken = "", int PageNo = 1, int PerPage = 5000, eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null) where T : new()
        {
            // Fetches one or all pages of T for an organization and returns a single T. PageNo 0
            // walks pages 1, 2, 3 until the response reports no more; any other PageNo fetches
            // only that page, because has_more_page is ANDed with PageNo == 0 below.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);

            T t = new T();
            string objectName = "";
            // objectName is read from a field named by CS.ObjectName on a fresh T and names the
            // list property holding the records, used for stamping and for MergeAllT. If T lacks
            // that field the name stays empty, the list lookup later throws into its catch and
            // paging ends after the first page.
            try { objectName = t.GetType().GetField(CS.ObjectName).GetValue(t).ToString(); } catch { }
            // Page is the page actually requested and lstT collects each page's T. has_more_page
            // drives the loop and is cleared by the page metadata, by date trimming or by any
            // error while reading a page.
            int Page = 0;
            List<T> lstT = new List<T>();
            bool has_more_page = true;
            string OrganizationName = string.Empty;
            // The name is looked up only for a real id (not empty, not "0"). A blank result
            // becomes "NOT Organization" and a failed lookup falls back to the id itself, so a
            // real id always yields a non-empty name for stamping.
            if (!Validation.zIsNullOrEmpty(OrganizationId) && OrganizationId != "0")
            {
                try
                {
                    GetOrganizationFromAPI(OrganizationId, ref OrganizationName);
                    if (Validation.zIsNullOrEmpty(OrganizationName))
                        OrganizationName = "NOT Organization";
                }
                catch
                {
                    OrganizationName = OrganizationId;
                }
            }


            // Date filters switch the request to descending order on the filtered field, which the
            // trimming below relies on: once a record older than the From bound appears, later
            // pages are treated as older too. Created-time and Start_DateTime filters also force
            // PageNo to 0 so every page is walked; a last-modified filter keeps the caller's
            // PageNo.
            if (objZPera.LastModifiedTimeFrom != null || objZPera.LastModifiedTimeTo != null)
            {
                objZPera.sort_column = CS.last_modified_time;
                objZPera.sort_order = "D";
            }
            if (objZPera.CreatedTimeFrom != null || objZPera.CreatedTimeTo != null)
            {
                objZPera.sort_column = CS.created_time;
                objZPera.sort_order = "D";
                PageNo = 0;
            }
            if (objZPera.Start_DateTime != null || objZPera.End_DateTime != null)
            {
                objZPera.sort_by = CS.Start_DateTime;
                objZPera.sort_order = "desc";
                PageNo = 0;
            }
            // WorkDrive pages by offset with a fixed size of 50. Other apps page by number, with
            // 5000 per page when walking all pages and PerPage otherwise.
            if (ZohoApp == eZohoApp.ZohoWorkDrive)
                objZPera.page_limit_wd = 50;
            else
            {
                if (PageNo == 0)
                    objZPera.per_page = 5000;
                else
                    objZPera.per_page = PerPage;
            }
            while (has_more_page)
            {
                // When walking all pages Page counts up from 1; otherwise it stays pinned to
                // PageNo.
                if (PageNo == 0)
                    Page++;
                else
                    Page = PageNo;

                // Example: WorkDrive page 3 gives offset (3 - 1) * 50 = 100.
                if (ZohoApp == eZohoApp.ZohoWorkDrive)
                    objZPera.page_offset_wd = (Page - 1) * 50;
                else
                    objZPera.page = Page;
                // objT starts as an empty T so it still holds a value if the failure handling
                // below falls through without returning.
                T objT = new T();
                try
                {
                    objT = ZohoAPI.GetList<T>(objZPera, AuthToken, OrganizationId, IsTrackLog, Source, ZohoApp);
                }
                catch (Exception ex)
                {
                    // On a failure for a refresh-token app, and only while IsRefreshToken is still
                    // true, a client id is resolved, a new token is fetched and the whole call
                    // restarts from PageNo. Pages already gathered in lstT are not carried into
                    // the restart.
                    if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                    {
                        if (ClientId == null)
                        {
                            // A null ClientId is first taken from BU.GetClientId. If that gives 0,
                            // the id is looked up from the token that just failed.
                            ClientId = BU.GetClientId();
                            if (ClientId == 0)
                            {
                                try
                                {
                                    ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                                }
                                catch
                                {
                                    // With no client id available, the original error is logged
                                    // and returned in ErrorMessage of a new T. If T has no
                                    // settable ErrorMessage, the new T comes back empty.
                                    SetException<T>(ex, OrganizationId, OrganizationName, ZohoApp);
                                    T m = new T();
                                    try
                                    {
                                        m.GetType().GetProperty("ErrorMessage").SetValue(m, ex.Message);
                                    }
                                    catch (Exception x1) { var s = x1.Message; }
                                    return m;
                                }
                            }
                        }
                        var RefreshToken = GetRefreshToken(ZohoApp, ClientId);
                        // The resolved ClientId is passed on so the retry does not look it up
                        // again. PageNo carries any 0 forced by the filters, and IsRefreshToken
                        // false stops a further refresh.
                        return GetList<T>(objZPera, OrganizationId, IsTrackLog, Source, RefreshToken, PageNo, PerPage, ZohoApp, false, ClientId);
                    }
                    else
                    {
                        // Without a refresh retry, the failure is logged with the organization
                        // name.
                        SetException<T>(ex, OrganizationId, OrganizationName, ZohoApp);
                        try
                        {

                            // For ZohoAnalyticsV2 the failure is returned as an ExpandoObject with
                            // status "failure" and the message in summary, converted to T at run
                            // time through dynamic.
                            if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
                            {
                                dynamic dynT = new ExpandoObject();
                                dynT.status = "failure";
                                dynT.summary = ex.Message;
                                return dynT;
                            }

                            // If setting ErrorMessage throws, the catch below swallows it and
                            // execution falls through with objT still an empty T, which is then
                            // added to lstT.
                            T oT = new T();
                            oT.GetType().GetProperty("ErrorMessage").SetValue(oT, ex.Message);
                            return oT;
                        }
                        catch (Exception x1) { var s = x1.Message; }
                    }
                }
                // Every fetched page object is kept. After the loop a single page is returned as
                // is and several are merged.
                lstT.Add(objT);
                try
                {
                    // Records are read through the property named objectName as a non-generic
                    // IList and each one is stamped with organization id and name. The date
                    // trimming below removes items from this same list.
                    var lst = (System.Collections.IList)objT.GetType().GetProperty(objectName).GetValue(objT);

                    for (int iListIndex = 0; iListIndex < lst.Count; iListIndex++)
                        lst[iListIndex] = setOrganizationNameId<dynamic>(lst[iListIndex], OrganizationId, OrganizationName);

                    // An empty page ends the loop at once. Any exception in this block, such as a
                    // missing property, a failed cast or an unparsable date, also ends paging
                    // through the catch at the bottom.
                    if (lst.Count > 0)
                    {
                        if (ZohoApp == eZohoApp.ZohoWorkDrive)
                        {
                            // A full WorkDrive page of 50 items is taken as a sign that more may
                            // follow; fewer ends paging.
                            has_more_page = lst.Count >= 50;
                        }
                        else
                        {
                            // CRM responses report paging in an info property and other apps in
                            // page_context. If that property is missing, the fetch is treated as a
                            // single page.
                            var prop = objT.GetType().GetProperty(ZohoApp == eZohoApp.ZohoCRM ? "info" : "page_context");
                            if (prop == null)
                                has_more_page = false;
                            else
                            {
                                if (ZohoApp == eZohoApp.ZohoCRM)
                                {
                                    try
                                    {
                                        BOL.ZOHO.CRM.Info info = (BOL.ZOHO.CRM.Info)prop.GetValue(objT);
                                        // more_records only continues the loop when walking all
                                        // pages; a failed cast or null info stops paging.
                                        has_more_page = (info.more_records && PageNo == 0);
                                    }
                                    catch { has_more_page = false; }

                                    // CRM records are bounded by Start_DateTime on the client.
                                    // With newest first, a record before Start_DateTime is removed
                                    // and stops further paging. One after End_DateTime is removed
                                    // but paging continues, since older pages may still hold
                                    // in-range records. The index steps back after each RemoveAt
                                    // so the item shifted into slot i is not skipped.
                                    if (objZPera.Start_DateTime != null || objZPera.End_DateTime != null)
                                    {
                                        for (int i = 0; i < lst.Count; i++)
                                        {
                                            DateTime StartDate = Convert.ToDateTime(lst[i].GetType().GetProperty(CS.Start_DateTime).GetValue(lst[i]));

                                            if (objZPera.Start_DateTime != null && StartDate < objZPera.Start_DateTime)
                                            {
                                                has_more_page = false;
                                                lst.RemoveAt(i);
                                                i--;
                                            }
                                            if (objZPera.End_DateTime != null && StartDate > objZPera.End_DateTime)
                                            {
                                                lst.RemoveAt(i);
                                                i--;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The cast expects page_context to be a PageContext. Any other
                                    // type throws and ends paging through the outer catch.
                                    PageContext pageContext = (PageContext)prop.GetValue(objT);
                                    has_more_page = (pageContext.has_more_page && PageNo == 0);

                                    // Last-modified bounds take precedence, and created-time
                                    // bounds apply only when no last-modified bound is set.
                                    // Example: From = 10:00 with records at 12:00, 11:00 and
                                    // 09:00; the 09:00 record is removed and this becomes the last
                                    // page.
                                    if (objZPera.LastModifiedTimeFrom != null || objZPera.LastModifiedTimeTo != null)
                                    {
                                        for (int i = 0; i < lst.Count; i++)
                                        {
                                            DateTime LastModified = Convert.ToDateTime(lst[i].GetType().GetProperty(CS.last_modified_time).GetValue(lst[i]));

                                            if (objZPera.LastModifiedTimeFrom != null && LastModified < objZPera.LastModifiedTimeFrom)
                                            {
                                                has_more_page = false;
                                                lst.RemoveAt(i);
                                                i--;
                                            }
                                            if (objZPera.LastModifiedTimeTo != null && LastModified > objZPera.LastModifiedTimeTo)
                                            {
                                                lst.RemoveAt(i);
                                                i--;
                                            }
                                        }
                                    }
                                    else if (objZPera.CreatedTimeFrom != null || objZPera.CreatedTimeTo != null)
                                    {
                                        // Created-time bounds follow the same rules: older than
                                        // From removes the record and stops paging, newer than To
                                        // only removes it.
                                        for (int i = 0; i < lst.Count; i++)
                                        {
                                            DateTime Created = Convert.ToDateTime(lst[i].GetType().GetProperty(CS.created_time).GetValue(lst[i]));

                                            if (objZPera.CreatedTimeFrom != null && Created < objZPera.CreatedTimeFrom)
                                            {
                                                has_more_page = false;
                                                lst.RemoveAt(i);
                                                i--;
                                            }
                                            if (objZPera.CreatedTimeTo != null && Created > objZPera.CreatedTimeTo)
                                            {
                                                lst.RemoveAt(i);
                                                i--;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else break;
                }
                catch { has_more_page = false; }
            }

            // One page is returned unchanged and several are combined by MergeAllT using
            // objectName. A null result becomes a fresh T, so this path never returns null.
            T objFinalT = new T();

            if (lstT.Count == 1)
                objFinalT = lstT[0];
            else
                objFinalT = MergeAllT<T>(lstT, objectName);

            if ((object)objFinalT == null)
                return new T();
            return objFinalT;
        }

        /// <summary>
        /// Get Zoho Data - LIST
        /// </summary>
        public static DataTable GetDataTable<T>(ZPara objZPera, List<NameId> lstOrgId, bool IsTrackLog, string Source, string AuthToken = "", int PageNo = 1, int PerPage = 5000, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            // Fetches the token once and reuses it for every organization. Each organization's
            // table is merged into one DataSet and the first table of the set is returned. An
            // empty organization list gives an empty DataTable.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp);

            DataSet objDatasets = new DataSet();
            foreach (var item in lstOrgId)
                objDatasets.Merge(GetDataTable<T>(objZPera, item.Id, IsTrackLog, Source, AuthToken, PageNo, PerPage, ZohoApp));
            if (objDatasets.Tables.Count > 0)
                return objDatasets.Tables[0];
            return new DataTable();
        }

        public static DataTable GetDataTable<T>(ZPara objZPera, string OrganizationId, bool IsTrackLog, string Source, string AuthToken = "", int PageNo = 1, int PerPage = 5000, eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = default)
        {
            // Pages through DataTable results for one organization. PageNo 0 walks pages until one
            // returns fewer than PerPage rows; any other PageNo fetches just that page.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp);

            int Page = 0;
            DataSet objDatasets = new DataSet();
            bool has_more_page = true;
            string OrganizationName = string.Empty;
            // Unlike GetList, a failed name lookup here is not caught and propagates to the
            // caller, and a blank name is kept as is.
            if (!Validation.zIsNullOrEmpty(OrganizationId) && OrganizationId != "0")
            {
                GetOrganizationFromAPI(OrganizationId, ref OrganizationName);
            }

            // per_page is only overwritten for a single-page fetch. With PageNo 0, whatever
            // objZPera already holds is sent.
            if (PageNo != 0)
                objZPera.per_page = PerPage;

            while (has_more_page)
            {
                if (PageNo == 0)
                    Page++;
                else
                    Page = PageNo;

                objZPera.page = Page;
                DataTable dt = new DataTable();

                try
                {
                    dt = ZohoAPI.GetDataTable<T>(objZPera, AuthToken, OrganizationId, IsTrackLog, Source, ZohoApp);
                }
                catch (Exception ex)
                {
                    // Here a failed client-id lookup only logs and still goes on to
                    // GetRefreshToken, whose result is not kept. The retry passes an empty token,
                    // so the recursive call fetches one again through GetAuthToken, with
                    // IsRefreshToken false.
                    if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                    {
                        if (ClientId == null)
                        {
                            ClientId = BU.GetClientId();
                            if (ClientId == 0)
                            {
                                try
                                {
                                    ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                                }
                                catch
                                {
                                    SetException<T>(ex, OrganizationId, "", ZohoApp);
                                }
                            }
                        }
                        GetRefreshToken(ZohoApp, ClientId);
                        return GetDataTable<T>(objZPera, OrganizationId, IsTrackLog, Source, string.Empty, PageNo, PerPage, ZohoApp, false, ClientId);
                    }
                    else
                    {
                        // A non-refresh failure is logged and the empty dt flows on. Its 0 rows
                        // are under PerPage, so the loop ends with whatever pages were already
                        // merged.
                        SetException<T>(ex, OrganizationId, OrganizationName, ZohoApp);
                    }
                }
                // MissingSchemaAction.Add lets later pages bring columns the first page lacked.
                // Example: PageNo 0 and PerPage 5000 with pages of 5000, 5000 and 1200 rows give
                // three requests and 11200 rows. A final page of exactly 5000 costs one more
                // request that returns nothing.
                objDatasets.Merge(dt, false, MissingSchemaAction.Add);
                if (dt.Rows.Count < PerPage || PageNo != 0)
                {
                    break;
                }
            }
            DataTable objDataTable = new DataTable();
            if (objDatasets.Tables.Count > 0)
            {
                foreach (DataTable item in objDatasets.Tables)
                {
                    DataTable new_dt = item;
                    // stock_on_hand is rebuilt as a double column: the original is renamed, a new
                    // double column takes its name, values are copied row by row and the original
                    // is dropped. This is needed because a DataColumn's type cannot be changed
                    // once it holds data.
                    if (new_dt.Columns.Contains("stock_on_hand"))
                    {
                        new_dt.Columns["stock_on_hand"].ColumnName = "stock_on_hand_DefaultDatatype";
                        new_dt.Columns.Add("stock_on_hand", typeof(double));
                        foreach (DataRow dr in new_dt.Rows)
                            dr["stock_on_hand"] = dr["stock_on_hand_DefaultDatatype"];
                        new_dt.Columns.Remove("stock_on_hand_DefaultDatatype");
                    }
                    // Both organization columns are expression columns. The id text is used as the
                    // expression itself, while the name is wrapped as a quoted string literal with
                    // embedded quotes doubled, so A'B becomes 'A''B' and a null name gives ''.
                    new_dt.Columns.Add(CS.OrganizationId, typeof(string), OrganizationId);
                    new_dt.Columns.Add(CS.OrganizationName, typeof(string), "'" + (OrganizationName ?? string.Empty).Replace("'", "''") + "'");
                    // Every table in the set is merged into the single result table.
                    objDataTable.Merge(new_dt);
                }
            }
            return objDataTable;
        }
        #endregion


        #endregion


        #region ZohoSaveAPI
        /// <summary>
        /// Create Zoho Data
        /// </summary>
        public static T Create<T>(object objModule, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null, ZPara objZPara = null, bool IsPatchMethod = false) where T : new()
        {
            // Creates a record and returns the parsed T stamped with the organization id, with the
            // name left empty. A null response becomes a fresh T.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);

            try
            {
                T objT = ZohoAPI.Create<T>(objModule, AuthToken, OrganizationId, ZohoApp, objZPara, IsPatchMethod);
                objT = setOrganizationNameId<T>(objT, OrganizationId, "");
                if ((object)objT == null)
                    return new T();
                return objT;
            }
            catch (Exception ex)
            {
                // The refresh path matches GetList: after GetRefreshToken the call repeats with
                // the new token and IsRefreshToken false, so Create sends the request at most
                // twice.
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (ClientId == null)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                            }
                            catch
                            {
                                // With no client id available, the error is reported in
                                // ErrorMessage of a new T instead of being thrown.
                                SetException<T>(ex, OrganizationId, "", ZohoApp);
                                T m = new T();
                                try
                                {
                                    m.GetType().GetProperty("ErrorMessage").SetValue(m, ex.Message);
                                }
                                catch (Exception x1) { var s = x1.Message; }
                                return m;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return Create<T>(objModule, OrganizationId, AuthToken, ZohoApp, false, ClientId, objZPara, IsPatchMethod);
                }
                else
                {
                    // Other failures are logged and returned the same way. If T has no
                    // ErrorMessage property, the empty T is returned.
                    SetException<T>(ex, OrganizationId, string.Empty, ZohoApp);
                    T m = new T();
                    try
                    {
                        m.GetType().GetProperty("ErrorMessage").SetValue(m, ex.Message);
                    }
                    catch (Exception) { }
                    return m;
                }
            }
        }

        /// <summary>
        /// Update Zoho Data
        /// </summary>
        public static T Update<T>(string ModuleId, object objModule, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null, ZPara objZPara = null) where T : new()
        {
            // Sends changes for ModuleId and returns the stamped T. Unlike Create, there is no
            // null-to-new-T step after stamping.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);

            try
            {
                T objT = ZohoAPI.Update<T>(ModuleId, objModule, AuthToken, OrganizationId, ZohoApp, objZPara);
                objT = setOrganizationNameId<T>(objT, OrganizationId, "");
                return objT;
            }
            catch (Exception ex)
            {
                // One refresh retry with IsRefreshToken false; ClientId and objZPara are carried
                // into it.
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (ClientId == null)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                            }
                            catch
                            {
                                SetException<T>(ex, OrganizationId, "", ZohoApp);
                                T m = new T();
                                try
                                {
                                    m.GetType().GetProperty("ErrorMessage").SetValue(m, ex.Message);
                                }
                                catch (Exception x1) { var s = x1.Message; }
                                return m;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return Update<T>(ModuleId, objModule, OrganizationId, AuthToken, ZohoApp, false, ClientId, objZPara);
                }
                else
                {
                    // Non-refresh failures come back as a T whose ErrorMessage holds the exception
                    // message.
                    SetException<T>(ex, OrganizationId, string.Empty, ZohoApp);
                    T m = new T();
                    try
                    {
                        m.GetType().GetProperty("ErrorMessage").SetValue(m, ex.Message);
                    }
                    catch (Exception x1) { var s = x1.Message; }
                    return m;
                }
            }
        }

        /// <summary>
        /// Delete Zoho Data
        /// </summary>
        public static string Delete<T>(string ModuleId, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null, ZPara objZPara = null)
        {
            // Returns the API's string result on success. Caught failures log the id as context
            // and return "Fail-Id: <id> | <message>".
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);

            try
            {
                return ZohoAPI.Delete<T>(ModuleId, AuthToken, OrganizationId, ZohoApp, objZPara);
            }
            catch (Exception ex)
            {
                // A refresh-capable app gets one retry with a new token; the retry's own failure
                // takes the else branch.
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (ClientId == null)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                            }
                            catch
                            {
                                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                                return "Fail-Id: " + ModuleId + " | " + ex.Message;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return Delete<T>(ModuleId, OrganizationId, AuthToken, ZohoApp, false, ClientId, objZPara);
                }
                else
                {
                    SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                    return "Fail-Id: " + ModuleId + " | " + ex.Message;
                }
            }
        }

        /// <summary>
        /// Change Status of Zoho Data
        /// </summary>
        public static string ChangeStatus<T>(string ModuleId, eZohoStatus ZohoStatus, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null)
        {
            // Maps the status enum to its description text via BU.GetDescription and defers to the
            // string overload, so both overloads share one request path.
            return ChangeStatus<T>(ModuleId, BU.GetDescription(ZohoStatus), OrganizationId, AuthToken, ZohoApp, IsRefreshToken, ClientId);
        }

        public static string ChangeStatus<T>(string ModuleId, string APIStatusName, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null)
        {
            // Sends APIStatusName for ModuleId. Failures return "Id: <id> | <message>", without
            // the Fail- prefix that Delete uses.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);

            try
            {
                return ZohoAPI.ChangeStatus<T>(ModuleId, APIStatusName, AuthToken, OrganizationId, ZohoApp);
            }
            catch (Exception ex)
            {
                // Same single refresh retry as the other wrappers, repeating with the original
                // status text.
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (ClientId == null)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                            }
                            catch
                            {
                                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                                return "Id: " + ModuleId + " | " + ex.Message;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return ChangeStatus<T>(ModuleId, APIStatusName, OrganizationId, AuthToken, ZohoApp, false, ClientId);
                }
                else
                {
                    SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                    return "Id: " + ModuleId + " | " + ex.Message;
                }
            }
        }

        public static string ChangeApprovalStatus<T>(string ModuleId, eZohoApprovalStatus ZohoApprovalStatus, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null)
        {
            // Follows the ChangeStatus token, retry and failure-string pattern, but passes the
            // approval enum straight to ZohoAPI.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);

            try
            {
                return ZohoAPI.ChangeApprovalStatus<T>(ModuleId, ZohoApprovalStatus, AuthToken, OrganizationId, ZohoApp);
            }
            catch (Exception ex)
            {
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (ClientId == null)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                            }
                            catch
                            {
                                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                                return "Id: " + ModuleId + " | " + ex.Message;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return ChangeApprovalStatus<T>(ModuleId, ZohoApprovalStatus, OrganizationId, AuthToken, ZohoApp, false, ClientId);
                }
                else
                {
                    SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                    return "Id: " + ModuleId + " | " + ex.Message;
                }
            }
        }

        /// <summary>
        /// Apply Credit to Vendor Bill
        /// </summary>
        public static string ApplyVendorCredit<T>(string ModuleId, object objModule, string OrganizationId, string AuthToken = "")
        {
            // Token lookup is fixed to ZohoBooks and there is no refresh retry. Any failure is
            // logged and returned as "Id: <id> | <message>".
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(eZohoApp.ZohoBooks);

            try
            {
                return ZohoAPI.ApplyVendorCredit<T>(ModuleId, objModule, AuthToken, OrganizationId);
            }
            catch (Exception ex)
            {
                SetException<T>(ex, OrganizationId, string.Empty, eZohoApp.ZohoBooks, "Id: " + ModuleId);
                return "Id: " + ModuleId + " | " + ex.Message;
            }
        }

        /// <summary>
        /// Apply Landed Cost to Purchase Order
        /// </summary>
        public static string ApplyLandedCost<T>(string ModuleId, object objModule, string OrganizationId, string AuthToken = "")
        {
            // Mirrors ApplyVendorCredit for the landed-cost call: ZohoBooks token, no retry,
            // failure returned as an id-prefixed string.
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(eZohoApp.ZohoBooks);

            try
            {
                return ZohoAPI.ApplyLandedCost<T>(ModuleId, objModule, AuthToken, OrganizationId);
            }
            catch (Exception ex)
            {
                SetException<T>(ex, OrganizationId, string.Empty, eZohoApp.ZohoBooks, "Id: " + ModuleId);
                return "Id: " + ModuleId + " | " + ex.Message;
            }
        }

        /// <summary>
        /// Send Mail Statement
        /// </summary>
        public static string SendMailStatement<T>(ZPara objZPera, string ModuleId, object obj, List<string> to_mail_ids, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null)
        {
            // An empty recipient list returns a skip message, so no token is fetched and no
            // request is sent.
            if (to_mail_ids.Count == 0)
            {
                string failsafeResult = "Id: " + ModuleId + " | Skipped Due to No Email Address Found";
                return failsafeResult;
            }

            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);

            try
            {
                return ZohoAPI.SendMailStatement<T>(objZPera, ModuleId, obj, AuthToken, OrganizationId, ZohoApp);
            }
            catch (Exception ex)
            {
                // One refresh retry, as in the other wrappers; the recipient check runs again on
                // the second pass.
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (ClientId == null)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                            }
                            catch
                            {
                                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                                return "Id: " + ModuleId + " | " + ex.Message;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return SendMailStatement<T>(objZPera, ModuleId, obj, to_mail_ids, OrganizationId, AuthToken, ZohoApp, false, ClientId);
                }
                else
                {
                    SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                    return "Id: " + ModuleId + " | " + ex.Message;
                }
            }
        }
        #endregion
    }
}
