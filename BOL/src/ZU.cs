/*
 * Zoho integration helpers. Tokens and organization data are fetched from the internal
 * API/ZOHO/CFBOL.aspx endpoint; every query key and value there is passed through CC.Encrypt, and
 * the CF value picks the operation: 1 auth token, 2 refresh, 3 organization, 4 app version. The
 * file also exchanges an OAuth grant code for tokens, trying the .com, .in and .eu accounts hosts
 * in turn, and saves tokens through DX. It builds the OAuth consent redirect, whose redirect_uri
 * must match the one used in the exchange. Finally, it wraps ZohoAPI in Get and GetList, which
 * retry once with a refreshed token and report failures through SetException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Data;
using Utility;
using BOL;
using BOL.ZOHO;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// The list is static, so it is shared by every request in the process. The getter hands
        /// out the stored instance itself, not a copy.
        /// </summary>
        public static List<int> GetSetExecutingCF
        {
            get
            {
                return _lstExecutingCF;
            }
            set
            {
                _lstExecutingCF = value;
            }
        }

        /// <summary>
        /// Makes sure custom_fields exists, then appends two fixed label/value pairs for two
        /// specific organization ids. Other organizations only get the empty list. Nothing is
        /// de-duplicated, so calling this twice on the same object adds the pairs twice.
        /// </summary>
        public static void AddStaticCF(ref Organization objOrganization)
        {
            if (objOrganization.custom_fields == null)
                objOrganization.custom_fields = new List<CustomField>();
            if (objOrganization.organization_id == TALDERIOPharmaLimitedOrgId)
            {
                objOrganization.custom_fields.Add(new CustomField { label = "IECode", value = "ABCDE1234F" });
                objOrganization.custom_fields.Add(new CustomField { label = "PAN", value = "ABCDE1234F" });
            }
            else if (objOrganization.organization_id == TALDERIOIndiaOrgId)
            {
                objOrganization.custom_fields.Add(new CustomField { label = "IECode", value = "0000000000" });
                objOrganization.custom_fields.Add(new CustomField { label = "PAN", value = "ABCDE5678G" });
            }
        }

        public static String GetCurrentURL()
        {
            try
            {
                return System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
            }
            catch
            {
                // Service mode 
                return BU.AddOnURL;
            }
        }
        /// <summary>
        /// Only the "zoho.com" replacement can match this URL. Example: OrgId "2012345678" (10
        /// characters, starts with "20") gives zoho.eu; "6012345678" gives zoho.in; a null id or
        /// one of 9 or fewer characters keeps zoho.com.
        /// </summary>
        public static String GetLogoUrl(String OrgId, String LogoId)
        {
            String Url = "https://books.zoho.com/ZFInvoiceLogo.zbfs?logo_id=" + LogoId;
            if (OrgId != null && OrgId.Length > 9)
            {
                if (OrgId.StartsWith("20"))
                {
                    Url = Url.Replace("zoho.com", "zoho.eu").Replace("zohoapis.com", "zohoapis.eu").Replace("zakya.com", "zakya.eu");
                }
                else
                {
                    Url = Url.Replace("zoho.com", "zoho.in").Replace("zohoapis.com", "zohoapis.in").Replace("zakya.com", "zakya.in");
                }
            }
            return Url;
        }
        public static bool IsUpdateZtoTallyApp(string CurrentVersion)
        {
            // CF "4" asks the server whether CurrentVersion needs an update. The server's flag is
            // returned only when it reports success; otherwise the result is false.
            string AppUrl = GetCurrentURL() + "API/ZOHO/CFBOL.aspx?" + CC.Encrypt(CS.CF, false) + "=" + CC.Encrypt("4", false) + "&" + CC.Encrypt(CS.AppVersion, false) + "=" + CC.Encrypt(CurrentVersion, false);
            ZOHOBOLComm objZOHOBOLComm = JU.zDeserializeJSON<ZOHOBOLComm>(BU.APICall(AppUrl, "GET"));
            if (objZOHOBOLComm.Success == CS.success)
                return objZOHOBOLComm.IsUpdateZtoTallyApp;
            return false;
        }
        public static string GetAuthToken(eZohoApp ZohoApp, int? ClientId = null)
        {
            // ZohoAnalyticsV2 is folded into ZohoAnalytics here and in the token methods below, so
            // both share one stored token.
            if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
                ZohoApp = eZohoApp.ZohoAnalytics;

            if (ClientId == null)
                ClientId = BU.GetClientId();
            string AppUrl = GetCurrentURL() + "API/ZOHO/CFBOL.aspx?";
            // CF "1" requests the stored auth token for the client and app. An empty string means
            // the server did not report success.
            AppUrl += CC.Encrypt(CS.CF, false) + "=" + CC.Encrypt("1", false) + "&" + CC.Encrypt(CS.ClientId, false) + "=" + CC.Encrypt(ClientId, false) + "&" + CC.Encrypt(CS.ZohoApp, false) + "=" + CC.Encrypt((int)ZohoApp, false);
            var res = BU.APICall(AppUrl, "GET");
            ZOHOBOLComm objZOHOBOLComm = JU.zDeserializeJSON<ZOHOBOLComm>(res);
            if (objZOHOBOLComm.Success == CS.success)
                return objZOHOBOLComm.AuthToken;
            else
                return string.Empty;
        }
        public static string GetAccessToken(ZohoAuthToken objZohoAuthToken, eZohoApp ZohoApp, int? ClientId = null, string AccountURL = "")
        {
            // GENERATING An AUTH TOKEN FROM A GRANT TOKEN

            if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
                ZohoApp = eZohoApp.ZohoAnalytics;

            // A token object without AuthTokenId is replaced by the first stored token for the
            // client and app. If there is none, the method returns empty without contacting Zoho.
            if (objZohoAuthToken.AuthTokenId == null)
            {
                List<ZohoAuthToken> lstZohoAuthToken = DX.SelectList<ZohoAuthToken>(new ZohoAuthToken { ClientId = ClientId ?? BU.GetClientId(), eZohoApp = (int)ZohoApp });
                if (lstZohoAuthToken.Count == 0)
                    return string.Empty;
                objZohoAuthToken = lstZohoAuthToken[0];
            }

            string access_token = ""; string refresh_token = "";
            // No ClientId is passed, so GetZohoAccessToken does not save anything. The Update
            // below stores the new refresh and access tokens on the existing record instead.
            GetZohoAccessToken(ZohoApp, objZohoAuthToken.ZohoClientId, objZohoAuthToken.ClientSecret, objZohoAuthToken.GrantToken, ref refresh_token, ref access_token, AccountURL);
            if (Validation.zIsNullOrEmpty(access_token))
                return string.Empty;
            DX.Update(new ZohoAuthToken { AuthTokenId = objZohoAuthToken.AuthTokenId, RefreshToken = refresh_token, AuthToken = access_token });
            return access_token;
        }

        public static string GetRefreshToken(eZohoApp ZohoApp, ref string ErrorMsg, int? ClientId = null)
        {
            if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
                ZohoApp = eZohoApp.ZohoAnalytics;

            if (ClientId == null)
                ClientId = BU.GetClientId();
            string AppUrl = GetCurrentURL() + "API/ZOHO/CFBOL.aspx?";
            // CF "2" asks the server to refresh the token. On failure the server's message is
            // copied to ErrorMsg and an empty string is returned.
            AppUrl += CC.Encrypt(CS.CF, false) + "=" + CC.Encrypt("2", false) + "&" + CC.Encrypt(CS.ClientId, false) + "=" + CC.Encrypt(ClientId, false) + "&" + CC.Encrypt(CS.ZohoApp, false) + "=" + CC.Encrypt((int)ZohoApp, false);
            ZOHOBOLComm objZOHOBOLComm = JU.zDeserializeJSON<ZOHOBOLComm>(BU.APICall(AppUrl, "GET"));
            if (objZOHOBOLComm.Success == CS.success)
            {
                return objZOHOBOLComm.AccessToken;
            }
            else
            {
                ErrorMsg = objZOHOBOLComm.Message;
                return string.Empty;
            }
        }
        /// <summary>
        /// Convenience overload for callers that do not need the failure message.
        /// </summary>
        public static string GetRefreshToken(eZohoApp ZohoApp, int? ClientId = null)//Optional to refresh token.
        {
            string ErrorMsg = string.Empty;
            return GetRefreshToken(ZohoApp, ref ErrorMsg, ClientId);
        }

        public static string RegisterAuthToken(eZohoApp ZohoApp, int ClientId)
        {
            // GENERATING An AUTH TOKEN With UserName (ID) And Password

            if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
                ZohoApp = eZohoApp.ZohoAnalytics;

            // The scopes come from the enum's description, not from the scope table used in
            // RedirectURLForAccessCredencial.
            string scopes = BU.GetDescription(ZohoApp);

            // The first login row for the client supplies the user name. Its stored password is
            // decoded with the salt and then passed through ReplaceSpecialChar_Gateway before
            // being put into the query string.
            Logins objLogins = DX.SelectList<Logins>(new Logins { ClientId = ClientId })[0];

            string password = LoginUtilities.GetDBPassword(objLogins.Password, objLogins.PwdSalt);
            SMSUtilities.ReplaceSpecialChar_Gateway(ref password, false);

            string authUrl = @"https://accounts.zoho.com/apiauthtoken/nb/create";

            List<ZohoOrganization> lstZohoOrganization = DX.SelectList<ZohoOrganization>(new ZohoOrganization { ClientId = ClientId });
            if (lstZohoOrganization.Count > 0)
            {
                ZohoOrganization objZohoOrganization = lstZohoOrganization[0];
                if (objZohoOrganization.OrganizationId.StartsWith("20"))
                {
                    authUrl = authUrl.Replace("zoho.com", "zoho.eu").Replace("zohoapis.com", "zohoapis.eu").Replace("zakya.com", "zakya.in");
                }
            }

            string response = BU.APICall(authUrl + "?SCOPE=" + scopes + "&EMAIL_ID=" + objLogins.Username + "&PASSWORD=" + password, "GET");
            // On success only the text "RESULT=TRUE" is logged, so the response body, which
            // contains the token, is logged only on failure.
            FileWriteW.Log("AuthToken", true, true, "T101", "ZohoApp: " + ZohoApp.ToString() + ", code: " + (response.Contains("RESULT=TRUE") ? "RESULT=TRUE" : response) + ", URL: " + authUrl);
            if (!response.Contains("RESULT=TRUE"))
            {
                // The error shown is the text after "CAUSE=" up to the next newline. Example:
                // "…CAUSE=X\nRESULT=FALSE" shows "X".
                response = response.IndexOf("CAUSE=") >= 0 ? response.Substring(response.IndexOf("CAUSE=") + 6) : response;
                response = response.IndexOf("\n") >= 0 ? response.Substring(0, response.IndexOf("\n")) : response;
                BU.ZMessage(eMsgType.Error, "Try again", response);
                return string.Empty;
            }
            else
            {
                // The token is the text after "AUTHTOKEN=" (10 characters) up to the next newline.
                response = response.Substring(response.IndexOf("AUTHTOKEN=") + 10);
                response = response.Substring(0, response.IndexOf("\n"));
                return response;
            }
        }

        /// <summary>
        /// Exchanges an OAuth authorization code for a token pair. It tries the given accounts
        /// host, or .com if none is given, then the .in host, then the .eu host, each time only if
        /// the previous response has no "access_token". The redirect_uri must match the one sent in
        /// RedirectURLForAccessCredencial.
        /// </summary>
        public static void GetZohoAccessToken(eZohoApp ZohoApp, string ZohoClientId, string ClientSecret, string GrantToken, ref string RefreshToken, ref string AccessToken, string AccountURL = "", int? ClientId = null)
        {
            if (Validation.zIsNullOrEmpty(AccountURL))
                AccountURL = "https://accounts.zoho.com";

            System.Net.Http.HttpResponseMessage httpResponseMessage;
            string responseString;

            httpResponseMessage = ZOHO.ZohoHttpClient.post(AccountURL + "/oauth/v2/token", new ZPara { grant_type = "authorization_code", client_id = ZohoClientId, client_secret = ClientSecret, redirect_uri = BU.AddOnURL + "ZohoSignup.aspx", code = GrantToken });
            responseString = httpResponseMessage.Content.ReadAsStringAsync().Result;
            if (!responseString.ToLower().Contains("access_token"))
            {
                AccountURL = AccountURL.Replace("zoho.com", "zoho.in").Replace("zohoapis.com", "zohoapis.in").Replace("zakya.com", "zakya.in");
                httpResponseMessage = ZOHO.ZohoHttpClient.post(AccountURL + "/oauth/v2/token", new ZPara { grant_type = "authorization_code", client_id = ZohoClientId, client_secret = ClientSecret, redirect_uri = BU.AddOnURL + "ZohoSignup.aspx", code = GrantToken });
                responseString = httpResponseMessage.Content.ReadAsStringAsync().Result;
            }
            responseString = httpResponseMessage.Content.ReadAsStringAsync().Result;
            if (!responseString.ToLower().Contains("access_token"))
            {
                AccountURL = AccountURL.Replace("zoho.com", "zoho.eu").Replace("zohoapis.com", "zohoapis.eu").Replace("zakya.com", "zakya.eu");
                // When the previous step already switched to .in, the first line changes nothing,
                // and this line moves the .in host to .eu.
                AccountURL = AccountURL.Replace("zoho.in", "zoho.eu").Replace("zohoapis.in", "zohoapis.eu");
                httpResponseMessage = ZOHO.ZohoHttpClient.post(AccountURL + "/oauth/v2/token", new ZPara { grant_type = "authorization_code", client_id = ZohoClientId, client_secret = ClientSecret, redirect_uri = BU.AddOnURL + "ZohoSignup.aspx", code = GrantToken });
                responseString = httpResponseMessage.Content.ReadAsStringAsync().Result;
            }
            try
            {
                Dictionary<string, object> dict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(responseString);
                // If parsing fails or either key is missing, the catch leaves RefreshToken and
                // AccessToken as the caller passed them. The tokens are saved only when a non-zero
                // ClientId is given.
                FileWriteW.Log("ZohoSignupFile", true, true, "T102", responseString.ToLower().Contains("access_token") ? "access_token received" : responseString);
                RefreshToken = dict["refresh_token"].ToString();
                AccessToken = dict["access_token"].ToString();
                if (ClientId != null && ClientId != 0)
                    SetAuthToken(GrantToken, RefreshToken, AccessToken, ClientId.Value, ZohoApp);
            }
            catch { }
        }
        /// <summary>
        /// Inserts or updates the single token row for a client and app. It always records the
        /// fixed application client id and secret together with the new grant, refresh and auth
        /// tokens.
        /// </summary>
        public static void SetAuthToken(string GrantToken, string RefreshToken, string AuthToken, int ClientId, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            ZohoAuthToken objZohoAuthToken = new ZohoAuthToken
            {
                ClientId = ClientId,
                eZohoApp = (int)ZohoApp,
                ZohoClientId = TalreviaZohoClientIdForCom,
                ClientSecret = TalreviaClientSecretForCom,
                GrantToken = GrantToken,
                RefreshToken = RefreshToken,
                AuthToken = AuthToken
            };
            List<ZohoAuthToken> lstZohoAuthToken = DX.SelectList<ZohoAuthToken>(new ZohoAuthToken { ClientId = ClientId, eZohoApp = (int)ZohoApp });
            if (lstZohoAuthToken.Count > 0)
            {
                objZohoAuthToken.AuthTokenId = lstZohoAuthToken[0].AuthTokenId;
                // An existing AuthToken shorter than 40 characters is kept in BooksAuthToken
                // before the row is overwritten with the new token.
                if (!Validation.zIsNullOrEmpty(lstZohoAuthToken[0].AuthToken) && lstZohoAuthToken[0].AuthToken.Length < 40)
                    objZohoAuthToken.BooksAuthToken = lstZohoAuthToken[0].AuthToken;
                DX.Update(objZohoAuthToken);
            }
            else
            {
                DX.Insert(objZohoAuthToken);
            }
        }
        public static void RedirectURLForAccessCredencial(eZohoApp ZohoApp, bool IsNewTab = false)
        {
            // Books scopes are the default, used for any app not matched below.
            string scopes = "ZohoBooks.fullaccess.all";
            if (ZohoApp == eZohoApp.ZohoInventory)
            {
                scopes = "ZohoInventory.FullAccess.all";
            }
            else if (ZohoApp == eZohoApp.ZohoCRM)
            {
                scopes = "ZohoCRM.users.all,ZohoCRM.org.all,ZohoCRM.settings.all,ZohoCRM.modules.all,ZohoCRM.bulk.all,ZohoCRM.coql.read,ZohoCRM.notifications.all";
            }
            else if (ZohoApp == eZohoApp.ZohoAnalytics)
            {
                scopes = "ZohoAnalytics.fullaccess.all";
            }
            else if (ZohoApp == eZohoApp.ZohoCliq)
            {
                scopes = "ZohoCliq.Channels.CREATE,ZohoCliq.Channels.READ,ZohoCliq.Channels.UPDATE,ZohoCliq.Channels.DELETE,ZohoCliq.Bots.CREATE,ZohoCliq.Bots.READ,ZohoCliq.Bots.UPDATE,ZohoCliq.Bots.DELETE,ZohoCliq.Chats.CREATE,ZohoCliq.Chats.READ,ZohoCliq.Chats.UPDATE,ZohoCliq.Chats.DELETE,ZohoCliq.Buddies.CREATE,ZohoCliq.Buddies.READ,ZohoCliq.Buddies.UPDATE,ZohoCliq.Buddies.DELETE,ZohoCliq.Webhooks.CREATE";
            }
            else if (ZohoApp == eZohoApp.ZohoPeople)
            {
                scopes = "ZOHOPEOPLE.employee.ALL,ZOHOPEOPLE.forms.ALL,ZOHOPEOPLE.dashboard.ALL";
            }
            else if (ZohoApp == eZohoApp.ZohoWorkDrive)
            {
                scopes = "WorkDrive.team.ALL,WorkDrive.workspace.ALL,WorkDrive.files.ALL";
            }
            else if (ZohoApp == eZohoApp.ZohoExpenses)
            {
                scopes = "ZohoExpense.fullaccess.ALL";
            }
            else if (ZohoApp == eZohoApp.ZohoInvoices)
            {
                scopes = "ZohoInvoice.invoices.ALL,ZohoInvoice.contacts.ALL,ZohoInvoice.settings.ALL,ZohoInvoice.projects.ALL,ZohoInvoice.customerpayments.ALL,ZohoInvoice.estimates.Create,ZohoInvoice.estimates.UPDATE,ZohoInvoice.estimates.READ,ZohoInvoice.estimates.DELETE,ZohoInvoice.creditnotes.Create,ZohoInvoice.creditnotes.UPDATE,ZohoInvoice.creditnotes.READ,ZohoInvoice.creditnotes.DELETE,ZohoInvoice.expenses.Create,ZohoInvoice.expenses.UPDATE,ZohoInvoice.expenses.READ,ZohoInvoice.expenses.DELETE";
            }
            else if (ZohoApp == eZohoApp.ZohoBilling)
            {
                scopes = "ZohoSubscriptions.invoices.READ,ZohoSubscriptions.invoices.CREATE,ZohoSubscriptions.invoices.UPDATE,ZohoSubscriptions.quotes.READ,ZohoSubscriptions.quotes.CREATE,ZohoSubscriptions.quotes.UPDATE,ZohoSubscriptions.customerpayments.READ,ZohoSubscriptions.customerpayments.CREATE,ZohoSubscriptions.customerpayments.UPDATE,ZohoSubscriptions.creditnotes.READ,ZohoSubscriptions.creditnotes.CREATE,ZohoSubscriptions.contacts.READ,ZohoSubscriptions.contacts.CREATE,ZohoSubscriptions.contacts.UPDATE,ZohoSubscriptions.items.ALL,ZohoSubscriptions.settings.READ";
            }
            else if (ZohoApp == eZohoApp.ZohoPOS)
            {
                scopes = "ZohoPOSAPI.fullaccess.all";
            }

            // The chosen app is kept in a one-day cookie and also sent as the OAuth state
            // parameter.
            HttpContext.Current.Response.Cookies[CS.ZohoApp].Value = ((int)ZohoApp).ToString();
            HttpContext.Current.Response.Cookies[CS.ZohoApp].Expires = IndianDateTime.Now.AddDays(1);

            string BaseURL = "https://accounts.zoho.com/oauth/v2/auth";
            int? ClientId = BU.GetClientId();
            // For a logged-in client whose first stored organization id starts with "20", consent
            // goes to the .eu accounts host. In every other case the .com host is used.
            if (ClientId != null && ClientId.Value > 0)
            {
                List<ZohoOrganization> lstZohoOrganization = DX.SelectList<ZohoOrganization>(new ZohoOrganization { ClientId = ClientId });
                if (lstZohoOrganization.Count > 0)
                {
                    ZohoOrganization objZohoOrganization = lstZohoOrganization[0];
                    if (objZohoOrganization.OrganizationId.StartsWith("20"))
                    {
                        BaseURL = BaseURL.Replace("zoho.com", "zoho.eu").Replace("zohoapis.com", "zohoapis.eu").Replace("zakya.com", "zakya.eu");
                    }
                }
            }
            string url = BaseURL + "?client_id=" + TalreviaZohoClientIdForCom + "&redirect_uri=" + BU.AddOnURL + "ZohoSignup.aspx&scope=" + scopes + "&response_type=code&access_type=offline&state=" + ((int)ZohoApp).ToString() + "&provider=us_zoho&redirectUrl=landing_page&redirectionType=signin&prompt=consent";
            FileWriteW.Log("RedirectURLForAccessCredencial", true, true, "T101", "ZohoApp: " + ZohoApp.ToString() + ", BaseURL: " + BaseURL);
            // In a new tab, a startup script calls the page's OpenNewWindow function, which
            // requires the current handler to be a Page. Otherwise Response.Redirect with
            // endResponse true stops processing of the current request.
            if (IsNewTab)
            {
                System.Web.UI.Page page = System.Web.HttpContext.Current.Handler as System.Web.UI.Page;
                System.Web.UI.ScriptManager.RegisterStartupScript(page, typeof(System.Web.UI.Page), "OpenWindow", "OpenNewWindow('" + url + "');", true);
            }
            else
            {
                System.Web.HttpContext.Current.Response.Redirect(url, true);
            }
        }
        public static Organization GetOrganizationFromLocalDB(string OrganizationId, int? ClientId)
        {
            // The lookup first filters by organization and client. If no row is found, it retries
            // by organization id alone.
            ClientId = ClientId ?? BU.GetClientId();
            DataTable dt = DX.Select(new Query { OrganizationId = OrganizationId, ClientId = ClientId }, eSP.qry_ZohoOrganization);
            if (dt.Rows.Count == 0 && ClientId != null)
            {
                dt = DX.Select(new Query { OrganizationId = OrganizationId }, eSP.qry_ZohoOrganization);
            }
            Organization objOrganization = new Organization();
            // If no row is found, dt.Rows[0] throws and the organization is fetched from the Zoho
            // API instead. Note that the API object does not get the address mapping built here.
            try
            {
                objOrganization.OrganizationId = dt.Rows[0][CS.OrganizationId].ToString();
                objOrganization.name = dt.Rows[0][CS.OrganizationName].ToString();
                objOrganization.address = new ZOHO.Address
                {
                    street_address1 = dt.Rows[0][CS.Address1].ToString(),
                    street_address2 = dt.Rows[0][CS.Address2].ToString(),
                    address = dt.Rows[0][CS.Address1].ToString() + ", " + dt.Rows[0][CS.Address2].ToString(),
                    street2 = dt.Rows[0][CS.Address2].ToString(),
                    city = dt.Rows[0][CS.CityName].ToString(),
                    zip = dt.Rows[0][CS.Pincode].ToString(),
                    state = dt.Rows[0][CS.StateName].ToString(),
                    country = dt.Rows[0][CS.CountryName].ToString()
                };
            }
            catch
            {
                objOrganization = Get<Organization>(OrganizationId, OrganizationId, false, string.Empty);
            }
            return objOrganization;
        }
        /// <summary>
        /// Two specific organization ids map to fixed client ids. Any other organization uses the
        /// current session's client id.
        /// </summary>
        public static int? GetOrgAdminClientId(string OrganizationId)
        {
            if (OrganizationId == "723249718") return 542;
            if (OrganizationId == "767844588") return 7722;
            return BU.GetClientId();
        }

        #region Get

        /// <summary>
        /// Uses reflection to read the public field named by CS.ObjectName. For any module other
        /// than an organization, it sets the OrganizationId and OrganizationName properties,
        /// looking up a missing name through CF "3". Any reflection failure is swallowed and the
        /// module is returned unchanged.
        /// </summary>
        private static T setOrganizationNameId<T>(T objModule, string OrganizationId, string OrganizationName = "")
        {
            if (objModule != null)
            {
                try
                {
                    string ObjectName = objModule.GetType().GetField(CS.ObjectName).GetValue(objModule).ToString();
                    if (!ObjectName.Contains("organization") && !(Validation.zIsNullOrEmpty(OrganizationId)))
                    {
                        if (Validation.zIsNullOrEmpty(OrganizationName))
                        {
                            GetOrganizationFromAPI(OrganizationId, ref OrganizationName);
                        }
                        objModule.GetType().GetProperty(CS.OrganizationId).SetValue(objModule, OrganizationId);
                        if (!Validation.zIsNullOrEmpty(OrganizationName))
                            objModule.GetType().GetProperty("OrganizationName").SetValue(objModule, OrganizationName);
                    }
                }
                catch { }
            }
            return objModule;
        }

        private static void SetException<T>(Exception e, string OrganizationId, string OrganizationName, eZohoApp ZohoApp, string ErrorSpecific = "")
        {
            // The organization name is looked up only for a real id ("0" is skipped). "NOT
            // Organization" stands in when the lookup finds nothing.
            if (!Validation.zIsNullOrEmpty(OrganizationId) && OrganizationId != "0" && Validation.zIsNullOrEmpty(OrganizationName))
            {
                GetOrganizationFromAPI(OrganizationId, ref OrganizationName);
                if (Validation.zIsNullOrEmpty(OrganizationName))
                    OrganizationName = "NOT Organization";
            }
            string ModuleName = "";
            try
            {
                // The module name is read from a "ModuleName" field on a fresh T. Types without
                // that field just leave the name empty.
                T objModule = (T)Activator.CreateInstance(typeof(T));
                ModuleName = objModule.GetType().GetField("ModuleName").GetValue(objModule).ToString();
            }
            catch { }
            string ErrorMsg = "";
            // The message begins with the last URL ZohoAPI requested for the app: the Books,
            // Inventory, or shared last URL.
            switch (ZohoApp)
            {
                case eZohoApp.ZohoBooks:
                    ErrorMsg = ZohoAPI.LastZBUrl;
                    break;
                case eZohoApp.ZohoInventory:
                    ErrorMsg = ZohoAPI.LastZIUrl;
                    break;
                default:
                    ErrorMsg = ZohoAPI.LastZUrl;
                    break;
            }
            ErrorMsg = ErrorMsg + " | Response from " + ZohoApp.ToString();
            if (!Validation.zIsNullOrEmpty(ModuleName))
                ErrorMsg += " (" + ModuleName + ")";
            BU.ZMessage(eMsgType.Error, ErrorMsg, OrganizationId + "-" + OrganizationName + " " + ErrorSpecific + " | " + e.Message, true);
            // The message is always shown through ZMessage, but the error file is written only
            // outside development mode.
            if (BU.IsDevelopeMode == false)
            {
                FileWriteW.Error(eFileWrite.ZohoError.ToString(), true, true, ErrorMsg, OrganizationId + "-" + OrganizationName + " " + ErrorSpecific + " | " + e.Message, "", "");
            }
        }
        private static ZohoOrganization GetOrganizationFromAPI(string OrganizationId, ref string OrganizationName)
        {
            ZohoOrganization objZohoOrganization = new ZohoOrganization();
            try
            {
                // This call uses BU.AddOnURL directly rather than GetCurrentURL. Any failure
                // returns an empty ZohoOrganization and leaves OrganizationName untouched.
                string AppUrl = BU.AddOnURL + "API/ZOHO/CFBOL.aspx?";
                AppUrl += CC.Encrypt(CS.CF, false) + "=" + CC.Encrypt("3", false) + "&" + CC.Encrypt(CS.OrganizationId, false) + "=" + CC.Encrypt(OrganizationId, false);
                ZOHOBOLComm objZOHOBOLComm = JU.zDeserializeJSON<ZOHOBOLComm>(BU.APICall(AppUrl, "GET"));
                if (objZOHOBOLComm.Success == CS.success)
                {
                    objZohoOrganization = objZOHOBOLComm.objZohoOrganization;
                    OrganizationName = (Validation.zIsNullOrEmpty(objZohoOrganization.OrganizationName) ? "" : objZohoOrganization.OrganizationName);
                }
            }
            catch { }
            return objZohoOrganization;
        }
        /// <summary>
        /// Fetches one Zoho object by id or ZPara and stamps it with the organization. It never
        /// throws to the caller: errors come back as a new T whose ErrorMessage property, if it has
        /// one, holds the message.
        /// </summary>
        public static T Get<T>(object objModuleOrId, string OrganizationId, bool IsTrackLog = false, string Source = "", string AuthToken = "", eZohoApp ZohoApp = eZohoApp.ZohoBooks, bool IsRefreshToken = true, int? ClientId = null, ZPara objZPara = null) where T : new()
        {
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp, ClientId);
            T objModule = new T();
            try
            {
                objModule = ZohoAPI.Get<T>(objModuleOrId, AuthToken, OrganizationId, IsTrackLog, Source, ZohoApp, objZPara);
                objModule = setOrganizationNameId<T>(objModule, OrganizationId);
            }
            catch (Exception e)
            {
                // For apps that use refresh tokens, the first failure resolves a ClientId and gets
                // a refreshed token. The ClientId comes from the session, or from a lookup by
                // token when the session gives 0. The method then calls itself with IsRefreshToken
                // false, so a second failure goes to the error branch instead of looping.
                if (IsZohoRefreshToken((int)ZohoApp) && IsRefreshToken)
                {
                    if (ClientId == null)
                    {
                        ClientId = BU.GetClientId();
                        if (ClientId == 0)
                        {
                            try
                            {
                                ClientId = GetAuthTokenClientId(new ZohoAuthToken { AuthToken = AuthToken, eZohoApp = (int)ZohoApp });
                            }
                            catch
                            {
                                SetException<T>(e, OrganizationId, "", ZohoApp);
                                T objModuleX = new T();
                                try
                                {
                                    objModuleX.GetType().GetProperty("ErrorMessage").SetValue(objModuleX, e.Message);
                                }
                                catch (Exception ex) { string msg = ex.Message; }
                                return objModuleX;
                            }
                        }
                    }
                    AuthToken = GetRefreshToken(ZohoApp, ClientId);
                    return Get<T>(objModuleOrId, OrganizationId, IsTrackLog, Source, AuthToken, ZohoApp, false, ClientId, objZPara);
                }
                else
                {
                    string ObjectName = "";
                    // The id reported in the error is either the string id or ZPara.ModuleId. Any
                    // other argument type would fail the cast.
                    if (objModuleOrId.GetType() == typeof(string))
                        ObjectName = objModuleOrId.ToString();
                    else
                    {
                        ZPara objZParaX = (ZPara)objModuleOrId;
                        ObjectName = objZParaX.ModuleId;
                    }
                    SetException<T>(e, OrganizationId, string.Empty, ZohoApp, "Id: " + ObjectName);
                    T objModuleX = new T();
                    try
                    {
                        objModuleX.GetType().GetProperty("ErrorMessage").SetValue(objModuleX, e.Message);
                    }
                    catch (Exception ex) { string msg = ex.Message; }
                    return objModuleX;
                }
            }
            // A null result from ZohoAPI is replaced by an empty T, so callers never receive null
            // from this path.
            return (objModule == null) ? new T() : objModule;
        }
        /// <summary>
        /// Fetches the same list from every organization in lstOrgId, using one auth token for all
        /// of them. With exactly one organization, its result is returned as is. Otherwise the
        /// per-organization results are combined by MergeAllT using the type's ObjectName field.
        /// </summary>
        public static T GetList<T>(ZPara objZPera, List<NameId> lstOrgId, bool IsTrackLog, string Source, string AuthToken = "", int PageNo = 1, int PerPage = 5000, eZohoApp ZohoApp = eZohoApp.ZohoBooks) where T : new()
        {
            if (Validation.zIsNullOrEmpty(AuthToken))
                AuthToken = GetAuthToken(ZohoApp);
            T objModule = new T();
            string ObjectName = objModule.GetType().GetField(CS.ObjectName).GetValue(objModule).ToString();
            List<T> lstZModule = new List<T>();
            foreach (NameId item in lstOrgId)
                lstZModule.Add(GetList<T>(objZPera, item.Id, IsTrackLog, Source, AuthToken, PageNo, PerPage, ZohoApp));
            if (lstZModule.Count == 1)
            {
                return lstZModule[0];
            }
            else
            {
                return MergeAllT<T>(lstZModule, ObjectName);
            }
        }

        #endregion Get
    }
}
