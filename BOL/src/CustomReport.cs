/*
 * Builds an HTML report from a data table and a per-column layout table (the "grid helper"), and
 * returns the filled-in Report.html template. SetReport loads or accepts the layout, adds default
 * rows for unknown source columns, adds accumulator columns, then sorts, filters, drops and
 * reorders the data. AppendReport recurses over the group columns in order, splitting rows by each
 * distinct group value. SetTableBody writes a group header block, the detail rows and a group
 * subtotal row; AddSummaryRow later prints and resets the accumulated totals. The layout table,
 * group list, header and table tag are static fields shared by all methods, so SetReport holds a
 * lock for the whole build.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;

namespace BOL
{
    public static class CustomReport
    {
        /// <summary>
        /// Titles of the group columns in group order, refilled on each SetReport call;
        /// SetTableBody only writes the group header block when this list is non-empty.
        /// </summary>
        static List<string> lstGroupColumn = new List<string>();
        /// <summary>
        /// Opening table tag with the report font, rebuilt by SetReport and reused by AppendReport
        /// each time a page break starts a new table.
        /// </summary>
        static string StartTableTag = CS.table;
        /// <summary>
        /// Header HTML set by SetReport and repeated after every page break written by
        /// AppendReport.
        /// </summary>
        static string ReportHeader = "";
        /// <summary>
        /// Layout rows for the current report, one per column, read by every method below; it is
        /// replaced on each SetReport call.
        /// </summary>
        static DataTable dtGridHelper;
        /// <summary>
        /// Column titles ending in this suffix (any case) have the suffix stripped in the column
        /// header and no caption cell in the group header.
        /// </summary>
        static string HideHeaderCaption = "hide";
        /// <summary>
        /// Serializes SetReport calls, because each call rewrites the shared static fields above.
        /// </summary>
        static readonly object ReportLock = new object();
        /// <summary>
        /// Evaluated once, when the type is first initialized, not on each report.
        /// </summary>
        static int? ReportFontSize = BU.GetNameValue(eNameValue.ReportFontSize, BU.GetClientId(), "").zToInt();
        public static string SetReport(DataTable dtGridHelperIn, DataTable dtSource, ePage Report, int ReportTemplateId, string PageHeader, bool IsLoadDefaultReport, string OrgId)
        {
            // The whole build runs under the lock so two reports cannot interleave their changes
            // to dtGridHelper, lstGroupColumn, ReportHeader and StartTableTag.
            lock (ReportLock)
            {
            // Group titles from an earlier report must not carry over into this one.
            lstGroupColumn.Clear();
            string DiaPath = BU.GetSystemReportPath(false);
            string AppPath = BU.GetSystemReportPath(true);
            // The template is read from the application report path, but the ##FullPath##
            // placeholder later receives the path returned by the false variant.
            string ReportText = System.IO.File.ReadAllText(AppPath + "Report.html");
            ReportText = ReportText.Replace("##" + CS.FontFamily + "##", BU.GetNameValue(eNameValue.ReportFont, BU.GetClientId(), ""));
            // With no layout passed in, the saved layout rows for this client, page and template
            // are fetched and then passed to BU.SetDefaultReportFormat by reference.
            if (dtGridHelperIn == null)
            {
                dtGridHelper = DX.Select(new GridHelper { ClientId = BU.GetClientId(), ePage = (int)Report, ReportTemplateId = ReportTemplateId });
                BU.SetDefaultReportFormat(ref dtGridHelper, Report, IsLoadDefaultReport);
            }
            else
                dtGridHelper = dtGridHelperIn;

            // Adds an empty Index column to the data only when the layout names one; AppendReport
            // fills it with row numbers 1, 2, 3 within each innermost group.
            if (!dtSource.Columns.Contains(CS.Index) && dtGridHelper.Select(CS.ColumnName + "='" + CS.Index + "'").Length > 0)
                dtSource.Columns.Add(CS.Index);

            // Source columns with no layout row get default rows, so every column below can be
            // looked up by name or title.
            AddNewColumn(dtSource, ref dtGridHelper);

            // Grand-total accumulator on each layout row; SetTableBody adds each group subtotal
            // into it and AddSummaryRow prints it at the end of the report.
            DataColumn dcSummary = new DataColumn(CS.ReportSummary, typeof(decimal));
            dcSummary.DefaultValue = 0;
            dtGridHelper.Columns.Add(dcSummary);

            // One extra decimal accumulator per column whose group summary flag is 1, named after
            // that column's title; for a group column titled Region, every layout row gains a
            // RegionSummary cell that collects that column's subtotal for the current Region
            // group.
            foreach (DataRow dr in dtGridHelper.Rows)
            {
                if (Convert.ToInt32(dr[CS.eGroupSummary]) == 1)
                {
                    dcSummary = new DataColumn(dr[CS.ColumnTitle].ToString() + "Summary", typeof(decimal));
                    dcSummary.DefaultValue = 0;
                    if (!dtGridHelper.Columns.Contains(dcSummary.ColumnName)) dtGridHelper.Columns.Add(dcSummary);
                }
            }

            // Holds the last value printed for a group column, so SetTableBody can skip repeating
            // an unchanged group value.
            dtGridHelper.Columns.Add(CS.PreviousGroupValue);
            // ApplySort reads the Filter cell of every layout row, so the column must exist even
            // when the saved layout has none.
            if (!dtGridHelper.Columns.Contains(CS.Filter))
                dtGridHelper.Columns.Add(CS.Filter);

            // A clone keeps the schema even when no column is grouped; AppendReport then sees zero
            // rows and writes the detail rows directly.
            DataTable dtGroupColumn = dtGridHelper.Clone();
            //Select Group Column
            DataRow[] drs = dtGridHelper.Select(CS.eGroup + " = " + ((int)eGroup.Group).ToString(), CS.GroupSrNo);
            if (drs.Length > 0)
                dtGroupColumn = drs.CopyToDataTable();
            // Group positions are renumbered 0, 1, 2 in GroupSrNo order, so AppendReport's
            // recursion, which orders by GroupSrNo, keeps this order.
            for (int Index = 0; Index < dtGroupColumn.Rows.Count; Index++)
            {
                lstGroupColumn.Add(dtGroupColumn.Rows[Index][CS.ColumnTitle].ToString());
                dtGroupColumn.Rows[Index][CS.GroupSrNo] = Index;
            }


            // Guarded because CopyToDataTable throws on an empty row set.
            if (dtGridHelper.Rows.Count > 0)
                dtGridHelper = dtGridHelper.Select("", "ColumnSrNo, eShowColumn").CopyToDataTable();

            // Column numbers become a gap-free 1..n sequence, so they can serve as target ordinals
            // in the loop below.
            for (int Index = 1; Index <= dtGridHelper.Rows.Count; Index++)
            {
                dtGridHelper.Rows[Index - 1][CS.ColumnSrNo] = Index;
            }
            int ColumnDeleted = 0;
            // Runs before the copy and before the renames, because sort and filter expressions use
            // the original column names; the ref parameter may replace dtSource with a new table.
            ApplySort(ref dtSource);
            // Removals and renames below act on this copy.
            DataTable dtDetailFiltered = dtSource.Copy();

            foreach (DataRow dr in dtGridHelper.Rows)
            {
                // After this loop, every remaining data column carries its layout title instead of
                // its name; all later lookups therefore match layout rows by ColumnTitle.
                if (dtDetailFiltered.Columns.Contains(dr[CS.ColumnName].ToString()))
                {
                    object yy = dr["ColumnName"];
                    try
                    {
                        // Only hidden columns that are not grouped are dropped; hidden group
                        // columns stay, because their values drive the grouping and are hidden
                        // later through IsShowGroupColumn.
                        if (Convert.ToInt32(dr[CS.eShowColumn]) == 2 && Convert.ToInt32(dr[CS.eGroup]) == 2)
                        {
                            dtDetailFiltered.Columns.Remove(dr[CS.ColumnName].ToString());
                            ColumnDeleted++;
                        }
                        else
                        {
                            // Each removal shifts later columns left, so the target ordinal is
                            // reduced by the removals so far. For example, if column 2 was
                            // removed, the row numbered 3 moves to ordinal 3 - 1 - 1 = 1.
                            int ColumnIndex = Convert.ToInt32(dr[CS.ColumnSrNo]) - ColumnDeleted - 1;
                            if (dtDetailFiltered.Columns.Count > ColumnIndex)
                                dtDetailFiltered.Columns[dr[CS.ColumnName].ToString()].SetOrdinal(ColumnIndex);
                            dtDetailFiltered.Columns[dr[CS.ColumnName].ToString()].ColumnName = dr[CS.ColumnTitle].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        string e = ex.Message;
                    }
                }
                else
                    ColumnDeleted--;
            }

            // Stored in the shared field, so page breaks inside AppendReport repeat the same
            // header.
            ReportHeader = BU.GetReportHeader("", Report, ReportTemplateId, OrgId);
            StartTableTag = SetTagFont("Table");

            string ReportTable = StartTableTag;

            // For bill-type reports, the item table is placed inside the caller's PageHeader at
            // its ##ReportItem## placeholder, and the template's own header placeholder is
            // blanked.
            if (BU.IsBillTypeReport(Report))
            {
                ReportText = ReportText.Replace("##ReportHeader##", "");

                string BillReportText = "<table class='no-border'>" + CS.thead;
                BillReportText += GetPageHeaderHTML(dtDetailFiltered);
                BillReportText += CS.tbody;
                AppendReport(dtGroupColumn, dtDetailFiltered, PageHeader, ref BillReportText);
                // A nested group summary may already have closed the body; this avoids a second
                // closing tag.
                if (!BillReportText.EndsWith(CS.tbody_)) BillReportText += CS.tbody_;
                BillReportText += CS.table_;
                ReportTable = PageHeader.Replace("##ReportItem##", BillReportText);
                ReportTable = BU.GetReportHeader(ReportTable, Report, ReportTemplateId, OrgId);

            }
            else
            {
                // For other reports, the column header row goes first, optionally preceded by a
                // full-width row containing PageHeader.
                SetTableHeader(dtDetailFiltered, PageHeader, ref ReportTable);

                ReportTable += CS.tbody;
                AppendReport(dtGroupColumn, dtDetailFiltered, PageHeader, ref ReportTable);
                if (!ReportTable.EndsWith(CS.tbody_)) ReportTable += CS.tbody_;
            }

            //Summary Footer
            ReportTable += AddSummaryRow(dtDetailFiltered, CS.ReportSummary);

            ReportTable += CS.table_;
            // Removes this exact tag sequence wherever it occurs in the assembled table HTML.
            ReportTable = ReportTable.Replace("</tfoot></tbody><tfoot>", "");

            ReportText = ReportText.Replace("##FullPath##", DiaPath);
            ReportText = ReportText.Replace("##ReportHeader##", CS.nbsp + ReportHeader);
            ReportText = ReportText.Replace("##ReportTable##", ReportTable);
            return ReportText;
            }
        }

        /// <summary>
        /// Builds an opening tag with inline font styling. With font "Arial" and size "12", "Table"
        /// becomes &lt;Table style='font-family: Arial;font-size: 12px;'&gt;; with neither value,
        /// it returns a bare &lt;Table&gt;.
        /// </summary>
        public static string SetTagFont(string StartTag)
        {
            string Style = "";

            string font = BU.GetReportFont();
            if (!string.IsNullOrEmpty(font))
                Style += "font-family: " + font + ";";

            string size = BU.GetReportFontSize();
            if (!string.IsNullOrEmpty(size))
                Style += "font-size: " + size + "px;";

            if (string.IsNullOrEmpty(Style))
                return "<" + StartTag + ">";
            else
                return "<" + StartTag + " style='" + Style + "'>";
        }

        /// <summary>
        /// Filters, then sorts, the rows using the shared layout, so dtGridHelper must be set
        /// before the call. The ref parameter receives a new table whenever rows are filtered or
        /// sorted.
        /// </summary>
        public static void ApplySort(ref DataTable dtDetail)
        {
            string strSortValue = "";
            // Walking the layout in SortOrder order means the first sort key in the expression is
            // the column with the lowest positive SortOrder.
            DataTable dtSortColumn = dtGridHelper.Select("", CS.SortOrder).CopyToDataTable();
            for (int j = 0; j < dtSortColumn.Rows.Count; j++)
            {
                // Only columns with a positive SortOrder that exist in the data join the sort
                // expression, written as the column name, then the eSortDirection enum name, then
                // a comma.
                if (Convert.ToInt32(dtSortColumn.Rows[j][CS.SortOrder].ToString()) > 0 && dtDetail.Columns.Contains(dtSortColumn.Rows[j][CS.ColumnName].ToString()))
                    strSortValue += dtSortColumn.Rows[j][CS.ColumnName].ToString() + " " + ((eSortDirection)Convert.ToInt32(dtSortColumn.Rows[j][CS.eSortDirection])).ToString() + ",";

                // A non-empty Filter keeps only rows whose value, converted to text, contains the
                // filter text; apostrophes are doubled so the text stays inside the quoted
                // pattern. Filters on several columns combine as AND.
                if (!dtSortColumn.Rows[j][CS.Filter].zIsNullOrEmpty())
                {
                    try
                    {
                        DataRow[] dr = dtDetail.Select("Convert(" + dtSortColumn.Rows[j][CS.ColumnName].ToString() + ", 'System.String') Like '%" + dtSortColumn.Rows[j][CS.Filter].ToString().Replace("'", "''") + "%'");
                        if (dr.Length > 0)
                            dtDetail = dr.CopyToDataTable();
                        else
                        {
                            // When nothing matches, the table is emptied and sorting is skipped.
                            dtDetail.Clear();
                            return;
                        }
                    }
                    catch { }
                }
            }

            if (dtDetail.Rows.Count > 0)
            {
                // Drops the trailing comma left by the loop so the sort expression is valid.
                if (strSortValue.EndsWith(",")) strSortValue = strSortValue.Substring(0, strSortValue.Length - 1);
                if (dtDetail.Rows.Count > 0 && !string.IsNullOrEmpty(strSortValue))
                    dtDetail = dtDetail.Select("", strSortValue).CopyToDataTable();
            }


        }
        /// <summary>
        /// Writes one totals row from the accumulator column SummaryColumn on each layout row:
        /// either ReportSummary for the grand total, or a title plus the summary suffix for a group
        /// subtotal. Each printed value is reset to 0, so the next group starts its total from
        /// zero.
        /// </summary>
        public static string AddSummaryRow(DataTable dtDetail, string SummaryColumn)
        {
            string GroupSummaryText = "";
            bool AnyColumnSummaryFound = false;
            // The grand-total row gets its own table body; group subtotal rows are placed inside
            // the body the caller has just closed.
            if (SummaryColumn == CS.ReportSummary)
                GroupSummaryText += CS.tbody;

            GroupSummaryText += "<tr class='" + CS.GroupFooter + "'>";
            foreach (DataColumn dc in dtDetail.Columns)
            {
                DataRow[] drGridHepler = dtGridHelper.Select(CS.ColumnTitle + "= '" + dc.ColumnName + "'");
                if (IsShowGroupColumn(drGridHepler))
                {
                    string Alignment = "";
                    if (drGridHepler.Length > 0)
                        Alignment = "class='text" + ((eAlignment)drGridHepler[0][CS.eAlignment]).ToString().ToLower() + "'";
                    GroupSummaryText += "<td " + Alignment + ">";
                    // For a group subtotal with the summary title flag 1, the cell is prefixed
                    // with the group title between colons, for example " : Region : ".
                    if (SummaryColumn != CS.ReportSummary && Convert.ToInt32(drGridHepler[0][CS.eSummaryTitle]) == 1)
                    {
                        string SummColumn = SummaryColumn.Replace(CS.Summary, "");
                        GroupSummaryText += " : " + SummColumn + " : ";
                    }
                    if (Convert.ToInt32(drGridHepler[0][CS.eSummary]) != 0)
                    {
                        // Values with a decimal point are shown with two decimals; whole numbers
                        // are shown as stored.
                        if (drGridHepler[0][SummaryColumn].ToString().Contains("."))
                            GroupSummaryText += Convert.ToDecimal(drGridHepler[0][SummaryColumn]).ToString("0.00");
                        else
                            GroupSummaryText += drGridHepler[0][SummaryColumn].ToString();
                        drGridHepler[0][SummaryColumn] = 0;

                        AnyColumnSummaryFound = true;
                    }

                    GroupSummaryText += CS.td_;
                }
            }
            GroupSummaryText += CS.tr_;
            if (SummaryColumn == CS.ReportSummary)
                GroupSummaryText += CS.tbody_;

            // A row without any summarized column is discarded, so reports without totals gain no
            // empty footer.
            return AnyColumnSummaryFound ? GroupSummaryText : "";
        }

        /// <summary>
        /// Recursive grouping. It takes the first group column, splits the rows by its distinct
        /// values, and recurses on each part with the remaining group columns. When no group
        /// columns remain, it numbers the rows and writes the body. After each part it may add a
        /// subtotal row and a page break.
        /// </summary>
        public static void AppendReport(DataTable dtGroupColumn, DataTable dtFiltered, string PageHeader, ref string ReportTable)
        {
            if (dtGroupColumn.Rows.Count > 0)
            {
                DataTable dtFilteredColumn = dtFiltered;
                // Distinct values of the current group title; if the projection throws, the whole
                // table is iterated instead.
                try { dtFilteredColumn = new DataView(dtFiltered).ToTable(true, dtGroupColumn.Rows[0][CS.ColumnTitle].ToString()); }
                catch { }
                foreach (DataRow drFilteredColumn in dtFilteredColumn.Rows)
                {
                    string strData = "";

                    // The row filter matches the group value: integer columns compare unquoted or
                    // use IS NULL. Text values are quoted with apostrophes doubled, and an empty
                    // value also matches nulls, so blank and missing values form one group.
                    if (dtFilteredColumn.Columns[0].DataType == typeof(int))
                    {
                        if (String.IsNullOrEmpty(drFilteredColumn[0].ToString()))
                            strData = dtFilteredColumn.Columns[0].ColumnName + " IS NULL";
                        else
                            strData = dtFilteredColumn.Columns[0].ColumnName + "=" + drFilteredColumn[0].ToString();
                    }
                    else
                    {
                        if (drFilteredColumn[0].zIsNullOrEmpty())
                            strData = dtFilteredColumn.Columns[0].ColumnName + "='" + drFilteredColumn[0].ToString().Replace("'", "''") + "' OR " + dtFilteredColumn.Columns[0].ColumnName + " Is Null";
                        else
                            strData = dtFilteredColumn.Columns[0].ColumnName + "='" + drFilteredColumn[0].ToString().Replace("'", "''") + "'";
                    }

                    DataRow[] dr = dtFiltered.Select(strData);
                    if (dr.Length > 0)
                    {
                        DataTable dtDetail = dr.CopyToDataTable();
                        // The remaining group columns, in GroupSrNo order. When none remain, an
                        // empty clone ends the recursion at the body-writing branch.
                        DataRow[] dtGroup2 = dtGroupColumn.Select(CS.ColumnTitle + " <> '" + dtGroupColumn.Rows[0][CS.ColumnTitle].ToString() + "'", CS.GroupSrNo);

                        if (dtGroup2.Length == 0)
                            AppendReport(dtGroupColumn.Clone(), dtDetail, PageHeader, ref ReportTable);
                        else
                            AppendReport(dtGroup2.CopyToDataTable(), dtDetail, PageHeader, ref ReportTable);

                        bool IsTBodyClosed = false;
                        // The subtotal row follows the whole group, including its nested groups;
                        // it closes the body first and reads the accumulators that SetTableBody
                        // filled for this group.
                        if (Convert.ToInt32(dtGroupColumn.Rows[0][CS.eGroupSummary]) == 1)
                        {
                            ReportTable += CS.tbody_;

                            IsTBodyClosed = true;
                            ReportTable += AddSummaryRow(dtFiltered, dtGroupColumn.Rows[0][CS.ColumnTitle].ToString() + CS.Summary);
                        }
                        // A page break follows every group value except the last: the current
                        // table is closed, a page-break div and the report header are written, and
                        // a new table with a header row and body is opened.
                        if (Convert.ToInt32(dtGroupColumn.Rows[0][CS.eNewPageAfter]) == 1 && dtFilteredColumn.Rows.IndexOf(drFilteredColumn) < dtFilteredColumn.Rows.Count - 1)
                        {
                            if (!IsTBodyClosed)
                                ReportTable += CS.tbody_;
                            ReportTable += CS.table_;
                            IsTBodyClosed = true;
                            ReportTable += "<div class='page-break-after'>";
                            ReportTable += CS.div_;
                            ReportTable += CS.nbsp;
                            ReportTable += ReportHeader;
                            ReportTable += StartTableTag;
                            SetTableHeader(dtFiltered, PageHeader, ref ReportTable);
                            ReportTable += CS.tbody;
                        }
                    }
                }
            }
            else
            {
                // At the innermost level, the Index column, looked up by its layout title, is
                // renumbered from 1 for each group, and only when that column is shown.
                DataRow[] drIndex = dtGridHelper.Select(CS.ColumnName + "='" + CS.Index + "'");
                if (drIndex.Length > 0 && Convert.ToInt32(drIndex[0][CS.eShowColumn]) == 1)
                {
                    for (int i = 0; i < dtFiltered.Rows.Count; i++)
                        dtFiltered.Rows[i][drIndex[0][CS.ColumnTitle].ToString()] = i + 1;
                }
                SetTableBody(dtFiltered, ref ReportTable);
            }
        }

        /// <summary>
        /// Opens the header section; a non-empty PageHeader gets its own row spanning all data
        /// columns, above the column captions.
        /// </summary>
        public static void SetTableHeader(DataTable dtGroupDetail, string PageHeader, ref string ReportTable)
        {
            ReportTable +=  CS.thead;
            if (!PageHeader.zIsNullOrEmpty())
            {
                ReportTable += CS.tr;
                ReportTable += "<td style='border-top:1px solid #000' colspan='" + dtGroupDetail.Columns.Count.ToString() + "'>";
                ReportTable += PageHeader;
                ReportTable += CS.td_;
                ReportTable += CS.tr_;
            }
            ReportTable += GetPageHeaderHTML(dtGroupDetail);
        }

        /// <summary>
        /// Builds one header row of column captions, each styled from its layout row by width,
        /// alignment class and a hide class. In captions, a double underscore becomes a line break
        /// and a single underscore becomes a space, so "Net__Amount_Due" shows as Net, then a
        /// break, then "Amount Due".
        /// </summary>
        public static string GetPageHeaderHTML(DataTable dtGroupDetail)
        {
            string strHeaderColumn = CS.tr;
            foreach (DataColumn col in dtGroupDetail.Columns)
            {
                DataRow[] dr = dtGridHelper.Select(CS.ColumnTitle + " = '" + col.ColumnName + "'");

                string stl = "";
                if (dr.Length > 0 && Convert.ToInt32(dr[0][CS.ColumnWidth]) > 0)
                    stl = "style=' width:" + dr[0][CS.ColumnWidth].ToString() + "px !important; max-width:" + dr[0][CS.ColumnWidth].ToString() + "px !important;'";

                if (dr.Length > 0)
                {
                    stl += " Class='text" + ((eAlignment)Convert.ToInt32(dr[0][CS.eAlignment])).ToString().ToLower();
                    if (!IsShowGroupColumn(dr))
                        stl += " " + CS.hide;
                    stl += "'";
                }
                strHeaderColumn += "<th " + stl + ">";
                if (col.ColumnName.ToLower().EndsWith(HideHeaderCaption))
                    strHeaderColumn += col.ColumnName.Substring(0, col.ColumnName.Length - (HideHeaderCaption.Length)).Replace("__", "<br/>").Replace("_", " ");
                else strHeaderColumn += col.ColumnName.Replace("__", "<br/>").Replace("_", " ");
                strHeaderColumn += CS.th_;
            }
            strHeaderColumn += CS.tr_;
            strHeaderColumn += CS.thead_;
            return strHeaderColumn;
        }

        /// <summary>
        /// Writes one innermost group: first a header block with the group values taken from the
        /// first row, then one row per data row, then a subtotal row that also adds each computed
        /// total into the grand-total and group accumulators.
        /// </summary>
        public static void SetTableBody(DataTable dtGroupDetail, ref string ReportTable)
        {
            //if have group that will be show on the top
            if (lstGroupColumn.Count > 0)
            {
                string GroupTable = "";
                GroupTable += "<tr class='" + CS.GroupHeader + "'>";
                GroupTable += "<td colspan='" + dtGroupDetail.Columns.Count + "'>";
                // Group columns are arranged into header lines by their HeaderRow number, and
                // ordered by column number within each line.
                DataTable dtGroup1 = dtGridHelper.Select(CS.eGroup + "=" + ((int)eGroup.Group).ToString(), CS.ColumnSrNo).CopyToDataTable();
                DataTable dtHeaderRow = dtGroup1.DefaultView.ToTable(true, CS.HeaderRow).Select("", CS.HeaderRow).CopyToDataTable();

                // The longest header line sets the width unit: each line is split into 2 x max
                // cells, one caption and one value per column.
                int iMaxColumnCount = 0;
                foreach (DataRow drHeaderRow in dtHeaderRow.Rows)
                {
                    int iCount = dtGroup1.Select(CS.HeaderRow + "='" + drHeaderRow[CS.HeaderRow].ToString() + "'").Length;
                    if (iMaxColumnCount < iCount) iMaxColumnCount = iCount;
                }

                foreach (DataRow drEachHeader in dtHeaderRow.Rows)
                {
                    GroupTable += "<table class='no-border' style='width:100%;'>";
                    GroupTable += CS.tr;


                    DataTable dtEach = dtGroup1.Select(CS.HeaderRow + "='" + drEachHeader[CS.HeaderRow].ToString() + "'").CopyToDataTable();
                    // With a longest line of 3 columns, iWidth is 100 / 6, about 16.67%.
                    double iWidth = (100.0 /  (iMaxColumnCount * 2));
                    int iEachGroupColumn = 0;
                    foreach (DataRow dr in dtEach.Rows)
                    {
                        iEachGroupColumn++;
                        double iWidth1 = iWidth;
                        // The last column on a shorter line absorbs the unused width. On a
                        // 2-column line with a maximum of 3, its value cell gets 16.67 + 33.33 x 1
                        // = 50%, so the line still totals 100%.
                        if (dtEach.Rows.Count == iEachGroupColumn) iWidth1 += (2.0 *  iWidth) * (iMaxColumnCount - iEachGroupColumn);
                        
                        string strColumnName = dr[CS.ColumnTitle].ToString();
                        DataRow[] drGridHelper = dtGridHelper.Select(CS.ColumnTitle + " = '" + strColumnName + "'");
                        bool IsPrintOnEachGroup = true;
                        // With print-on-each-group set to 2, a value is shown only when it differs
                        // from the one printed for the previous group; PreviousGroupValue is
                        // updated on every such check. If the lookup throws, the value is
                        // suppressed.
                        if (Convert.ToInt32(drGridHelper[0][CS.IsPrintOnEachGroup]) == 2)
                        {
                            try
                            {
                                IsPrintOnEachGroup = drGridHelper[0][CS.PreviousGroupValue].ToString() != dtGroupDetail.Rows[0][strColumnName].ToString();
                                drGridHelper[0][CS.PreviousGroupValue] = dtGroupDetail.Rows[0][strColumnName].ToString();
                            }
                            catch { IsPrintOnEachGroup = false; }
                        }
                        string ColumnAlignment = ((eAlignment)drGridHelper[0][CS.eAlignment]).ToString().ToLower();
                        bool IsHideHeader = strColumnName.ToLower().EndsWith(HideHeaderCaption);
                        string strTDStyle = "style= 'color:" + drGridHelper[0][CS.FontColor].ToString() + "; ";
                        strTDStyle += " background-color : " + drGridHelper[0][CS.BackColor].ToString() + "; ";
                        if (drGridHelper[0][CS.FontSize] != DBNull.Value)
                            strTDStyle += " font-size:" + drGridHelper[0][CS.FontSize].ToString() + "px !important;";
                        string strTDWidth = strTDStyle;
                        // Percentage widths apply only when the layout gives no fixed width, and
                        // only when there are several header lines or at most two columns on this
                        // line. A caption-less column's cell also takes the caption's share.
                        if (drGridHelper[0][CS.TitleWidth].ToString().zToDecimal() == 0)
                        {
                            if (dtHeaderRow.Rows.Count > 1 || dtEach.Rows.Count <= 2)
                                strTDWidth += " width : " + (IsHideHeader ? 2.0 * iWidth : iWidth).ToString() + "%; ";
                        }
                        else
                        {
                            strTDWidth += " width : " + drGridHelper[0][CS.TitleWidth].ToString() + "px; ";
                            strTDWidth += " max-width : " + drGridHelper[0][CS.TitleWidth].ToString() + "px; ";
                        }
                        strTDWidth += "'";

                        if (!IsHideHeader)
                        {
                            GroupTable += "<td class='no-border textright " + CS.FontBold + "' " + strTDWidth + ">";
                            GroupTable += (IsPrintOnEachGroup ? strColumnName.Replace("__", " ").Replace("_", " ") + " : " : "") + "</td>";
                        }

                        string strColWidth = strTDStyle;
                        if (drGridHelper[0][CS.ColumnWidth].ToString().zToInt() == 0)
                        {
                            if (dtHeaderRow.Rows.Count > 1 || dtEach.Rows.Count <= 2)
                                strColWidth += " width : " + (IsHideHeader ? iWidth1 + iWidth : iWidth1).ToString() + "%";
                        }
                        else
                        {
                            strColWidth += " width : " + drGridHelper[0][CS.ColumnWidth].ToString() + "px; ";
                            strColWidth += " max-width : " + drGridHelper[0][CS.ColumnWidth].ToString() + "px; ";
                        }
                        strColWidth += "'";
                        string strStyle = "";
                        if (Convert.ToInt32(drGridHelper[0][CS.eFontStyle]) == 2)
                            strStyle += " " + CS.FontBold;

                        strStyle += !IsHideHeader ? " textleft " : " text" + ((eAlignment)drGridHelper[0][CS.eAlignment]).ToString().ToLower() + " ";
                        GroupTable += "<td class='no-border " + strStyle + "' " + strColWidth + ">";
                        try
                        {
                             // An empty group value prints "-" when the column has a caption and
                             // printing is allowed; a lookup failure leaves the cell empty.
                             GroupTable += (!string.IsNullOrEmpty(dtGroupDetail.Rows[0][strColumnName].ToString()) && IsPrintOnEachGroup != false ? dtGroupDetail.Rows[0][strColumnName] : (!IsHideHeader && IsPrintOnEachGroup != false ? "-" : ""))
                                + "</td>";
                        }
                        catch
                        {
                            GroupTable += "</td>";
                        }
                    }
                    GroupTable += CS.tr_;
                    GroupTable += CS.table_;
                }

                GroupTable += CS.td_;
                GroupTable += CS.tr_;
                ReportTable += GroupTable;
            }
            //End of Top group
            foreach (DataRow drDetail in dtGroupDetail.Rows)
            {
                ReportTable += CS.tr;
                foreach (DataColumn dc in dtGroupDetail.Columns)
                {
                    DataRow[] drGridHepler = dtGridHelper.Select(CS.ColumnTitle + " = '" + dc.ColumnName + "'");

                    string strProperty = "";
                    if (drGridHepler.Length > 0)
                        strProperty = "text" + ((eAlignment)drGridHepler[0][CS.eAlignment]).ToString().ToLower();
                    // Hidden group columns are still written, but carry only the hide class in
                    // place of the alignment class.
                    if (!IsShowGroupColumn(drGridHepler))
                        strProperty = " " + CS.hide;

                    if (Convert.ToInt32(drGridHepler[0][CS.eFontStyle]) == 2)
                        strProperty += " " + CS.FontBold;

                    if (!string.IsNullOrEmpty(strProperty))
                        strProperty = "class='" + strProperty + "'";

                    strProperty += " style= 'color:" + drGridHepler[0][CS.FontColor].ToString() + ";";
                    strProperty += " background-color : " + drGridHepler[0][CS.BackColor].ToString() + "; ";

                    if (drGridHepler[0][CS.FontSize] != DBNull.Value)
                        strProperty += " font-size:" + drGridHepler[0][CS.FontSize].ToString() + "px !important;";

                    if (drGridHepler.Length > 0 && Convert.ToInt32(drGridHepler[0][CS.ColumnWidth]) > 0)
                        strProperty += " width:" + drGridHepler[0][CS.ColumnWidth].ToString() + "px !important; max-width:" + drGridHepler[0][CS.ColumnWidth].ToString() + "px !important;";

                    strProperty += "'";
                    ReportTable += "<td " + strProperty + ">";
                    // The CS.zPhotoWidth token inside a cell's content is replaced with the
                    // column's configured width.
                    ReportTable += drDetail[dc.ColumnName].ToString().Replace(CS.zPhotoWidth, drGridHepler[0][CS.ColumnWidth].ToString());
                    ReportTable += CS.td_;
                }
                ReportTable += CS.tr_;
            }

            //summaryColumn added bottom
            DataRow[] drs = dtGridHelper.Select(CS.eSummary + " <> " + 0);
            if (drs.Length > 0)
            {
                string GroupSummaryText = "";
                bool EnterIntoSummary = false;
                GroupSummaryText += "<tr class='" + CS.GroupSummary + "'>";
                for (int iColumnSrDetail = 0; iColumnSrDetail < dtGroupDetail.Columns.Count; iColumnSrDetail++)
                {
                    string colName = dtGroupDetail.Columns[iColumnSrDetail].ColumnName;
                    DataRow[] drGridHepler = dtGridHelper.Select(CS.ColumnTitle + " = '" + colName + "'");
                    if (drGridHepler.Length > 0)
                    {
                        // The summary code is cast to an eSummaryOperation, and its name is used
                        // as the aggregate function in DataTable.Compute over non-null values.
                        eSummaryOperation SumOperation = (eSummaryOperation)Convert.ToInt32(drGridHepler[0][CS.eSummary]);
                        if (SumOperation != eSummaryOperation.None && IsShowGroupColumn(drGridHepler))
                        {
                            string strStyle = "";
                            if (drGridHepler[0][CS.FontSize] != DBNull.Value)
                                strStyle += " style= 'font-size:" + drGridHepler[0][CS.FontSize].ToString() + "px !important;'";

                            string Alignment = "";
                            if (drGridHepler.Length > 0)
                                Alignment = "class='text" + ((eAlignment)drGridHepler[0][CS.eAlignment]).ToString().ToLower() + "' ";
                            GroupSummaryText += "<td " + Alignment + strStyle + ">";
                            decimal decSum = 0;
                            try
                            {
                                decSum = Convert.ToDecimal(dtGroupDetail.Compute(SumOperation.ToString() + "(" + colName + ")", colName + " Is Not Null"));
                            }
                            catch
                            {
                                try
                                {
                                    // If the direct aggregate throws, it is retried over a
                                    // temporary decimal expression column (title plus "smy"). That
                                    // column is always removed afterwards, so the data table keeps
                                    // its shape.
                                    dtGroupDetail.Columns.Add(colName + "smy", typeof(decimal), colName);
                                    decSum = Convert.ToDecimal(dtGroupDetail.Compute(SumOperation.ToString() + "(" + colName + "smy)", colName + "smy Is Not Null"));
                                }
                                catch { }
                                if (dtGroupDetail.Columns.Contains(colName + "smy"))
                                    dtGroupDetail.Columns.Remove(colName + "smy");
                            }

                            EnterIntoSummary = true;
                            if (decSum.ToString().Contains("."))
                                GroupSummaryText += decSum.ToString("0.00");
                            else
                                GroupSummaryText += decSum.ToString();

                            // Each subtotal is added to the grand total for this column, and to
                            // this column's accumulator for every group-summary column. Group
                            // subtotals and the report footer are therefore sums of these
                            // innermost totals.
                            drGridHepler[0][CS.ReportSummary] = Convert.ToDecimal(drGridHepler[0][CS.ReportSummary]) + decSum;

                            foreach (DataRow drIterate in dtGridHelper.Rows)
                            {
                                if (Convert.ToInt32(drIterate[CS.eGroupSummary]) == 1)
                                    drGridHepler[0][drIterate[CS.ColumnTitle].ToString() + CS.Summary] = Convert.ToDecimal(drGridHepler[0][drIterate[CS.ColumnTitle].ToString() + CS.Summary]) + decSum;

                            }

                            GroupSummaryText += CS.td_;
                        }
                        else if (Convert.ToInt32(drGridHepler[0][CS.eShowColumn]) == 1)
                        {
                            GroupSummaryText += CS.td;
                            GroupSummaryText += CS.td_;
                        }
                    }
                }
                GroupSummaryText += CS.tr_;
                // The subtotal row is written only when the report has at least one group column
                // and at least one total was computed.
                if (dtGridHelper.Select(CS.eGroup + " = " + (int)eGroup.Group).Length != 0 && EnterIntoSummary)
                    ReportTable += GroupSummaryText;
            }
        }

        /// <summary>
        /// A column is visible when its group code is 2, or when its group code is 1 and its show
        /// code is 1. Only the first matching layout row is read, so at least one match is
        /// required.
        /// </summary>
        public static bool IsShowGroupColumn(DataRow[] drGridHepler)
        {
            return Convert.ToInt32(drGridHepler[0][CS.eGroup]) == 2 ||
                    (Convert.ToInt32(drGridHepler[0][CS.eGroup]) == 1 && Convert.ToInt32(drGridHepler[0][CS.eShowColumn]) == 1);
        }

        /// <summary>
        /// Adds a layout row for objGridHelper unless one with the same ColumnName already exists.
        /// Unset properties are filled with defaults: title from the name, position at the end,
        /// black on white, ungrouped, shown and unsorted. The ref parameter hides the static field
        /// of the same name.
        /// </summary>
        public static void AddColumnToGridHelper(GridHelper objGridHelper, ePage Report, ref DataTable dtGridHelper, bool IsLoadDefaultReport)
        {
            if (dtGridHelper.Select(CS.ColumnName + "='" + objGridHelper.ColumnName + "'").Length == 0)
            {
                objGridHelper.ColumnTitle = objGridHelper.ColumnTitle.zIsNullOrEmpty() ? objGridHelper.ColumnName : objGridHelper.ColumnTitle;
                objGridHelper.ColumnSrNo = (objGridHelper.ColumnSrNo != null ? objGridHelper.ColumnSrNo : dtGridHelper.Rows.Count);
                objGridHelper.ColumnWidth = objGridHelper.ColumnWidth == null ? 0 : objGridHelper.ColumnWidth;
                objGridHelper.TitleWidth = objGridHelper.TitleWidth == null ? 0 : objGridHelper.TitleWidth;
                objGridHelper.eAlignment = objGridHelper.eAlignment == null ? 0 : objGridHelper.eAlignment;
                objGridHelper.eFontStyle = objGridHelper.eFontStyle == null ? 1 : objGridHelper.eFontStyle;
                objGridHelper.FontColor = objGridHelper.FontColor.zIsNullOrEmpty() ? BU.GetRGBFromColor(Color.Black) : objGridHelper.FontColor;
                objGridHelper.BackColor = objGridHelper.BackColor.zIsNullOrEmpty() ? BU.GetRGBFromColor(Color.White) : objGridHelper.BackColor;
                objGridHelper.eGroup = objGridHelper.eGroup == null ? 2 : objGridHelper.eGroup;
                objGridHelper.eGroupSummary = objGridHelper.eGroupSummary == null ? 2 : objGridHelper.eGroupSummary;
                objGridHelper.eSummaryTitle = objGridHelper.eSummaryTitle == null ? 2 : objGridHelper.eSummaryTitle;
                objGridHelper.eNewPageAfter = objGridHelper.eNewPageAfter == null ? 2 : objGridHelper.eNewPageAfter;
                objGridHelper.ePage = (int)Report;
                objGridHelper.eShowColumn = objGridHelper.eShowColumn == null ? 1 : objGridHelper.eShowColumn;
                objGridHelper.eSummary = objGridHelper.eSummary == null ? 0 : objGridHelper.eSummary;
                objGridHelper.GroupSrNo = objGridHelper.GroupSrNo == null ? 0 : objGridHelper.GroupSrNo;
                objGridHelper.IsPrintOnEachGroup = objGridHelper.IsPrintOnEachGroup == null ? 1 : objGridHelper.IsPrintOnEachGroup;
                objGridHelper.HeaderRow = objGridHelper.HeaderRow == null ? 0 : objGridHelper.HeaderRow;
                objGridHelper.ClientId = BU.GetClientId();
                objGridHelper.SortOrder = objGridHelper.SortOrder == null ? 0 : objGridHelper.SortOrder;
                objGridHelper.eSortDirection = objGridHelper.eSortDirection == null ? 1 : objGridHelper.eSortDirection;
                // A row is stored through DX.Insert only when not loading the default report.
                // Default-report rows keep GridHelperId 0.
                if (!IsLoadDefaultReport)
                    objGridHelper.GridHelperId = DX.Insert(objGridHelper);
                DataRow dr = dtGridHelper.NewRow();
                dr[CS.GridHelperId] = IsLoadDefaultReport ? 0 : objGridHelper.GridHelperId;
                dr[CS.ColumnName] = objGridHelper.ColumnName;
                dr[CS.ColumnSrNo] = objGridHelper.ColumnSrNo;
                // Font size is left unset when not given, which SetTableBody treats as no
                // font-size style.
                if (objGridHelper.FontSize != null)
                    dr[CS.FontSize] = objGridHelper.FontSize;
                dr[CS.ColumnTitle] = objGridHelper.ColumnTitle;
                dr[CS.ColumnWidth] = objGridHelper.ColumnWidth;
                dr[CS.TitleWidth] = objGridHelper.TitleWidth;
                dr[CS.eAlignment] = objGridHelper.eAlignment;
                dr[CS.eGroup] = objGridHelper.eGroup;
                dr[CS.eGroupSummary] = objGridHelper.eGroupSummary;
                dr[CS.eSummaryTitle] = objGridHelper.eSummaryTitle;
                dr[CS.eNewPageAfter] = objGridHelper.eNewPageAfter;
                dr[CS.ePage] = objGridHelper.ePage;
                dr[CS.eShowColumn] = objGridHelper.eShowColumn;
                dr[CS.eSummary] = objGridHelper.eSummary;
                dr[CS.GroupSrNo] = objGridHelper.GroupSrNo;
                dr[CS.IsPrintOnEachGroup] = objGridHelper.IsPrintOnEachGroup;
                dr[CS.HeaderRow] = objGridHelper.HeaderRow;
                dr[CS.ClientId] = objGridHelper.ClientId;
                dr[CS.SortOrder] = objGridHelper.SortOrder;
                dr[CS.eSortDirection] = objGridHelper.eSortDirection;
                dr[CS.eFontStyle] = objGridHelper.eFontStyle;
                dr[CS.FontColor] = objGridHelper.FontColor;
                dr[CS.BackColor] = objGridHelper.BackColor;
                dtGridHelper.Rows.Add(dr);
            }
        }
        /// <summary>
        /// Appends a default layout row for every source column that has none, numbered after the
        /// existing rows. When BU.IsSummarableDataType accepts the column's type, summary and
        /// alignment codes are 1; otherwise they are 0.
        /// </summary>
        public static void AddNewColumn(DataTable dtSource, ref DataTable dtGridHelper)
        {
            int ColumnSrNo = dtGridHelper.Rows.Count;
            foreach (DataColumn dc in dtSource.Columns)
            {
                if (dtGridHelper.Select("ColumnName = '" + dc.ColumnName + "'").Length == 0)
                {
                    ColumnSrNo++;
                    DataRow dr = dtGridHelper.NewRow();
                    dr[CS.eShowColumn] = 1;
                    dr[CS.ColumnName] = dc.ColumnName;
                    dr[CS.ColumnTitle] = dc.ColumnName;
                    dr[CS.ColumnSrNo] = ColumnSrNo;
                    dr[CS.eGroup] = 2;
                    dr[CS.GroupSrNo] = 0;
                    dr[CS.HeaderRow] = 0;
                    dr[CS.eSummary] = BU.IsSummarableDataType(dc.DataType) ? 1 : 0;
                    dr[CS.SortOrder] = 0;
                    dr[CS.eSortDirection] = 1;
                    dr[CS.eAlignment] = BU.IsSummarableDataType(dc.DataType) ? 1 : 0;
                    dr[CS.ColumnWidth] = 0;
                    dr[CS.TitleWidth] = 0;
                    dr[CS.eNewPageAfter] = 2;
                    dr[CS.eGroupSummary] = 2;
                    dr[CS.eSummaryTitle] = 2;
                    dr[CS.eFontStyle] = 1;
                    dr[CS.FontColor] = BU.GetRGBFromColor(Color.Black);
                    dr[CS.BackColor] = BU.GetRGBFromColor(Color.White);
                    dr[CS.ePage] = 0;
                    dtGridHelper.Rows.Add(dr);
                }
            }
        }
    }
}
