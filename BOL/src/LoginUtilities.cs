/*
 * The web session's login: the session entry SessionId holds the logged-in ClientId. A lost entry
 * is restored from the login cookies (ClUser, Ltocu) that match an unexpired LoginCookie row.
 * Passwords are kept as CC.EncryptPassword of the salt followed by the password, with the salt in
 * PwdSalt, so GetDBPassword can give the plain password back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using Utility;

namespace BOL
{
    public class LoginUtilities
    {
        public static string SessionId = "SessionId";

        public static void CheckSession(bool IsRedirectToLogin)
        {
            HttpContext context = HttpContext.Current;
            if (context == null || context.Session == null || context.Session[SessionId] != null) return;

            HttpCookie ClUser = context.Request.Cookies["ClUser"];
            HttpCookie Ltocu = context.Request.Cookies["Ltocu"];
            if (ClUser != null && Ltocu != null)
            {
                DataTable dt = DX.Select(new LoginCookie { CookieClUser = ClUser.Value, CookieLtocu = Ltocu.Value });
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[CS.CookieExpireTime].zToDateTime() > IndianDateTime.Now)
                    {
                        context.Session[SessionId] = dr["SessionId"].zToInt();
                        return;
                    }
                }
            }
            if (IsRedirectToLogin) FormsAuthentication.RedirectToLoginPage();
        }

        public static int? GetClientId()
        {
            CheckSession(false);
            return HttpContext.Current == null || HttpContext.Current.Session == null ? null : HttpContext.Current.Session[SessionId].zToInt();
        }

        public static string GetDBPassword(string Password, string PwdSalt)
        {
            CC.DecryptPassword(ref Password);
            return !string.IsNullOrEmpty(PwdSalt) && Password.StartsWith(PwdSalt) ? Password.Substring(PwdSalt.Length) : Password;
        }

        public static void CreateLogin(int ClientId, string Username, string Password)
        {
            string PwdSalt = Guid.NewGuid().ToString("N");
            string DBPassword = PwdSalt + Password;
            CC.EncryptPassword(ref DBPassword);
            DX.Insert(new Logins { ClientId = ClientId, Username = Username, Password = DBPassword, PwdSalt = PwdSalt, FailedPasswordAttemptCount = 0, eStatus = (int)eStatus.Active });
        }
    }
}
