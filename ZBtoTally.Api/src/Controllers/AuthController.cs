/*
 * Exposes three endpoints under api/auth that answer with HTTP 200 and a Success flag in the body
 * instead of error status codes. Login sends the credentials to a remote service, saves or clears
 * the remember-me values through SysConfigStore, and writes the client id, email and organization
 * id into SyncSession. Remembered reads back the values Login saved. Expiry builds its query from
 * the SyncSession values, so it needs a successful Login first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using BOL;
using BOL.Tally;
using ZBtoTally.Api.Config;
using ZBtoTally.Api.Session;

namespace ZBtoTally.Api.Controllers
{
    [RoutePrefix("api/auth")]
    public class AuthController : ApiController
    {
        /// <summary>
        /// Passed as the third argument of the call in Expiry; Login passes the literal 600000 in
        /// that position instead.
        /// </summary>
        private const int ExpiryTimeoutMs = 20000;

        #region [Request/Response models]
        public class LoginRequest
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public bool Remember { get; set; }
        }

        public class RememberedResponse
        {
            public bool RememberMe { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
        }

        public class LoginResponse
        {
            public bool Success { get; set; }
            public string Message { get; set; }
            public bool IsAdmin { get; set; }
            public bool IsAllowZBtoTally { get; set; }
            public bool IsAllowTallytoZB { get; set; }
            public List<OrgDto> Organizations { get; set; }
            public List<BranchDto> Branches { get; set; }
        }

        /// <summary>
        /// Mirrors the remote expiry reply, whose Success is a string; Expiry ignores its Success
        /// and Message and judges the reply by ExpiryDate alone.
        /// </summary>
        public class ExpiryApiResponse
        {
            public string Success { get; set; }
            public string Message { get; set; }
            public string ExpiryDate { get; set; }
        }

        /// <summary>
        /// What Expiry sends to the client, with a bool Success instead of the remote string.
        /// </summary>
        public class ExpiryResponse
        {
            public bool Success { get; set; }
            public string Message { get; set; }
            public string ExpiryDate { get; set; }
        }

        public class OrgDto
        {
            public string OrganizationId { get; set; }
            public string OrganizationName { get; set; }
        }

        public class BranchDto
        {
            public string OrganizationId { get; set; }
            public string BranchId { get; set; }
            public string BranchName { get; set; }
            public bool IsPrimary { get; set; }
        }
        #endregion [Request/Response models]

        /// <summary>
        /// Returns the remembered login credentials, if any.
        /// </summary>
        [HttpGet]
        [Route("remembered")]
        public IHttpActionResult Remembered()
        {
            bool remembered = false;
            try
            {
                // Convert.ToBoolean on a string accepts only "true" or "false" (case-insensitive)
                // and throws otherwise. The catch turns any failed read or parse into false, and
                // Login writes one of those two words.
                remembered = Convert.ToBoolean(SysConfigStore.GetSysValue(CS.SysRememberMe));
            }
            catch
            {
                remembered = false;
            }
            string userName = "";
            string password = "";
            // Username and password are read only when the flag is true, otherwise both stay
            // empty. Each read has its own guard, so one failed read leaves just that field as "".
            if (remembered)
            {
                try
                {
                    userName = SysConfigStore.GetSysValue(CS.SysUserName);
                }
                catch { }
                try
                {
                    password = SysConfigStore.GetSysValue(CS.SysPassword);
                }
                catch { }
            }
            return Ok(new RememberedResponse
            {
                RememberMe = remembered,
                Username = userName,
                Password = password
            });
        }

        /// <summary>
        /// Validates the credentials against the organization authentication service.
        /// </summary>
        [HttpPost]
        [Route("login")]
        public IHttpActionResult Login(LoginRequest req)
        {
            // A null body or a blank username or password returns Success=false without contacting
            // the server.
            if (req == null || string.IsNullOrWhiteSpace(req.Username) || string.IsNullOrWhiteSpace(req.Password))
                return Ok(new LoginResponse { Success = false, Message = "Username and password are required." });

            try
            {
                // The username and password each go through Utility.CC.Encrypt before being placed
                // in the u and p query parameters.
                var url = BU.AddOnURL + "API/ZOHO/OrgAuth.aspx?u="
                    + Utility.CC.Encrypt(req.Username) + "&p=" + Utility.CC.Encrypt(req.Password);
                OrgAuth objOrgAuth = JU.zDeserializeJSON<OrgAuth>(BU.APICall(url, "GET", 600000));

                // Login counts as successful only when a reply object was deserialized and its
                // Success equals CS.success; every other reply ends at the failure response below.
                if (objOrgAuth != null && objOrgAuth.Success == CS.success)
                {
                    // Unticking Remember clears the saved username and password, so Remembered
                    // then returns empty strings.
                    if (req.Remember)
                    {
                        SysConfigStore.SetSysValue(CS.SysRememberMe, "true");
                        SysConfigStore.SetSysValue(CS.SysUserName, req.Username);
                        SysConfigStore.SetSysValue(CS.SysPassword, req.Password);
                    }
                    else
                    {
                        SysConfigStore.SetSysValue(CS.SysRememberMe, "false");
                        SysConfigStore.SetSysValue(CS.SysUserName, "");
                        SysConfigStore.SetSysValue(CS.SysPassword, "");
                    }

                    // Store the session.
                    SyncSession.ClientId = objOrgAuth.lstZohoOrganization != null
                        && objOrgAuth.lstZohoOrganization.Count > 0 && objOrgAuth.lstZohoOrganization[0].ClientId.HasValue
                        ? objOrgAuth.lstZohoOrganization[0].ClientId.Value
                        : objOrgAuth.lstZohoAuthToken != null && objOrgAuth.lstZohoAuthToken.Count > 0 && objOrgAuth.lstZohoAuthToken[0].ClientId.HasValue
                            ? objOrgAuth.lstZohoAuthToken[0].ClientId.Value
                            : 0;
                    // ClientId above takes the first organization's ClientId, then the first auth
                    // token's, then 0. For example, an empty organization list plus a token with
                    // ClientId 42 gives 42.
                    SyncSession.LoginEmail = req.Username;
                    // The first organization's id, or "" when there is none; Expiry sends this as
                    // its OrgId parameter.
                    SyncSession.LicenseOrgId = objOrgAuth.lstZohoOrganization != null && objOrgAuth.lstZohoOrganization.Count > 0
                        ? objOrgAuth.lstZohoOrganization[0].OrganizationId ?? ""
                        : "";

                    // Null organization or branch lists become empty lists, so the client always
                    // receives arrays.
                    return Ok(new LoginResponse
                    {
                        Success = true,
                        Message = "Login successful",
                        IsAdmin = objOrgAuth.IsAdmin,
                        IsAllowZBtoTally = objOrgAuth.IsAllowZBtoTally,
                        IsAllowTallytoZB = objOrgAuth.IsAllowTallytoZB,
                        Organizations = (objOrgAuth.lstZohoOrganization ?? new List<ZohoOrganization>())
                            .Select(o => new OrgDto { OrganizationId = o.OrganizationId, OrganizationName = o.OrganizationName }).ToList(),
                        Branches = (objOrgAuth.lstZohoBranches ?? new List<BOL.ZOHO.Branches>())
                            .Select(b => new BranchDto { OrganizationId = b.OrganizationId, BranchId = b.branch_id, BranchName = b.branch_name, IsPrimary = b.is_primary_branch }).ToList()
                    });
                }

                // Uses the server's message when it has one. The ?. operator keeps a null reply
                // from throwing here.
                return Ok(new LoginResponse { Success = false, Message = string.IsNullOrWhiteSpace(objOrgAuth?.Message) ? "Invalid username or password" : objOrgAuth.Message });
            }
            catch (Exception ex)
            {
                // Every exception inside the try ends here with this text, whether it came from
                // the call, from deserialization or from the config writes.
                return Ok(new LoginResponse { Success = false, Message = "Could not reach the login server. " + ex.Message });
            }
        }

        /// <summary>
        /// Queries the licence expiry date for the logged-in organization.
        /// </summary>
        [HttpGet]
        [Route("expiry")]
        public IHttpActionResult Expiry()
        {
            // No login session yet — nothing to scope the query to.
            if (string.IsNullOrWhiteSpace(SyncSession.LoginEmail))
                return Ok(new ExpiryResponse { Success = false, Message = "Not signed in.", ExpiryDate = "" });

            try
            {
                // Email and organization id are escaped with Uri.EscapeDataString, and a null
                // LicenseOrgId is sent as "".
                string url = BU.AddOnURL + "API/WhatsApp/WhatsApp.aspx"
                    + "?CF=12&Email=" + Uri.EscapeDataString(SyncSession.LoginEmail)
                    + "&OrgId=" + Uri.EscapeDataString(SyncSession.LicenseOrgId ?? "");
                ExpiryApiResponse objResult = JU.zDeserializeJSON<ExpiryApiResponse>(BU.APICall(url, "GET", ExpiryTimeoutMs));

                // A missing reply or a blank ExpiryDate is the only failure condition checked.
                if (objResult == null || string.IsNullOrWhiteSpace(objResult.ExpiryDate))
                    return Ok(new ExpiryResponse { Success = false, Message = "License server did not return an expiry date.", ExpiryDate = "" });

                return Ok(new ExpiryResponse { Success = true, Message = "", ExpiryDate = objResult.ExpiryDate });
            }
            catch (Exception ex)
            {
                // Writes the error to the console before returning it to the client.
                Console.WriteLine("[Expiry] Error: " + ex.Message);
                return Ok(new ExpiryResponse { Success = false, Message = ex.Message, ExpiryDate = "" });
            }
        }
    }
}
