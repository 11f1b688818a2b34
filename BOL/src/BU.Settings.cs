/*
 * Holds process-wide static settings for BU: paths, URLs, a shared DataSet, feature flags and
 * small private code values, all set by field initializers before the type is first used.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BOL
{
    public partial class BU
    {

        #region==============================================================DOWNLOADING EXPORT FILE PATH================================================

        /// <summary>
        /// Static, so one DataSet instance is shared by every caller in the application domain.
        /// </summary>
        public static System.Data.DataSet dsNotification = new System.Data.DataSet();
        public static string DefaultSenderId = "SENDID";
        public static int User1_ClientId = 462;

        public static bool? IsDevelopeMode = CheckDevelopeMode();
        public static string UploadFilePath = "admin.portal.example";
        public static string AddOnURL = "https://addon.portal.example/";
        /// <summary>
        /// Initializers in one file run in textual order, so this copies the value UploadFilePath
        /// already holds; moving it above that field would leave it null.
        /// </summary>
        public static string ImageReplacePath = UploadFilePath;
        public static string HTTP = CheckDevelopeMode() ? "http://" : "https://";
        public static string UploadStaticFilePath = "addon.portal.example";
        public static bool IsAllowBundleImport = false;
        public static bool StopBundleImport = false;
        public static int QCHeaderSrNoValue = 0;
        public static int QCFooterSrNoValue = 10000;
        public static string BirthdayWish = "We Wish You a Very Happy Birth Day. Have a Prosperous Life Ahead. Many Many Happy Returns of the Day";
        public static int eUnicodeBirthdayWish = 1;

        /// <summary>
        /// Yes and No start at 1, so 0 matches neither.
        /// </summary>
        static int Yes = 1;
        static int No = 2;

        static int Left = 0;
        static int Right = 1;
        static int Center = 2;

        static int Normal = 1;
        static int Bold = 2;

        static int Avg = 2;
        static int Count = 3;
        static int None = 0;
        static int Sum = 1;


        #endregion=============================================================================================================================================
    }
}
