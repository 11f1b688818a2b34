/*
 * Shared helpers for an ASP.NET Web Forms site. They cover the current client and session,
 * development-mode checks, HTML snippets and icons for media files, and enum-backed tables bound
 * to DropDownList and ListBox controls. They also join ids from lists, controls and DataTables
 * into comma-separated strings, and read and write per-client name/value settings. Database work
 * goes through DX.Select, DX.Insert, DX.InsertAsync and DX.UpdateAsync with typed parameter
 * objects. The static DataTable fields are shared by every request in the application domain, so a
 * value written by one request is seen by all others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;
using Utility;

namespace BOL
{
    public partial class BU
    {
        //<summary>
        // To Store-fill Data
        //</summary>
        public static DataTable dtGlobalPropertyValue;
        /// <summary>
        /// Filled by SetClientReminder and kept as a static cache, so it holds the result of the
        /// most recent call for the whole application.
        /// </summary>
        public static DataTable dtClientReminder;

        public static string StaticFilePath
        {
            get
            {
                // With no HTTP context, such as on a background thread, there is no request to
                // read the host from, so the configured upload path is always used.
                if (HttpContext.Current == null || HttpContext.Current.Request == null)
                    return HTTP + UploadStaticFilePath + "/";

                // In development mode files are served from the host of the current request
                // (Url.Authority includes the port when it is not the default). Otherwise the
                // configured upload location is used. IsDevelopeMode is read with .Value, so it
                // must already be set here.
                return IsDevelopeMode.Value ? HTTP + HttpContext.Current.Request.Url.Authority + "/" : HTTP + UploadStaticFilePath + "/";
            }
        }

        public static DataTable SetClientReminder()
        {
            // Loads active reminders whose reminder date lies in a three-day window, today through
            // today plus two days, using the Indian-time clock rather than the server clock.
            dtClientReminder = DX.Select(new Query() { eStatus = (int)eStatus.Active, FromReminderDate = IndianDateTime.Today, ToReminderDate = IndianDateTime.Today.AddDays(2) }, eSP.qry_Client_Reminder);
            return dtClientReminder;
        }
        public static bool CheckDevelopeMode()
        {
            // When IsDevelopeMode has not been set, the answer comes from whether a marker file
            // exists at either of two fixed local paths. That result is only returned, not stored,
            // so later calls check the disk again.
            if (IsDevelopeMode.HasValue == false)
                return File.Exists("D:\\work\\Developer.txt") || File.Exists("C:\\work\\Developer.txt");
            return IsDevelopeMode.Value;
        }
        public static string ServerTimeZoneName => TimeZone.CurrentTimeZone.StandardName;

        public static int GetMasterClientId()
        {

            // Looks up the login whose Username is the fixed master name and asks only for its
            // ClientId column. The first row wins if several match.
            DataTable dt = DX.Select(new Logins { Username = CS.TALREVIA }, new Logins { ClientId = 0 });
            int ClientId = 0;
            if (dt.Rows.Count > 0)
                ClientId = dt.Rows[0][CS.ClientId].zToInt().Value;
            else
                ClientId = CreateDefaultClient();
            return ClientId;
        }
        public static int CreateDefaultClient()
        {
            // The insert returns the new ClientId. That id is needed before the login can be
            // linked to it below, so the two calls must stay in this order.
            int ClientId = DX.Insert(new Client()
            {
                ClientName = CS.TALREVIA,
                ClientAddressId = 0,
                DesignationId = 1,
                eDefaultLanguage = 2,
                eRouteType = 1,
                eStatus = (int)eStatus.Active,
                eTemplateRestriction = 1,
                IsAdverticeClient = true,
                IsAutoEventWish = true,
                IsBooksClient = false,
                IsSMSClient = true,
                MobileNo = "9000000000",
                SenderIdCount = 0,
                SMSProviderId = 0,
                SuggestedProviderId = 0,
                MaxOrganization = 0
            });
            // The password is a fresh GUID in "N" format, 32 hex digits with no hyphens, so no
            // fixed password exists for this account.
            LoginUtilities.CreateLogin(ClientId, CS.TALREVIA, Guid.NewGuid().ToString("N"));
            return ClientId;
        }

        /// <summary>
        ///this method return ClientId
        //</summary>
        public static int GetClientId()
        {
            try
            {
                // The session value is turned into text and then into an int. A missing session
                // entry or missing context throws, which leads to the recovery path below.
                return Convert.ToInt32(HttpContext.Current.Session[LoginUtilities.SessionId].ToString());
            }
            catch
            {
                // Gives LoginUtilities a chance to rebuild the session before reading it once
                // more. The second failure is swallowed and reported as ClientId 0, so callers
                // must treat 0 as "no client".
                LoginUtilities.CheckSession(false);
                try
                {
                    return Convert.ToInt32(HttpContext.Current.Session[LoginUtilities.SessionId].ToString());
                }
                catch (Exception ex)
                {
                    string ex_message = ex.Message;
                    return 0;
                }
            }
        }

        /// <summary>
        ///this method get DesignationId using ClientId
        //</summary>
        public static int GetDesignationId(int ClientId)
        {
            // Reads DesignationId from the first matching client row. If the client does not
            // exist, Rows[0] throws instead of returning a default.
            return DX.Select(new Client { ClientId = ClientId }, new Client { DesignationId = 0 }).Rows[0][CS.DesignationId].zToInt().Value;
        }

        /// <summary>
        ///this method GridCell Value
        //</summary>
        public static string GetCellValueByName(GridViewRow Row, string ColumnName)
        {
            // Returns the rendered cell text. Bound cells may hold HTML-encoded text, for example
            // "&nbsp;" for an empty value.
            return Row.Cells[BU.GetColumnIndexByName(Row, ColumnName)].Text;
        }
        /// <summary>
        ///this method get ColumnIndex
        //</summary>
        public static int GetColumnIndexByName(GridViewRow Row, string ColumnName)
        {
            bool IsFound = false;
            int index = 0;
            // Walks cells in display order and matches only BoundField columns by DataField.
            // Template and other field types are counted but never matched.
            foreach (DataControlFieldCell c in Row.Cells)
            {
                if (c.ContainingField is BoundField)
                {
                    if (((BoundField)c.ContainingField).DataField.Equals(ColumnName))
                    {
                        IsFound = true;
                        break;
                    }
                }
                index++;
            }
            // A miss also yields 0, so a caller asking for an unknown column gets the first cell.
            return IsFound ? index : 0;
        }
        public static int GetColumnIndexByName(GridView grdInput, string ColumnName)
        {
            bool IsFound = false;
            int index = 0;
            // Matches on HeaderText with exact, case-sensitive comparison rather than on the data
            // field. An unmatched name again yields 0.
            for (int i = 0; i < grdInput.Columns.Count; i++)
            {
                if (grdInput.Columns[i].HeaderText == ColumnName)
                {
                    IsFound = true;
                    break;
                }
                index++;
            }
            return IsFound ? index : 0;
        }

        public static string getVideoString(string URL, bool IsAutoPlay)
        {
            string autoplay = "";
            if (IsAutoPlay)
                autoplay = "autoplay";
            // Builds a looping HTML5 video tag with controls. The URL is inserted as is inside
            // single quotes. When autoplay is off, an empty string leaves only an extra space.
            return "<video id='video' src='" + URL + "' type='video/mp4' loop controls " + autoplay + " class='videotag'></video>";
        }
        public static string getAudioString(string URL, bool IsAutoPlay)
        {
            string autoplay = "";
            if (IsAutoPlay)
                autoplay = "autoplay";
            // Same pattern for audio. For example, getAudioString("a.mp3", true) gives "<audio
            // controls autoplay id='audio' class='audiotag' src='a.mp3'></audio>".
            return "<audio controls " + autoplay + " id='audio' class='audiotag' src='" + URL + "'></audio>";
        }
        public static string getPDFView(string URL)
        {
            // Embeds the document through an iframe, so the browser's own viewer does the
            // rendering.
            return "<iframe src='" + URL + "' id='pdf' class='pdftag' />";
        }

        public static int GeteFileType(String Extention)
        {
            int eInput = (int)eFileType.MicsMedia;
            // Lower-cases the extension and strips every dot, so ".JPG" and "jpg" both become
            // "jpg" and end up as Image. Anything not listed, including an empty extension, stays
            // MicsMedia. A null extension throws on ToLower.
            switch (Extention.ToLower().Replace(".", ""))
            {
                // Video container and codec extensions.
                case "3g2":
                case "3gp":
                case "amv":
                case "asf":
                case "avchd":
                case "avi":
                case "drc":
                case "f4a":
                case "f4b":
                case "f4p":
                case "f4v":
                case "flv":
                case "m2v":
                case "m4p":
                case "m4v":
                case "mkv":
                case "mng":
                case "mov":
                case "mp2":
                case "mp4":
                case "mpe":
                case "mpeg":
                case "mpg":
                case "mpv":
                case "mxf":
                case "nsv":
                case "ogg":
                case "ogv":
                case "qt":
                case "rm":
                case "rmvb":
                case "roq":
                case "svi":
                case "swf":
                case "vob":
                case "webm":
                case "wmp":
                case "wmv":
                case "yuv":
                    eInput = (int)eFileType.Video;
                    break;
                // Raster and other image formats.
                case "ani":
                case "bmp":
                case "cal":
                case "gif":
                case "gifv":
                case "fax":
                case "img":
                case "jbg":
                case "jpe":
                case "jpeg":
                case "jpg":
                case "mac":
                case "pbm":
                case "pcd":
                case "pct":
                case "pcx":
                case "pgm":
                case "png":
                case "ppm":
                case "psd":
                case "ras":
                case "tga":
                case "tiff":
                case "wmf":
                    eInput = (int)eFileType.Image;
                    break;
                // Spreadsheet, word-processing, presentation and plain-text formats all fall under
                // DOC.
                case "xlsx":
                case "xlsb":
                case "xls":
                case "xlsm":
                case "tsv":
                case "xltx":
                case "xlt":
                case "xltm":
                case "csv":
                case "csvx":
                case "doc":
                case "asd":
                case "dotx":
                case "ppt":
                case "docm":
                case "dot":
                case "xlam":
                case "pptm":
                case "txt":
                case "rtf":
                case "sql":
                    eInput = (int)eFileType.DOC;
                    break;
                case "pdf":
                    eInput = (int)eFileType.PDF;
                    break;
                // Audio extensions are checked after video, so an extension such as "ogg", listed
                // earlier under video, is classed as Video.
                case "mp3":
                case "wav":
                case "wma":
                case "amr":
                case "m4a":
                case "wave":
                    eInput = (int)eFileType.Audio;
                    break;
                // "url" marks stored links rather than uploaded files.
                case "url":
                    eInput = (int)eFileType.URL;
                    break;
                default:
                    break;
            }
            return eInput;
        }

        public static string GetFileTypeIcon(String Extention)
        {
            // Reuses the extension rules above, so the icon always agrees with the stored file
            // type.
            eFileType eExtentType =(eFileType) GeteFileType(Extention);
            String Icon = String.Empty;
            // Each file type maps to a Font Awesome icon class. For example, "pdf" becomes PDF and
            // yields "<i class='fa fa-file-pdf-o'></i>".
            switch (eExtentType)
            {
                case eFileType.Video:
                    Icon = "fa-video-camera";
                    break;
                case eFileType.Image:
                    Icon = "fa-picture-o";
                    break;
                case eFileType.DOC:
                    Icon = "fa-file-text";
                    break;
                case eFileType.Audio:
                    Icon = "fa-volume-up";
                    break;
                case eFileType.MicsMedia:
                    Icon = "fa-file";
                    break;
                case eFileType.PDF:
                    Icon = "fa-file-pdf-o";
                    break;
                case eFileType.URL:
                    Icon = "fa-link";
                    break;
                // An enum value not listed leaves Icon empty, which renders as "<i class='fa
                // '></i>".
                default:
                    break;
            }
            return "<i class='fa " + Icon + "'></i>";
        }

        public static string GetFileTypeImage(string Extention)
        {
            // The extension is not consulted; every call returns the generic document image.
            return GetSystemImage(eSystemImage.Document);
        }

        public static string GetDateTimeName()
        {
            // The "ddMMyyHHmmss" pattern produces a 12-digit, second-resolution stamp in Indian
            // time. Two calls in the same second give the same name.
            return IndianDateTime.Now.ToString("ddMMyyHHmmss");
        }

        #region Enum 1 Name Value Information
        /// <summary>
        ///this method Designation AutoFill
        //</summary>
        public static DataTable GetDesignationDt()
        {
            // Builds an id/name table with one row per enum member. Each name is the member
            // identifier, not a description attribute.
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.DesignationId, typeof(int));
            dt.Columns.Add(CS.DesignationName, typeof(string));
            foreach (object item in Enum.GetValues(typeof(eDesignation)))
            {
                dt.Rows.Add(Convert.ToInt32(item), ((eDesignation)item).ToString());
            }
            return dt;
        }
        public static void GetDesignationddl(ref DropDownList ddl, String Caption)
        {
            DataTable dt = GetDesignationDt();
            // The caption row is inserted at position 0 with id 0 even when Caption is empty, so
            // the list always has a leading placeholder.
            DataRow drCity = dt.NewRow();
            drCity[CS.DesignationId] = 0;
            drCity[CS.DesignationName] = Caption;
            dt.Rows.InsertAt(drCity, 0);
            ddl.DataSource = dt;
            ddl.DataValueField = CS.DesignationId;
            ddl.DataTextField = CS.DesignationName;
            ddl.DataBind();
            // When there is a caption and exactly one real option (caption plus one item makes 2),
            // that option is preselected.
            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }
        /// <summary>
        ///this method NotificationType AutoFill
        //</summary>
        public static DataTable GetNotificationTypeDt()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.NotificationTypeId, typeof(int));
            dt.Columns.Add(CS.NotificationTypeName, typeof(string));
            foreach (object item in Enum.GetValues(typeof(eNotificationType)))
            {
                dt.Rows.Add(Convert.ToInt32(item), ((eNotificationType)item).ToString());
            }
            return dt;
        }
        public static void GetNotificationTypeddl(ref DropDownList ddl, String Caption)
        {
            DataTable dt = GetNotificationTypeDt();
            // Unlike the designation list, the placeholder row is added only when a caption is
            // given. An empty caption binds the bare enum list.
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow drCity = dt.NewRow();
                drCity[CS.NotificationTypeId] = 0;
                drCity[CS.NotificationTypeName] = Caption;
                dt.Rows.InsertAt(drCity, 0);
            }
            ddl.DataSource = dt;
            ddl.DataValueField = CS.NotificationTypeId;
            ddl.DataTextField = CS.NotificationTypeName;
            ddl.DataBind();
            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        public static DataTable GetLanguageDt()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.LanguageId, typeof(int));
            dt.Columns.Add(CS.LanguageName, typeof(string));
            // Iterates as Enum and converts each member with Convert.ToInt32, so it works for
            // int-based enums.
            foreach (Enum item in Enum.GetValues(typeof(eLanguage)))
            {
                dt.Rows.Add(Convert.ToInt32(item), ((eLanguage)item).ToString());
            }
            return dt;
        }
        public static void GetLanguageddl(ref DropDownList ddl, String Caption)
        {
            DataTable dt = GetLanguageDt();
            // The caption row is always inserted here too, as in the designation list.
            DataRow drCity = dt.NewRow();
            drCity[CS.LanguageId] = 0;
            drCity[CS.LanguageName] = Caption;
            dt.Rows.InsertAt(drCity, 0);
            ddl.DataSource = dt;
            ddl.DataValueField = CS.LanguageId;
            ddl.DataTextField = CS.LanguageName;
            ddl.DataBind();
            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }
        public static DataTable GetProviderCompanyDt()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.ProviderId, typeof(int));
            dt.Columns.Add(CS.ProviderName, typeof(string));
            foreach (object item in Enum.GetValues(typeof(eSMSProvider)))
            {
                dt.Rows.Add(Convert.ToInt32(item), ((eSMSProvider)item).ToString());
            }
            return dt;
        }
        public static void GetProviderCompanyddl(ref DropDownList ddl, String Caption)
        {
            DataTable dt = GetProviderCompanyDt();
            // The placeholder with id 0 is added only when a caption is present.
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow drCity = dt.NewRow();
                drCity[CS.ProviderId] = 0;
                drCity[CS.ProviderName] = Caption;
                dt.Rows.InsertAt(drCity, 0);
            }
            ddl.DataSource = dt;
            ddl.DataValueField = CS.ProviderId;
            ddl.DataTextField = CS.ProviderName;
            ddl.DataBind();
            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        public static DataTable GetApprovalStatusDt()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.ApprovalStatusId, typeof(int));
            dt.Columns.Add(CS.ApprovalStatusName, typeof(string));
            foreach (object item in Enum.GetValues(typeof(eApprovalStatus)))
            {
                dt.Rows.Add(Convert.ToInt32(item), ((eApprovalStatus)item).ToString());
            }
            return dt;
        }
        public static void GetApprovalStatusddl(ref DropDownList ddl, String Caption)
        {
            DataTable dt = GetApprovalStatusDt();
            // Same caption rule as the provider list: a placeholder only for a non-empty caption.
            if (!Caption.zIsNullOrEmpty())
            {
                DataRow drCity = dt.NewRow();
                drCity[CS.ApprovalStatusId] = 0;
                drCity[CS.ApprovalStatusName] = Caption;
                dt.Rows.InsertAt(drCity, 0);
            }
            ddl.DataSource = dt;
            ddl.DataValueField = CS.ApprovalStatusId;
            ddl.DataTextField = CS.ApprovalStatusName;
            ddl.DataBind();

            // Preselects the only real option when the caption is present and the list holds one
            // option.
            if (!Caption.zIsNullOrEmpty() && ddl.Items.Count == 2)
                ddl.SelectedIndex = 1;
        }

        ///// <summary>
        /////this method convert list to string
        ////</summary>
        public static string GetParaIn(List<int> lstPera, bool SetDefaultValue)
        {
            // Joins the ids with commas and no spaces, adding a separator only once the string is
            // non-empty. [3, 7, 9] gives "3,7,9".
            string PeraIn = string.Empty;
            foreach (int item in lstPera)
                PeraIn += (PeraIn.zIsNullOrEmpty()) ? item.ToString() : "," + item.ToString();

            // An empty input with SetDefaultValue gives "0". Without it, the result is an empty
            // string.
            if (SetDefaultValue)
                if (PeraIn.zIsNullOrEmpty())
                    PeraIn = "0";
            return PeraIn;
        }

        /// <summary>
        /////this method convert list to string
        ////</summary>
        public static string GetParaIn(List<string> lstPera, bool SetDefaultValue)
        {
            string PeraIn = string.Empty;
            // String version of the join. Items are appended as is, so an item that already holds
            // a comma adds extra entries to the result.
            foreach (string item in lstPera)
                PeraIn += (PeraIn.zIsNullOrEmpty()) ? item : "," + item;

            if (SetDefaultValue)
                if (PeraIn.zIsNullOrEmpty())
                    PeraIn = "0";
            return PeraIn;
        }


        public static string GetParaIn(ListBox lstPera, bool GetSelectedValue, bool SetDefaultValue)
        {
            List<int> LstInput = new List<int>();
            // GetSelectedValue = true collects the selected items and false collects the
            // unselected ones. Each value goes through zToInt().Value, so item values must be
            // numeric.
            foreach (ListItem item in lstPera.Items)
                if ((GetSelectedValue && item.Selected) || (!GetSelectedValue && !item.Selected))
                    LstInput.Add(item.Value.zToInt().Value);
            // Goes through the List<int> overload, which applies the same comma join and "0"
            // default.
            return GetParaIn(LstInput, SetDefaultValue);
        }
        public static string GetParaIn(CheckBoxList lstPera, bool GetSelectedValue, bool SetDefaultValue)
        {
            string PeraIn = string.Empty;
            List<int> LstInput = new List<int>();
            // Same selection rule as the ListBox overload, applied to CheckBoxList items.
            foreach (ListItem item in lstPera.Items)
                if ((GetSelectedValue && item.Selected) || (!GetSelectedValue && !item.Selected))
                    LstInput.Add(item.Value.zToInt().Value);
            return GetParaIn(LstInput, SetDefaultValue);
        }


        public static List<int> GetParaIn(ListBox lbxPera, bool GetSelectedValue)
        {
            List<int> lstPera = new List<int>();
            // Returns the ids as a list instead of joining them, using the same
            // selected/unselected rule.
            foreach (ListItem item in lbxPera.Items)
                if ((GetSelectedValue && item.Selected) || (!GetSelectedValue && !item.Selected))
                    lstPera.Add(item.Value.zToInt().Value);
            return lstPera;
        }

        /// <summary>
        ///this method Convert DataTable to string
        ////</summary>
        public static string GetParaIn(DataTable dtContact, string ColumnName, bool SetDefaultValue)
        {
            string PeraIn = string.Empty;
            // Joins one column of every row in table order, with no sorting or de-duplication,
            // unlike GetParaInDt.
            foreach (DataRow item in dtContact.Rows)
                PeraIn += (PeraIn.zIsNullOrEmpty()) ? item[ColumnName].ToString() : "," + item[ColumnName].ToString();

            if (SetDefaultValue)
                if (PeraIn.zIsNullOrEmpty())
                    PeraIn = "0";
            return PeraIn;
        }

        /// <summary>
        /////this method convert DataTable to List<int>
        ////</summary>
        public static List<int> GetListFromDT(DataTable dtContact, string ColumnName)
        {
            List<int> LstContactId = new List<int>();
            // Each cell is converted with zToIntVal, so one entry is added per row.
            foreach (DataRow item in dtContact.Rows)
                LstContactId.Add(item[ColumnName].zToIntVal());
            return LstContactId;
        }


        ///// <summary>
        /////this method GetPageList
        ////</summary>
        public static List<string> GetPageList()
        {
            List<string> lstPageName = new List<string>();
            // Reads only .aspx files directly in the site root, not in subfolders.
            string[] files = Directory.GetFiles(HttpContext.Current.Server.MapPath("/"), "*.aspx", SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                // Keeps the text after the last backslash and before the first dot, lower-cased.
                // "Default.aspx" becomes "default".
                string filename = file.Substring(file.LastIndexOf("\\") + 1);
                lstPageName.Add(filename.Substring(0, filename.IndexOf(".")).ToLower());
            }
            return lstPageName;
        }



        /// <summary>
        ///this method Convert DataTable column value to <string>
        ////</summary>
        public static string GetParaInDt(DataTable dtPera, string ColumnsName, bool SetDefaultValue)
        {
            try
            {
                // The values are sorted as strings before joining, so numbers follow text order.
                // The column values "9", "10", "9" become "10,9".
                List<string> lstPera = GetlstParaInDt(dtPera, ColumnsName, SetDefaultValue);
                return GetParaIn(lstPera, SetDefaultValue);
            }
            catch
            {
                // Any failure, for example a missing column or a null table, gives an empty string
                // rather than "0".
                return "";
            }
        }
        public static List<string> GetlstParaInDt(DataTable dtPera, string ColumnsName, bool SetDefaultValue)
        {
            List<string> lstPera = new List<string>();
            try
            {
                // An empty table returns an empty list. A missing column or a null table is caught
                // below and also gives an empty list.
                if (dtPera.Rows.Count > 0)
                {
                    // Converts every cell to text (DBNull becomes an empty string), sorts, and
                    // then removes duplicates. The sort order still holds after Distinct.
                    lstPera = dtPera.AsEnumerable().Select(x => Convert.ToString(x[ColumnsName])).OrderBy(x => x).ToList();
                    lstPera = lstPera.Distinct().Select(s => s).ToList();
                }
            }
            catch { }
            return lstPera;
        }
        public static List<int> GetIntlstParaInDt(DataTable dtPera, string ColumnsName, bool SetDefaultValue)
        {
            List<int> lstPera = new List<int>();
            try
            {
                if (dtPera.Rows.Count > 0)
                {
                    // A DBNull cell passes the null check, and Convert.ToInt32 then throws. That
                    // exception sends control to the recovery path below.
                    lstPera = dtPera.AsEnumerable().Where(x => x[ColumnsName] != null).Select(x => Convert.ToInt32(x[ColumnsName])).OrderBy(x => x).ToList();
                    lstPera = lstPera.Distinct().Select(s => s).ToList();
                }
            }
            catch (Exception)
            {
                #region Is New Index Not Set
                try
                {
                    DataRow[] FilterDataRow;
                    // Retries on only the rows where the column is not null. DataTable.Select
                    // takes an expression, so the column name must be valid in that syntax.
                    FilterDataRow = dtPera.Select(ColumnsName + " IS NOT NULL");
                    // CopyToDataTable throws on an empty array, so Clone is used to keep an empty
                    // table with the same columns.
                    dtPera = FilterDataRow.Length > 0 ? FilterDataRow.CopyToDataTable() : dtPera.Clone();
                    if (dtPera.Rows.Count > 0)
                    {
                        // Same numeric conversion and sort as before, now on filtered rows. Values
                        // 5, DBNull, 2, 5 give [2, 5].
                        lstPera = dtPera.AsEnumerable().Where(x => x[ColumnsName] != null).Select(x => Convert.ToInt32(x[ColumnsName])).OrderBy(x => x).ToList();
                        lstPera = lstPera.Distinct().Select(s => s).ToList();
                    }
                }
                catch { }
                #endregion
            }
            // Any failure in the retry leaves the list empty, since it is only assigned after
            // ToList succeeds.
            return lstPera;
        }


        /// <summary>
        ///this method get datatable Row 
        ////</summary>
        public static string GetParaInDt(DataTable dtPera, bool SetDefaultValue)
        {
            // An empty table with SetDefaultValue returns "0" directly. Without it, the empty
            // table gives an empty string through GetParaIn.
            if (SetDefaultValue && dtPera.Rows.Count == 0) return "0";

            // Uses the first column whatever its name, with the same string sort and
            // de-duplication as the named-column overload.
            var lstPera = dtPera.AsEnumerable().Select(x => Convert.ToString(x[0])).OrderBy(x => x).ToList();
            lstPera = lstPera.Distinct().Select(s => s).ToList();
            return GetParaIn(lstPera, SetDefaultValue);
        }
        #endregion

        #region NameValue

        public static string GetNameValue(eNameValue NameValue, int ClientId,string OrgId="")
        {

            // A setting is keyed by NameId and ClientId. OrgId narrows the match only when it is
            // given, so with no OrgId the first row for the client is used whatever its OrgId.
            NameValue param = new NameValue()
            {
                NameId = ((int)NameValue),
                ClientId = ClientId
            };
            if (!OrgId.zIsNullOrEmpty())
                param.OrgId =OrgId;
            DataTable dt = DX.Select(param, new NameValue { Value = string.Empty });
            if (dt.Rows.Count > 0)
                return dt.Rows[0][CS.Value].ToString();

            // On a miss, the built-in default is returned and stored for the next call.
            string Value = GetDefaultValue(NameValue);

            // The insert is started but not awaited, so the value returns before the row is known
            // to exist. OrgId is stored as passed, possibly empty.
            DX.InsertAsync(new NameValue() { ClientId = ClientId, OrgId = OrgId, NameId = ((int)NameValue), Value = Value, Name = NameValue.ToString() });
            return Value;
        }

        public static bool SetNameValue(eNameValue NameValue, string Value, int ClientId, string OrgId = "")
        {

            try
            {
                NameValue param = new NameValue()
                {
                    NameId = ((int)NameValue),
                    ClientId = ClientId
                };
                if (!OrgId.zIsNullOrEmpty())
                    param.OrgId = OrgId;
                // Uses the same key rule as GetNameValue to find an existing row id.
                DataTable dt = DX.Select(param, new NameValue { NameValueId = 0 });
                NameValue nv = new NameValue()
                {
                    NameId = ((int)NameValue),
                    Name = NameValue.ToString(),
                    Value = Value
                };
                if (dt.Rows.Count > 0)
                {
                    // The update object carries NameValueId, NameId, Name and Value but not
                    // ClientId or OrgId, so the row is found by its id.
                    nv.NameValueId = dt.Rows[0][CS.NameValueId].zToInt();
                    DX.UpdateAsync(nv);
                }
                else
                {
                    // Only new rows get ClientId and OrgId. These become the key that later
                    // lookups match on.
                    nv.ClientId = ClientId;
                    nv.OrgId = OrgId;
                    DX.InsertAsync(nv);
                }
                // true means the call was issued. Because UpdateAsync and InsertAsync are not
                // awaited, only exceptions raised before they return are reported as false.
                return true;
            }
            catch
            {
                return false;
            }

        }

        public static string GetDefaultValue(eNameValue NameValue)
        {
            string Value = string.Empty;
            // Fallback values for settings that have no stored row. Any key not listed gets an
            // empty string, which GetNameValue then stores.
            switch (NameValue)
            {
                case eNameValue.ForgotPasswordSMSText:
                    Value = "OTP to Reset Password on Your Account is #OTP#";
                    break;
                case eNameValue.OTPValidMinute:
                    Value = "10";
                    break;
                case eNameValue.SMSSenderID:
                    Value = "TALREVIA";
                    break;
                case eNameValue.SMSAPIKey:
                    Value = "YOUR_SMS_API_KEY";
                    break;
                case eNameValue.SMSUsername:
                    Value = "sms-user";

                    break;
                case eNameValue.SMSPassword:
                    Value = "YOUR_SMS_PASSWORD";
                    break;
                case eNameValue.ReportFontSize:
                    Value = "14";
                    break;
                case eNameValue.ReportFont:
                    Value = "Arial";
                    break;
                case eNameValue.EmailFromEmailId:
                    Value = "";
                    break;
                case eNameValue.EmailFromEmailIdPassword:
                    Value = "";
                    break;
                case eNameValue.EmailFromHost:
                    Value = "smtp.gmail.com";
                    break;
                case eNameValue.EmailFromPort:
                    Value = "587";
                    break;
                case eNameValue.EmailFromUseSSL:
                    Value = "true";
                    break;
                case eNameValue.BarcodeWidth:
                // Width and height share one default.
                case eNameValue.BarcodeHeight:
                    Value = "60";
                    break;
                case eNameValue.WASendingSpeed:
                    // The speed setting is stored as the numeric value of the enum member, not its
                    // name.
                    Value = ((int) eMessageSpeed.OneMessagePerSec).ToString();
                    break;
                default:
                    Value = string.Empty;
                    break;
            }
            return Value;

        }
        #endregion

        #region Convert Name Value
        public static string GetDescription(Enum eInput)
        {
            // Finds the member by its name and returns its DescriptionAttribute text. A value with
            // no named member (ToString gives digits), or a member with no attribute, returns
            // ToString().
            Type type = eInput.GetType();
            MemberInfo[] memInfo = type.GetMember(eInput.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }
            return eInput.ToString();
        }

        public static string GetEnumDescriptionValue(Enum eInput, int Index = 1)
        {
            Type type = eInput.GetType();
            MemberInfo[] memInfo = type.GetMember(eInput.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                // Reads DescriptionWithValueAttribute. Index 3 picks Value3, 2 picks Value2, and
                // any other number, including the default 1, picks Value.
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionWithValueAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    if (Index == 3)
                        return ((DescriptionWithValueAttribute)attrs[0]).Value3;

                    if (Index == 2)
                        return ((DescriptionWithValueAttribute)attrs[0]).Value2;

                    return ((DescriptionWithValueAttribute)attrs[0]).Value;
                }
            }
            // A member without the attribute returns its own name whatever Index is.
            return eInput.ToString();
        }

        public static string GetEnumValueFromDescription<T>(string description)
        {
            if (description.zIsNullOrEmpty()) return "";
            try
            {
                Type type = typeof(T);
                if (!type.IsEnum) return "";
                // The comparison ignores case. Fields with a DescriptionAttribute match only on
                // the description; all other fields match on their name.
                foreach (var field in type.GetFields())
                {
                    if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                    {
                        if (attribute.Description.ToUpper() == description.ToUpper())
                            return field.GetValue(null).ToString();
                    }
                    else
                    {
                        if (field.Name.ToUpper() == description.ToUpper())
                            return field.GetValue(null).ToString();
                    }
                }
            }
            catch
            {
                return "";
            }

            return "";
        }

        public static string GetEnumFromDescription<T>(string EnumDescription)
        {
            // The input is lower-cased and all spaces are removed before matching, and
            // descriptions get the same treatment below.
            EnumDescription = EnumDescription?.ToLower().Replace(" ", "");
            if (EnumDescription.zIsNullOrEmpty())
                return EnumDescription;
            Type type = typeof(T);
            if (type.BaseType != typeof(Enum))
                return EnumDescription;
            // The first member whose normalized description contains the input, or is contained in
            // it, wins. A short input can therefore match an unrelated member that comes earlier
            // in Enum.GetValues order.
            foreach (Enum item in Enum.GetValues(type))
            {
                string ItemDescription = GetDescription(item).ToLower().Replace(" ", "");
                if (ItemDescription.Contains(EnumDescription) || EnumDescription.Contains(ItemDescription))
                    return item.ToString();
            }
            // With no match, the normalized input is returned, not the original. "New Delhi" comes
            // back as "newdelhi".
            return EnumDescription;
        }
        public static TEnum GetEnumFromName<TEnum>(string EnumName) where TEnum : struct
        {
            TEnum ident = default(TEnum);

            try
            {
                // Parsing ignores case and accepts numeric strings as well. When parsing fails,
                // ident is left at default(TEnum), usually the member with value 0.
                Enum.TryParse(EnumName, true, out ident);
            }
            catch
            { }
            return ident;
        }

        public static int GetEnumIdFromValue<T>(string EnumValue)
        {
            if (EnumValue.zIsNullOrEmpty())
                return 0;
            Type type = typeof(T);
            if (type.BaseType != typeof(Enum))
                return 0;
            // Matches against the first attribute value (Index 1) in both directions, as
            // GetEnumFromDescription does, and returns the numeric value of the first hit.
            foreach (Enum item in Enum.GetValues(type))
            {
                string ItemValue = GetEnumDescriptionValue(item);
                if (ItemValue.Contains(EnumValue) || EnumValue.Contains(ItemValue))
                    return Convert.ToInt32(item);


            }
            return 0;
        }


        public static string GetGSTState(string place_of_supply)
        {
            // Parses by member name with case-sensitive matching, and numeric strings also parse.
            // When parsing fails, State is 0.
            Enum.TryParse(place_of_supply == null ? "" : place_of_supply.ToString(), out eGSTState State);
            // With State 0, the result is the description of the zero member if one exists,
            // otherwise the text "0".
            return GetDescription(State);
        }
        public static int GetGSTStateCode(string place_of_supply)
        {
            Enum.TryParse(place_of_supply == null ? "" : place_of_supply.ToString(), out eGSTState State);
            // Returns the numeric value of the parsed member, or 0 when parsing fails.
            return (int)State;
        }


        #endregion

        #region Enum to ListBox
        public static void FillDaylbx<T>(ref ListBox lbxDay, String Caption) where T : struct
        {
            // The table's Name column becomes the display text and its Id column the value, the
            // same layout FillEnumddl binds.
            DataTable dt = GetEnumDt<T>(Caption);
            lbxDay.DataSource = dt;
            lbxDay.DataTextField = CS.Name;
            lbxDay.DataValueField = CS.Id;
            lbxDay.DataBind();
        }
        public static void FillEnumddl<T>(ref DropDownList ddlDay, String Caption) where T : struct
        {
            DataTable dt = GetEnumDt<T>(Caption);
            ddlDay.DataSource = dt;
            ddlDay.DataTextField = CS.Name;
            ddlDay.DataValueField = CS.Id;
            ddlDay.DataBind();
        }

        /// <summary>
        /// Builds the caption from the enum type name without its first character. For eLanguage,
        /// Search gives "--All Language--" and Select gives "--Select Language--". Any other
        /// purpose passes an empty caption.
        /// </summary>
        public static DataTable GetEnumDt<T>(eUsePurpuse UsePurpuse) where T : struct
        {
            string Caption = "";
            Type type = typeof(T);
            if (UsePurpuse == eUsePurpuse.Search)
                Caption = "--All " + type.Name.Substring(1, (type.Name.Length - 1)) + "--";
            else if (UsePurpuse == eUsePurpuse.Select)
                Caption = "--Select " + type.Name.Substring(1, (type.Name.Length - 1)) + "--";

            return GetEnumDt<T>(Caption);
        }
        #endregion
    }
}
