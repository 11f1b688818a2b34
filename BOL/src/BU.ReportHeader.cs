/*
 * Builds the HTML headers and data files behind the dynamic report page, filling ##Name##
 * placeholders in HTML templates. OpenCustomeReport first makes sure a ReportTemplate exists for
 * the client and page, creating one when missing and linking the stored GridHelper rows to it. It
 * then trims the DataTable to the requested columns and writes it as JSON to a .txt file under the
 * temp download folder. Finally it opens DynamicReport.aspx with that file name, either through a
 * startup script or a redirect. GetReportHeader and GetPageHeader load an HTML template and swap
 * each tag that GetTag finds for the same-named column value from the first row of a DataTable.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Web.UI;
using System.Web;
using Newtonsoft.Json.Linq;
using Utility;

namespace BOL
{
    public partial class BU
    {
        /// <summary>
        /// Needs a current HttpContext: the output folder is mapped with Server.MapPath, and the
        /// result is shown through a startup script on the current Page or through a redirect.
        /// lstColName is changed in place, so the caller sees the list with unknown column names
        /// removed.
        /// </summary>
        public static void OpenCustomeReport(ePage Report, DataTable dt, List<string> lstColName, string OrgId, bool IsOpenInNewTab = true)
        {
            ReportTemplate obj = new ReportTemplate
            {
                ClientId = BU.GetClientId(),
                ePage = (int)Report
            };

            // On the first call for this client and page, creates the template record and attaches
            // the GridHelper rows stored for the same client and page to it.
            if (DX.SelectCount(obj) == 0)
            {
                obj.ReportName = BU.GetDescription(Report).ToString();
                obj.eStatus = Validation.zToInt(eStatus.Active);
                // The value DX.Insert returns is kept as the template id because the GridHelper
                // rows below are linked to it.
                obj.ReportTemplateId = DX.Insert(obj);

                /*... Copy default columns from gridhelper ...*/
                List<GridHelper> lstDefaultColumns = DX.SelectList<GridHelper>(new GridHelper()
                {
                    ClientId = BU.GetClientId(),
                    ePage = Validation.zToInt(Report),
                });

                foreach (GridHelper gh in lstDefaultColumns)
                {
                    gh.ReportTemplateId = obj.ReportTemplateId;
                    DX.UpdateAsync(gh);
                }
            }

            string PageHeader = GetPageHeader(dt, Report);
            // Removes requested names that dt lacks. After each removal the index steps back,
            // because the next name has shifted into slot i. Example: [A, X, B] with no column X
            // removes X at i=1, sets i back to 0, and the loop resumes at i=1 with B.
            for (int i = 0; i < lstColName.Count; i++)
            {
                if (!dt.Columns.Contains(lstColName[i]))
                {
                    lstColName.Remove(lstColName[i]);
                    i--;
                }
            }
            // Projects dt onto the remaining columns in lstColName order, without removing
            // duplicate rows because distinct is false.
            dt = new DataView(dt).ToTable(false, lstColName.ToArray());
            // The same name goes into the ds query parameter, so the viewer page can locate the
            // file written below.
            string file = Report.ToString() + BU.GetDateTimeName();
            // JSON.NET writes a DataTable as an array of objects keyed by column name.
            string json = JsonConvert.SerializeObject(dt);
            string path = HttpContext.Current.Server.MapPath(BU.GettempDownloadPath() + "/" + CS.DynamicReport);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            path = path + "/" + file + ".txt";
            File.WriteAllText(path, json);
            // Only OrgId is URL-encoded; the file name and the numeric page value are appended as
            // they are.
            string url = "DynamicReport.aspx?ds=" + file + "&OrgId=" + HttpUtility.UrlEncode(OrgId) + "&Page=" + ((int)Report).ToString();
            if (IsOpenInNewTab)
            {
                Page page = HttpContext.Current.Handler as Page;
                ScriptManager.RegisterStartupScript(page, typeof(Page), "OpenWindow", "OpenNewWindow('" + url + "');", true);
            }
            else
            {
                // With endResponse true the current request ends here, so no code after this call
                // runs.
                HttpContext.Current.Response.Redirect(url, true);
            }
        }

        /// <summary>
        /// dt must have at least one row, or Rows[0] throws before any replacement.
        /// </summary>
        public static void ReplaceHashTag(DataTable dt, ref string PageHeader, string TagId = "##")
        {
            ReplaceHashTag(dt.Rows[0], ref PageHeader, TagId);
        }

        /// <summary>
        /// A tag whose name is not a column of dr makes the indexer throw; the empty catch swallows
        /// it, so that tag stays in the text. Example: '##OrganizationName## - ##X##' with
        /// OrganizationName 'ABC' becomes 'ABC - ##X##'.
        /// </summary>
        public static void ReplaceHashTag(DataRow dr, ref string PageHeader, string TagId = "##")
        {
            // Turns encoded ampersands back into '&' before tags are located.
            PageHeader = PageHeader.Replace("&amp;", "&");
            List<string> lstIdAndTableAndColumn = GetTag(PageHeader, TagId);

            foreach (string col in lstIdAndTableAndColumn)
            {
                try
                {
                    // Replace swaps every occurrence, so a tag repeated in the header is filled
                    // everywhere in one pass.
                    PageHeader = PageHeader.Replace(TagId + col + TagId, dr[col].ToString());
                }
                catch { }
            }
        }

        /// <summary>
        /// Each pass skips past an opening marker, takes the text up to the next marker as a name,
        /// then skips past that closing marker. Example with '##': 'a ##X## b ##Y##' gives [X, Y].
        /// An opening marker with no closing one makes IndexOf return -1, and Substring then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        static List<string> GetTag(string PageHeader, string TagId)
        {
            List<string> lstIdAndTableAndColumn = new List<string>();
            while (PageHeader.Contains(TagId))
            {
                PageHeader = PageHeader.Substring(PageHeader.IndexOf(TagId) + TagId.Length);
                lstIdAndTableAndColumn.Add(PageHeader.Substring(0, PageHeader.IndexOf(TagId)));
                PageHeader = PageHeader.Substring(PageHeader.IndexOf(TagId) + TagId.Length);
            }
            return lstIdAndTableAndColumn;
        }

        /// <summary>
        /// Returns true only for these integral and floating-point types; long and Int64 are the
        /// same type. Byte, unsigned and nullable types return false.
        /// </summary>
        public static bool IsSummarableDataType(Type DataType)
        {
            return (DataType == typeof(Int64) || DataType == typeof(Int16) || DataType == typeof(Int32)
                || DataType == typeof(long) || DataType == typeof(decimal) || DataType == typeof(double)
                || DataType == typeof(float));
        }

        /// <summary>
        /// Adds a CS.Photo column to dtSource. Each row gets an img tag whose width comes from
        /// CS.zPhotoWidth and whose source is the W100xH100 file path for that row's id in Folder.
        /// Adding fails if a column with the CS.Photo name already exists.
        /// </summary>
        public static void AddPhotoColumn(ref DataTable dtSource, string IdColumnName, eFolder Folder)
        {
            dtSource.Columns.Add(CS.Photo);
            string imgSrc = "<img style = 'width:" + CS.zPhotoWidth + "px;' src=\'";
            foreach (DataRow r in dtSource.Rows)
            {
                string PhotoPath = GetFilePath(true, ePhotoSize.W100xH100, Folder, r[IdColumnName].ToString(), false);
                r[CS.Photo] = imgSrc + PhotoPath + "\'/>";
            }
        }

        public static string GetReportHeader(string ReportHeader, ePage Report, int ReportTemplateId, string OrgId)
        {
            if (string.IsNullOrEmpty(ReportHeader))
                ReportHeader = GetReportHeader(Report);

            string LogoPath = GetFilePath(true, ePhotoSize.Original, eFolder.ClientProfile, GetClientId().ToString(), false);
            // Falls back to the blank system image when no logo file exists at the computed path.
            ReportHeader = ReportHeader.Replace("##LogoPath##", File.Exists(LogoPath) ? LogoPath : GetSystemImage(eSystemImage.Blank));

            // If the first lookup returns an ErrorMessage, the organization is read again through
            // ZU.GetOrganizationFromLocalDB.
            BOL.ZOHO.Organization org = ZU.Get<BOL.ZOHO.Organization>(OrgId, OrgId, false, string.Empty, "", eZohoApp.ZohoBooks,true);
            if (!Validation.zIsNullOrEmpty(org.ErrorMessage))
                org = ZU.GetOrganizationFromLocalDB(OrgId, GetClientId());

            DataTable dt = new DataTable();

            string OrgAddress = "";
            string OrgStreet = org.address.street_address1.Replace("'", "");
            string OrgStreet2 = org.address.street_address2.Replace("'", "");
            string OrgCity = org.address.city;
            string OrgZip = org.address.zip;
            string OrgState = org.address.state;
            string OrgCountry = org.address.country;
            // Every later part is appended only when the text so far is non-empty, so an empty
            // first street line leaves the whole address empty. Zip follows city with ' | ', or
            // with ', ' when city is empty. Example: 'Road 1', city 'Pune', zip '411001', country
            // 'India' gives 'Road 1, Pune | 411001, India'.
            OrgAddress = OrgStreet;
            if(!Validation.zIsNullOrEmpty(OrgAddress) && !Validation.zIsNullOrEmpty(OrgStreet2))
                OrgAddress += ", " + OrgStreet2;
            if(!Validation.zIsNullOrEmpty(OrgAddress) && !Validation.zIsNullOrEmpty(OrgCity))
                OrgAddress += ", " + OrgCity;
            if(!Validation.zIsNullOrEmpty(OrgAddress) && !Validation.zIsNullOrEmpty(OrgZip))
                OrgAddress += (Validation.zIsNullOrEmpty(OrgCity) ? ", " : " | ") + OrgZip;
            if(!Validation.zIsNullOrEmpty(OrgAddress) && !Validation.zIsNullOrEmpty(OrgState))
                OrgAddress += ", " + OrgState;
            if(!Validation.zIsNullOrEmpty(OrgAddress) && !Validation.zIsNullOrEmpty(OrgCountry))
                OrgAddress += ", " + OrgCountry;

            // These are expression columns whose expression is a quoted literal, so the single row
            // reads a constant. Quotes are removed from the name and the address but doubled in
            // the phone, email and title; both ways keep the literal valid.
            dt.Columns.Add("OrganizationName", typeof(string), "'" + org.name.Replace("'", "") + "'");
            dt.Columns.Add("OrganizationMobile", typeof(string), "'" + (org.phone ?? "").Replace("'", "''") + "'");
            dt.Columns.Add("OrganizationEmail", typeof(string), "'" + (org.email ?? "").Replace("'", "''") + "'");
            dt.Columns.Add("OrganizationAddress", typeof(string), "'" + OrgAddress.Replace("'", "") + "'");
            dt.Columns.Add("PrintDate", typeof(string), "'" + IndianDateTime.Today.ToString(CS.ddMMyyyy) + "'");
            dt.Columns.Add("PrintTime", typeof(string), "'" + IndianDateTime.Now.ToString(CS.hhmmtt) + "'");
            string ReportTitle = GetDescription(Report);
            // Uses the template's stored ReportName; when no row matches, [0] throws and the enum
            // description is kept.
            try
            {
                ReportTitle = DX.SelectList<ReportTemplate>(new ReportTemplate
                {
                    ReportTemplateId = ReportTemplateId
                })[0].ReportName;
            }
            catch
            { }
            dt.Columns.Add("ReportTitle", typeof(string), "'" + (ReportTitle ?? "").Replace("'", "''") + "'");
            // DispatchEmail is a plain column left empty, so a ##DispatchEmail## tag is replaced
            // with an empty string.
            dt.Columns.Add("DispatchEmail");
            // ReplaceHashTag reads Rows[0], so exactly one row is added for the expression columns
            // to evaluate on.
            dt.Rows.Add(dt.NewRow());

            ReplaceHashTag(dt, ref ReportHeader, "##");
            return ReportHeader;
        }

        private static string GetReportHeader(ePage Report)
        {
            string PageHeader = string.Empty;
            switch (Report)
            {
                default:
                    // Every ePage value takes this default branch.
                    PageHeader = File.ReadAllText(GetSystemReportPath(true) + @"BooksReport.html");
                    break;
            }
            return PageHeader;
        }

        /// <summary>
        /// Reads '&lt;Report&gt;PageHeader.html' from the system report path and fills its tags
        /// from the first row of dtReportSource. A missing file or any other outer failure returns
        /// an empty string, and a failing tag stays unreplaced.
        /// </summary>
        public static string GetPageHeader(DataTable dtReportSource, ePage Report)
        {
            string FileName = Report.ToString() + "PageHeader";
            string PageHeader = string.Empty;

            try
            {
                string FullPath = BU.GetSystemReportPath(true) + FileName + ".html";
                PageHeader = File.ReadAllText(FullPath);
                List<string> lstIdAndTableAndColumn = GetTag(PageHeader, "##");
                foreach (string col in lstIdAndTableAndColumn)
                {
                    try
                    {
                        PageHeader = PageHeader.Replace("##" + col + "##", dtReportSource.Rows[0][col].ToString());
                    }
                    catch { }
                }
            }
            catch { }

            return PageHeader;
        }
    }
}
