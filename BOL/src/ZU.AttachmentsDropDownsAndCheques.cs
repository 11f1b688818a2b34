/*
 * Wraps remote API calls for tags, item images, file uploads and CRM attachments, fills web-form
 * drop-down lists, maps custom-view enums to fixed view ids, and builds cheque settings, cheque
 * CSS and cheque data from a grid. The API wrappers share one shape: they load a token when none
 * is given and call ZohoAPI. On an exception they find a client id, fetch a refreshed token and
 * call themselves again. Failures go through SetException and come back either as the exception
 * message or as a new T with its ErrorMessage property set. The drop-down helpers read stored
 * tables or API lists, can put a "0"-valued placeholder row first, and then bind.
 */
using System;
using System.Web;
using System.Data;
using System.Linq;
using System.Net.Http;
using Utility;
using BOL.ZOHO;
using System.Web.UI;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.UI.WebControls;
using NReco.PdfGenerator;
using System.Web.Security;

namespace BOL
{
    public static partial class ZU
    {
        #region Zoho API
        /// <summary>
        /// The retry passes IsRefreshToken as false, so only one token refresh is tried per call; a
        /// second failure is recorded and its message returned.
        /// </summary>
        public static string ManageTag<T>(ZOHO.CRM.CRMTag objCRMTag, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoCRM, bool IsRefreshToken = true, int? ClientId = null)
        {
            if (Validation.zIsNullOrEmpty(AuthToken)) AuthToken = GetAuthToken(ZohoApp, ClientId);
            try
            {
                return ZohoAPI.ManageTag<T>(objCRMTag, AuthToken, OrganizationId, ZohoApp);
            }
            catch (Exception ex)
            {
                // A refresh is tried only when IsZohoRefreshToken accepts this app and this call
                // is not already the retry.
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    // The client id comes from the argument first, then from BU.GetClientId. When
                    // that gives 0, it comes from the stored token record matching AuthToken and
                    // the app. If that lookup throws, the original error is returned without a
                    // retry.
                    if (!ClientId.HasValue)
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
                                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "");
                                return ex.Message;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return ManageTag<T>(objCRMTag, OrganizationId, AuthToken, ZohoApp, false, ClientId);
                }
                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "");
                return ex.Message;
            }
        }
        /// <summary>
        /// Uses the same refresh-once pattern as ManageTag, but the final failure text is prefixed
        /// with the module id. For example, id 42 gives "Id: 42 | " followed by the message.
        /// </summary>
        public static string AttachImageToItem<T>(string ModuleId, string ImagePath, string OrganizationId, string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null)
        {
            if (Validation.zIsNullOrEmpty(AuthToken)) AuthToken = GetAuthToken(ZohoApp, ClientId);
            try
            {
                return ZohoAPI.AttachImageToItem<T>(ModuleId, ImagePath, AuthToken, OrganizationId, ZohoApp);
            }
            catch (Exception ex)
            {
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (!ClientId.HasValue)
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
                                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "");
                                return ex.Message;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return AttachImageToItem<T>(ModuleId, ImagePath, OrganizationId, AuthToken, ZohoApp, false, ClientId);
                }
                SetException<T>(ex, OrganizationId, string.Empty, ZohoApp, "Id: " + ModuleId);
                return "Id: " + ModuleId + " | " + ex.Message;
            }
        }
        /// <summary>
        /// Unlike ManageTag, this wrapper starts a refresh only when the exception message contains
        /// "invalid oauth token" or "authentication failed", in any case. Failures return a new T
        /// whose ErrorMessage property is set by reflection. If T has no such property, the
        /// reflection error is swallowed and an empty T comes back.
        /// </summary>
        public static T UploadFileToWorkDrive<T>(string ParentId, string filename, string FilePath, bool WorkDriveOverrideNameExist, string OrganizationId, string AuthToken = "", int? ClientId = null) where T : new()
        {
            // The file name is URL-encoded before it is placed on ZPara; the path to the content
            // is passed unchanged.
            ZPara objZPara = new ZPara() { parent_id = ParentId, ContentPath = FilePath, filename = HttpUtility.UrlEncode(filename), WorkDriveOverrideNameExist = WorkDriveOverrideNameExist };
            if (Validation.zIsNullOrEmpty(AuthToken)) AuthToken = GetAuthToken(eZohoApp.ZohoWorkDrive, ClientId);
            try
            {
                T objResult = ZohoAPI.UploadFileToWorkDrive<T>(objZPara, AuthToken, OrganizationId);
                objResult = setOrganizationNameId<T>(objResult, OrganizationId, "");
                return objResult;
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("invalid oauth token") || ex.Message.ToLower().Contains("authentication failed"))
                {
                    if (!ClientId.HasValue)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)eZohoApp.ZohoWorkDrive });
                            }
                            catch
                            {
                                SetException<T>(ex, OrganizationId, string.Empty, eZohoApp.ZohoWorkDrive, "");
                                T objError = new T();
                                try { objError.GetType().GetProperty("ErrorMessage").SetValue(objError, ex.Message); } catch { }
                                return objError;
                            }
                        }
                    }
                    // The refreshed token is not kept here. The recursive call passes an empty
                    // AuthToken, so the retry loads a token through GetAuthToken again.
                    GetRefreshToken(eZohoApp.ZohoWorkDrive, ClientId);
                    return UploadFileToWorkDrive<T>(ParentId, filename, FilePath, WorkDriveOverrideNameExist, OrganizationId, "", ClientId);
                }
                SetException<T>(ex, OrganizationId, string.Empty, eZohoApp.ZohoWorkDrive, "");
                T objFailed = new T();
                try { objFailed.GetType().GetProperty("ErrorMessage").SetValue(objFailed, ex.Message); } catch { }
                return objFailed;
            }
        }
        /// <summary>
        /// The token is loaded and refreshed for the CRM app, and authentication failures are
        /// recognized by message text as in UploadFileToWorkDrive. Failures come back as a new T
        /// with ErrorMessage set when T has that property.
        /// </summary>
        public static T AttachDocumentToCRM<T>(string ModuleId, string FilePath, string OrganizationId, string AuthToken = "", int? ClientId = null) where T : new()
        {
            if (Validation.zIsNullOrEmpty(AuthToken)) AuthToken = GetAuthToken(eZohoApp.ZohoCRM, ClientId);
            try
            {
                return ZohoAPI.AttachDocumentToCRM<T>(ModuleId, FilePath, OrganizationId, AuthToken);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("invalid oauth token") || ex.Message.ToLower().Contains("authentication failed"))
                {
                    if (!ClientId.HasValue)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken() { AuthToken = AuthToken, eZohoApp = (int)eZohoApp.ZohoWorkDrive });
                            }
                            catch
                            {
                                SetException<T>(ex, OrganizationId, string.Empty, eZohoApp.ZohoWorkDrive, "");
                                T objError = new T();
                                try { objError.GetType().GetProperty("ErrorMessage").SetValue(objError, ex.Message); } catch { }
                                return objError;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(eZohoApp.ZohoCRM, ClientId);
                    // The retry passes the refreshed token, so GetAuthToken is skipped on that
                    // call.
                    return AttachDocumentToCRM<T>(ModuleId, FilePath, OrganizationId, AuthToken);
                }
                SetException<T>(ex, OrganizationId, string.Empty, eZohoApp.ZohoCRM, "");
                T objFailed = new T();
                try { objFailed.GetType().GetProperty("ErrorMessage").SetValue(objFailed, ex.Message); } catch { }
                return objFailed;
            }
        }
        /// <summary>
        /// Builds one T whose list property ObjectName holds, in order, the items of that property
        /// from every T in lstAllModule. For example, two pages with 3 and 2 items give one T with
        /// 5 items. An empty input list returns a new T with the property left as its constructor
        /// set it. A module whose property is null makes the inner foreach throw.
        /// </summary>
        private static T MergeAllT<T>(List<T> lstAllModule, string ObjectName) where T : new()
        {
            T objMerged = new T();
            if (lstAllModule.Count > 0)
            {
                // The element type is found by creating an empty instance of the property's
                // declared type. That type must therefore be a concrete IList with a parameterless
                // constructor.
                Type listType = objMerged.GetType().GetProperty(ObjectName).PropertyType;
                IList lstSample = (IList)Activator.CreateInstance(listType);
                // A fresh List<X> of the same element type collects the items, so the merged list
                // never aliases any module's own list.
                Type mergedListType = typeof(List<>).MakeGenericType(ListOfWhat(lstSample));
                IList lstMerged = (IList)Activator.CreateInstance(mergedListType);
                foreach (T objModule in lstAllModule)
                {
                    object moduleList = objModule.GetType().GetProperty(ObjectName).GetValue(objModule);
                    foreach (object item in (IList)moduleList) lstMerged.Add(item);
                }
                objMerged.GetType().GetProperty(ObjectName).SetValue(objMerged, lstMerged);
            }
            return objMerged;
        }
        /// <summary>
        /// Casting to dynamic moves overload resolution to run time, which lets ListOfWhat2 infer T
        /// from the object's actual IList&lt;T&gt; type. An object that implements no
        /// IList&lt;T&gt; fails at run-time binding.
        /// </summary>
        public static Type ListOfWhat(object list)
        {
            return ListOfWhat2((dynamic)list);
        }
        private static Type ListOfWhat2<T>(IList<T> list)
        {
            return typeof(T);
        }
        /// <summary>
        /// When no token is given, the first stored ZohoBooks token for the client is used; with
        /// none stored, the empty token is sent. On an exception with IsRefresh set, the Books
        /// token is refreshed and the request is repeated once with IsRefresh false. On the final
        /// failure, the response built above is returned with the exception message under the
        /// CS.ErrorMessageKey header.
        /// </summary>
        public static HttpResponseMessage GetFileResponseData(string URL, string Authtoken, int? ClientId, bool IsRefresh, ref string ErrorMsg, string OrgId = "")
        {
            HttpResponseMessage response = new HttpResponseMessage();
            if (Validation.zIsNullOrEmpty(Authtoken))
            {
                List<ZohoAuthToken> lstZohoAuthToken = DX.SelectList<ZohoAuthToken>(new ZohoAuthToken() { ClientId = Validation.zToInt(ClientId), eZohoApp = (int)eZohoApp.ZohoBooks });
                if (lstZohoAuthToken.Count > 0) Authtoken = lstZohoAuthToken[0].AuthToken;
            }
            try
            {
                response = ZohoHttpClient.get(URL, new ZPara() { authtoken = Authtoken, organization_id = OrgId });
            }
            catch (Exception ex)
            {
                if (IsRefresh)
                {
                    Authtoken = GetRefreshToken(eZohoApp.ZohoBooks, ref ErrorMsg, ClientId);
                    return GetFileResponseData(URL, Authtoken, ClientId, false, ref ErrorMsg, OrgId);
                }
                // Any earlier value under the key is removed first, so the header holds only the
                // latest message.
                if (response.Headers.Contains(CS.ErrorMessageKey)) response.Headers.Remove(CS.ErrorMessageKey);
                response.Headers.Add(CS.ErrorMessageKey, ex.Message);
            }
            return response;
        }
        /// <summary>
        /// For callers that do not need the error text the token refresh writes to ErrorMsg.
        /// </summary>
        public static HttpResponseMessage GetFileResponseData(string URL, string Authtoken, int? ClientId, bool IsRefresh, string OrgId = "")
        {
            string ErrorMsg = string.Empty;
            return GetFileResponseData(URL, Authtoken, ClientId, IsRefresh, ref ErrorMsg, OrgId);
        }
        #endregion

        #region DropDown        
        /// <summary>
        /// Fills the firm list from the client's stored organizations after four fixed ids are
        /// excluded. When none remain and IsRedirectOrgPage is set, the request is redirected to
        /// the organization page and the list is left unbound. The selected value is DefaultOrgId
        /// or, when that is empty, the search cookie stored under the control's id. A value not in
        /// the list is ignored.
        /// </summary>
        public static void SetFirmddl(ref DropDownList ddlFirm, eUsePurpuse UsePurpuse, int? ClientId = 0, string DefaultOrgId = "", bool IsAddNewRow = false, bool IsRedirectOrgPage = true)
        {
            // Only an explicit 0 is replaced; a null ClientId is not equal to 0 and is passed on
            // as null.
            if (ClientId == 0) ClientId = BU.GetClientId();
            DataTable dt = new ZohoOrganization() { ClientId = ClientId }.Select(new ZohoOrganization() { OrganizationId = string.Empty, OrganizationName = string.Empty });
            var row = dt.Select("OrganizationId <> '667849374' AND OrganizationId <> '667321142' AND OrganizationId <> '667460913' AND OrganizationId <> '667460155'");
            // CopyToDataTable throws when there are no rows, so an empty result keeps the table's
            // columns through Clone instead.
            dt = (row.Count() > 0) ? row.CopyToDataTable() : dt.Clone();
            if (dt.Rows.Count == 0 && IsRedirectOrgPage) { HttpContext.Current.Response.Redirect("~/ZBOrganization.aspx"); return; }
            if (dt.Rows.Count > 0)
            {
                List<string> lst = new List<string> { };
                List<string> dpu = new List<string> { };
                // ToTable with distinct set to true keeps only the id and name columns and removes
                // repeated id/name pairs. The same id can still appear twice under different
                // names.
                dt = new DataView(dt).ToTable(true, CS.OrganizationId, CS.OrganizationName);
                foreach (DataRow dr in dt.Rows)
                {
                    string OrganizationId = dr[CS.OrganizationId].ToString();
                    if (!Validation.zIsNullOrEmpty(OrganizationId))
                    {
                        // Only the first row for an id gets the id appended. For example, "Main"
                        // with id 123 shows as "Main - 123", and a later row with id 123 keeps its
                        // plain name.
                        if (!lst.Contains(OrganizationId)) { dr[CS.OrganizationName] = dr[CS.OrganizationName]?.ToString() + " - " + OrganizationId; lst.Add(OrganizationId); }
                        else { if (!dpu.Contains(OrganizationId)) dpu.Add(OrganizationId); }
                    }
                }
            }
            // The placeholder is skipped only when exactly one firm remains and IsAddNewRow is
            // false, so that firm is shown selected. Search and Select add "-- All Firm --" or "--
            // Select Firm --" with value "0". OnlyEnum adds "-- Select Firm --" only when the
            // table is empty.
            if (!(dt.Rows.Count == 1 && !IsAddNewRow))
            {
                switch (UsePurpuse)
                {
                    case eUsePurpuse.Search:
                    case eUsePurpuse.Select:
                    case eUsePurpuse.OnlyEnum when dt.Rows.Count == 0:
                        DataRow drMiddle = dt.NewRow();
                        drMiddle[CS.OrganizationId] = "0";
                        drMiddle[CS.OrganizationName] = UsePurpuse == eUsePurpuse.Search ? "-- All Firm --" : "-- Select Firm --";
                        dt.Rows.InsertAt(drMiddle, 0);
                        break;
                }
            }
            ddlFirm.DataSource = dt;
            ddlFirm.DataTextField = CS.OrganizationName;
            ddlFirm.DataValueField = CS.OrganizationId;
            ddlFirm.DataBind();

            try
            {
                ddlFirm.SelectedValue = Validation.zIsNullOrEmpty(DefaultOrgId) ? BU.GetSearchCookie(ddlFirm.ID) : DefaultOrgId;
            }
            catch { }
        }
        public static void SetSalesPersonddl(ref DropDownList ddlSalesPerson, string OrganizationId, eUsePurpuse UsePurpuse, string Source = "")
        {
            // The placeholder, when added, comes first, followed by the sales persons in the order
            // GetList returns them. No selected value is restored.
            SalesPersonList objSalesPersonList = GetList<SalesPersonList>(new ZPara(), OrganizationId, false, Source);
            #region 2.Testing 30/09/2020
            List<SalesPerson> lst = new List<SalesPerson>();
            if (UsePurpuse == eUsePurpuse.Search || UsePurpuse == eUsePurpuse.Select) { lst.Add(new SalesPerson { salesperson_id = "0", salesperson_name = (UsePurpuse == eUsePurpuse.Search ? "-- All SalesPerson --" : "-- Select SalesPerson --") }); }
            lst.AddRange(objSalesPersonList.lstSalesPerson);
            ddlSalesPerson.DataSource = lst;
            ddlSalesPerson.DataTextField = "salesperson_name";
            ddlSalesPerson.DataValueField = "salesperson_id";
            ddlSalesPerson.DataBind();
            #endregion
        }
        public static void SetContactddl(ref DropDownList ddlContact, string OrganizationId, eUsePurpuse UsePurpuse, eContactType ContactType, int? ClientId = null)
        {
            ZohoContact objZohoContact = new ZohoContact() { eContactType = (int)ContactType };
            // The organization filter is set only for a non-empty OrganizationId; otherwise every
            // stored contact of the given type is listed.
            if (!Validation.zIsNullOrEmpty(OrganizationId)) objZohoContact.OrganizationId = OrganizationId;
            DataTable dt = objZohoContact.Select(new ZohoContact() { ZohoContactId = string.Empty, ContactName = string.Empty });
            if (UsePurpuse == eUsePurpuse.Search || UsePurpuse == eUsePurpuse.Select)
            {
                DataRow drMiddle = dt.NewRow();
                drMiddle[CS.ZohoContactId] = "0";
                drMiddle[CS.ContactName] = UsePurpuse == eUsePurpuse.Search ? "-- All Contact --" : "-- Select Contact --";
                dt.Rows.InsertAt(drMiddle, 0);
            }
            ddlContact.DataSource = dt;
            ddlContact.DataTextField = CS.ContactName;
            ddlContact.DataValueField = CS.ZohoContactId;
            ddlContact.DataBind();

            // A cookie value that is not in the list makes SelectedValue throw, and that is
            // ignored.
            try { ddlContact.SelectedValue = BU.GetSearchCookie(ddlContact.ID); } catch { }
        }
        public static void SetItemddl(ref DropDownList ddlItem, string OrganizationId, eUsePurpuse UsePurpuse, bool IsAddSKU = false)
        {
            DataTable dt = new ZohoItem { OrganizationId = OrganizationId }.Select(new ZohoItem() { ZohoItemId = string.Empty, ItemName = string.Empty, SKU = string.Empty });
            if (UsePurpuse == eUsePurpuse.Search || UsePurpuse == eUsePurpuse.Select)
            {
                DataRow drMiddle = dt.NewRow();
                drMiddle[CS.ZohoItemId] = "0";
                drMiddle[CS.ItemName] = UsePurpuse == eUsePurpuse.Search ? "-- All Item --" : "-- Select Item --";
                dt.Rows.InsertAt(drMiddle, 0);
            }
            // The expression column is evaluated per row. With IsAddSKU set, items show as
            // "ItemName | SKU", for example "Pen | P-01". The placeholder row, with id "0", shows
            // only its label.
            DataColumn dc = new DataColumn("TextField", typeof(string), IsAddSKU ? "IIF(ZohoItemId = '0', ItemName, ItemName+' | '+SKU)" : "ItemName");
            dt.Columns.Add(dc);

            ddlItem.DataSource = dt;
            ddlItem.DataTextField = CS.TextField;
            ddlItem.DataValueField = CS.ZohoItemId;
            ddlItem.DataBind();

            try { ddlItem.SelectedValue = BU.GetSearchCookie(ddlItem.ID); } catch { }
        }
        public static void SetWarehouseddl(ref DropDownList ddlWarehouse, string OrganizationId, eUsePurpuse UsePurpuse, int? ClientId = null)
        {
            // Same pattern as the sales-person list: an optional "0" placeholder first, then the
            // warehouses from GetList, with no selection restored.
            WarehouseList objWarehouseList = GetList<WarehouseList>(new ZPara(), OrganizationId, false, ClientId: ClientId);
            List<Warehouse> lst = new List<Warehouse>();
            if (UsePurpuse == eUsePurpuse.Search || UsePurpuse == eUsePurpuse.Select) { lst.Add(new Warehouse { warehouse_id = "0", warehouse_name = (UsePurpuse == eUsePurpuse.Search ? "-- All Warehouse --" : "-- Select Warehouse --") }); }
            lst.AddRange(objWarehouseList.warehouses);
            ddlWarehouse.DataSource = lst;
            ddlWarehouse.DataTextField = "warehouse_name";
            ddlWarehouse.DataValueField = "warehouse_id";
            ddlWarehouse.DataBind();
        }
        #endregion

        #region GetCustomView
        /// <summary>
        /// Only ReceivableCustomer has per-client ids. Any other view or client gets the shared
        /// default id returned at the end.
        /// </summary>
        public static string GetCustomerCustomView(int? ClientId, eCustomerCustomView ItemCustomView)
        {
            switch (ItemCustomView)
            {
                case eCustomerCustomView.ReceivableCustomer:
                    if (ClientId == 206) return "1598569000003363059"; if (ClientId == 92) return "1236535000002859003";
                    break;
            }
            return "1236535000002859003";
        }
        /// <summary>
        /// OrgId is compared as text against numeric literals turned to strings. Unmatched orgs and
        /// views get the fallback id at the end.
        /// </summary>
        public static string GetItemCustomView(string OrgId, eItemCustomView ItemCustomView)
        {
            switch (ItemCustomView)
            {
                case eItemCustomView.GroupNumberAssigned:
                    if (OrgId == 665961181.ToString()) return "1307012000001669031"; if (OrgId == 92.ToString()) return "1236535000002832115";
                    break;
                case eItemCustomView.NoSKUGenerated:
                    if (OrgId == 60034149450.ToString()) return "1392306000002621058"; if (OrgId == 92.ToString()) return "1392306000002621058";
                    break;
            }
            return "123456789132456";
        }
        /// <summary>
        /// Every client and view gets the same id, whether or not the ClientId 206 case matches.
        /// </summary>
        public static string GetSalesOrderCustomView(int? ClientId, eSalesOrderCustomView SalesOrderCustomView)
        {
            switch (SalesOrderCustomView)
            {
                case eSalesOrderCustomView.OpenOrPartiallyInvoiced:
                    if (ClientId == 206) return "1598569000003936204";
                    break;
            }
            return "1598569000003936204";
        }
        #endregion

        #region Cheque

        public static int InsertDefaultChequeSetting()
        {
            // Stores the default setting for the current client and returns DX.Insert's result
            // unchanged.
            int i = DX.Insert(GetDefaultChequeSetting());
            return i;
        }
        public static ChequeSetting GetDefaultChequeSetting()
        {
            // These positions are pixel offsets: GetChequeCSS writes each one as a "px" value in
            // the cheque styles.
            int TypeTop = 20;
            int TypeLeft = 290;
            int DateTop = 25;
            int DateLeft = 625;
            int DateSpacing = 5;
            int PayeeTop = 60;
            int PayeeLeft = 120;
            int AmountWordTop = 127;
            int AmountWordLeft = 26;
            int AmountTop = 126;
            int AmountLeft = 600;
            int OtherTop = 180;
            int OtherLeft = 315;
            int BearerLeft = 661;
            int BearerTop = 92;
            int BoxHeight = 92;
            int BoxWidth = 202;

            return new ChequeSetting
            {
                ClientId = BU.GetClientId(),
                SettingName = "Default",
                TypeTop = TypeTop,
                TypeLeft = TypeLeft,
                DateTop = DateTop,
                DateLeft = DateLeft,
                DateSpacing = DateSpacing,
                DateFormat = "DDMMYYYY",
                PayeeTop = PayeeTop,
                PayeeLeft = PayeeLeft,
                AmountWordTop = AmountWordTop,
                AmountWordLeft = AmountWordLeft,
                AmountTop = AmountTop,
                AmountLeft = AmountLeft,
                AmountPostFixValue = "/-",
                OtherTop = OtherTop,
                OtherLeft = OtherLeft,
                OtherPrint = (int)eChequeDetailPrint.InNotes,
                BearerLeft = BearerLeft,
                BearerTop = BearerTop,
                BearerPrint = (int)eBearer.EqualToPayee,
                BoxHeight = BoxHeight,
                BoxWidth = BoxWidth,
                IsDefault = 1,
                IsHorizontal = (int)eChequeFormat.Vertical,
                eStatus = (int)eStatus.Active
            };
        }
        /// <summary>
        /// Appends rules to CSS rather than replacing it. For example, TypeTop 20 and TypeLeft 290
        /// add ".lblaccpay {top: 20px;left: 290px;}".
        /// </summary>
        public static void GetChequeCSS(ChequeSetting objChequeSetting, ref string CSS)
        {
            CSS += ".lblaccpay {top: " + objChequeSetting.TypeTop + "px;left: " + objChequeSetting.TypeLeft + "px;}";
            CSS += ".lbldate {top: " + objChequeSetting.DateTop + "px;left: " + objChequeSetting.DateLeft + "px;}";
            // This second .lbldate rule repeats the position and adds letter-spacing. It comes
            // later in the sheet, so it wins where the two rules overlap.
            CSS += ".lbldate {top: " + objChequeSetting.DateTop + "px;left: " + objChequeSetting.DateLeft + "px;letter-spacing:" + objChequeSetting.DateSpacing + "px}";
            // For the one organization id matched here, an extra font-size declaration from CS is
            // added inside the payee rule; other organizations get none.
            string KTPLlblnamefontsize = (objChequeSetting.OrganizationId == 60055842627.ToString()) ? " " + CS.CYVIBEXChequePrintinlblnamefontsize : "";
            CSS += ".lblname {top: " + objChequeSetting.PayeeTop + "px;left: " + objChequeSetting.PayeeLeft + "px;" + KTPLlblnamefontsize + "}";
            CSS += ".lblamountword {top: " + objChequeSetting.AmountWordTop + "px;left: " + objChequeSetting.AmountWordLeft + "px;}";
            CSS += ".lblamount {top: " + objChequeSetting.AmountTop + "px;left: " + objChequeSetting.AmountLeft + "px;}";
            CSS += ".lblotherdetail {top: " + objChequeSetting.OtherTop + "px;left: " + objChequeSetting.OtherLeft + "px;}";
            // A horizontal layout rotates the wrapper by -90 degrees and pushes it down 226px.
            if (objChequeSetting.IsHorizontal == (int)eChequeFormat.Horizontal) CSS += ".divhorizontal { transform: rotate(-90deg); margin-top: 226px; }";
        }

        /// <summary>
        /// Combines the checked grid rows into one cheque. Amounts are summed, and other details
        /// are joined with ", ". Date, organization, contact, bank, payment id, status, payment
        /// mode and Ref come from the last checked row. An empty column-name argument skips that
        /// field. The object is returned even when validation fails.
        /// </summary>
        public static ChequeDetail GetChequeDetail(GridView grd, string ChackboxName, string DateColumnName, string AmountColumnName, string PayeeColumnName, string OtherColumnName, string OrganizationIdColumnName, string ContactIdColumnName, string StatusColumnName, string ZohoBankAccountIdName, string ZohoBankAccountNameName, string ZohoPaymentIdName, ref bool IsValidate, string PaymentModeColumnName = "")
        {
            bool IsChecked = false;
            IsValidate = true;
            DateTime? Date = default(DateTime?);
            decimal Amount = default(decimal);
            string AccountName = string.Empty;
            string OtherDetail = string.Empty;
            string OrganizationId = string.Empty;
            string ContactId = string.Empty;
            string PaymentMode = string.Empty;
            string ZohoBankAccountId = string.Empty;
            string ZohoBankAccountName = string.Empty;
            string ZohoPaymentId = string.Empty;
            string Status = string.Empty;
            string ReferanceNo = string.Empty;
            foreach (GridViewRow grdr in grd.Rows)
            {
                CheckBox chk = grdr.FindControl(ChackboxName) as CheckBox;
                // Every row must hold a CheckBox with this id; otherwise chk is null and reading
                // Checked throws.
                if (chk.Checked)
                {
                    IsChecked = true;
                    if (!Validation.zIsNullOrEmpty(DateColumnName)) Date = Validation.zToDate(grdr.Cells[BU.GetColumnIndexByName(grd, DateColumnName)].Text);
                    if (!Validation.zIsNullOrEmpty(PayeeColumnName))
                    {
                        // All checked rows must share one payee. The first mismatch shows an
                        // error, sets IsValidate to false and stops the loop, leaving the totals
                        // partly summed.
                        if (Validation.zIsNullOrEmpty(AccountName)) AccountName = grdr.Cells[BU.GetColumnIndexByName(grd, PayeeColumnName)].Text;
                        else if (AccountName != grdr.Cells[BU.GetColumnIndexByName(grd, PayeeColumnName)].Text)
                        {
                            BU.ZMessage(eMsgType.Error, "Oops...", "Please Select Data Of Any Single Payeer.");
                            IsValidate = false;
                            break;
                        }
                    }
                    if (!Validation.zIsNullOrEmpty(AmountColumnName))
                    {
                        decimal decAmount = default(decimal);
                        // A cell that does not parse as a number adds 0. For example, cells
                        // "100.50", "abc" and "20" sum to 120.50.
                        try { decAmount = Utility.Validation.zToDecimal(grdr.Cells[BU.GetColumnIndexByName(grd, AmountColumnName)].Text).Value; } catch { }
                        Amount = (Amount + decAmount);
                    }
                    if (!Validation.zIsNullOrEmpty(OtherColumnName))
                    {
                        string OtherDetailTemp = grdr.Cells[BU.GetColumnIndexByName(grd, OtherColumnName)].Text;
                        // An empty GridView cell renders as "&nbsp;", so such cells are skipped
                        // rather than joined.
                        if (OtherDetailTemp != "&nbsp;") OtherDetail += ((Validation.zIsNullOrEmpty(OtherDetail) ? "" : ", ") + OtherDetailTemp);
                    }
                    if (!Validation.zIsNullOrEmpty(OrganizationIdColumnName)) OrganizationId = grdr.Cells[BU.GetColumnIndexByName(grd, OrganizationIdColumnName)].Text;
                    if (!Validation.zIsNullOrEmpty(ZohoBankAccountIdName)) ZohoBankAccountId = grdr.Cells[BU.GetColumnIndexByName(grd, ZohoBankAccountIdName)].Text;
                    if (!Validation.zIsNullOrEmpty(ZohoBankAccountNameName)) ZohoBankAccountName = grdr.Cells[BU.GetColumnIndexByName(grd, ZohoBankAccountNameName)].Text;
                    if (!Validation.zIsNullOrEmpty(ZohoPaymentIdName)) ZohoPaymentId = grdr.Cells[BU.GetColumnIndexByName(grd, ZohoPaymentIdName)].Text;
                    if (!Validation.zIsNullOrEmpty(ContactIdColumnName)) ContactId = grdr.Cells[BU.GetColumnIndexByName(grd, ContactIdColumnName)].Text;
                    if (!Validation.zIsNullOrEmpty(StatusColumnName))
                    {
                        Status = grdr.Cells[BU.GetColumnIndexByName(grd, StatusColumnName)].Text;
                    }
                    if (!Validation.zIsNullOrEmpty(PaymentModeColumnName)) PaymentMode = grdr.Cells[BU.GetColumnIndexByName(grd, PaymentModeColumnName)].Text;
                    // A failed read of the "Ref" cell is ignored, so the value from an earlier
                    // checked row, if any, is kept.
                    try { ReferanceNo = grdr.Cells[BU.GetColumnIndexByName(grd, "Ref")].Text; } catch { }
                }
            }
            // The "no record selected" notice appears only when the payee check passed and no row
            // was checked.
            if (IsValidate) { if (!IsChecked) { BU.ZMessage(eMsgType.Info, "Enter Details", "You Have Not Selected Any Record."); } }
            // Payee and bank account names are HTML-decoded because cell Text holds the encoded
            // form the grid renders.
            ChequeDetail objChequeDetail = new ChequeDetail { Date = Date, Amount = Validation.zToFixed(Amount), AccountName = HttpUtility.HtmlDecode(AccountName), PaymentMode = PaymentMode, OtherDetail = OtherDetail, OrganizationId = OrganizationId, ZohoContactId = ContactId, ZohoBankAccountId = ZohoBankAccountId, ZohoPaymentId = ZohoPaymentId, ZohoBankAccountName = HttpUtility.HtmlDecode(ZohoBankAccountName), Status = Validation.zToInt(Status), ReferenceNumber = ReferanceNo };
            return objChequeDetail;
        }
        #endregion
    }
}
