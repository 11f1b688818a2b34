/*
 * Helpers for configurable report grids, user notifications and SMS subscription lookups, all
 * working through the DX data layer and the current client id. Report column settings come from
 * stored GridHelper rows or from the report's default format. BindHelperGrid shows them in an
 * editing grid and grdReport_OnRowDataBound turns each row's hidden cell values into checkboxes
 * and dropdowns. GetFilterDt reads those controls back to save them or to build a settings table.
 * Notifications are inserted per client and cached per client in the shared dsNotification
 * DataSet.
 */
using Newtonsoft.Json;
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
public partial class BU
{
public static string GetReportFont()
{ 
       // Looks up the client's stored report font setting through GetNameValue.
       return GetNameValue(eNameValue.ReportFont,GetClientId());
}

public static string GetReportFontSize()
{
    return GetNameValue(eNameValue.ReportFontSize, GetClientId());
}
public static bool IsBillTypeReport(ePage Report)
{
    return false;
}
/// <summary>
/// Set Report Setting Data Structure in DataTable, Which one Column wnat to show etc.
/// IF IsLoadDefaultReport = true Then Load All data from Report Class,      
/// IF IsLoadDefaultReport = false Then Load Data from SM_GridHelper
/// </summary>
/// <param name="IsLoadDefaultReport"></param>
/// <param name="Report"></param>
/// <param name="ReportTemplateId"></param>
/// <returns></returns>
public static DataTable SetReportSettingStructure(Boolean IsLoadDefaultReport, ePage Report,int ReportTemplateId)
{
    // The query for GridHelperId 0 gives a table with the GridHelper columns, which
    // SetDefaultReportFormat fills when defaults are requested.
    DataTable dtReportSetting = DX.Select(new GridHelper() { GridHelperId = 0 });
    if(IsLoadDefaultReport)
    {
            SetDefaultReportFormat(ref dtReportSetting, Report,IsLoadDefaultReport);
    }
    else
    {
        // Loads saved settings for this page, client and template, replacing the empty table.
        dtReportSetting = DX.Select(new GridHelper() { ePage = (int)Report , ClientId = GetClientId(),ReportTemplateId=ReportTemplateId });
        if (dtReportSetting.Rows.Count == 0)
        { 
                 // With no saved settings, falls back to the default format. The recursive call
                 // passes true, so it goes down the default branch and cannot recurse again.
                 return SetReportSettingStructure(true,Report,ReportTemplateId);
        }
    }
    return dtReportSetting;
}
/// <summary>
/// Bind Helper Grid
/// </summary>
/// <param name="grdReport"></param>
/// <param name="dtDetail"></param>
/// <param name="IsLoadDefaultReport"></param>
/// <param name="Report"></param>
/// <param name="ReportTemplateId"></param>
public static void BindHelperGrid(ref GridView grdReport,DataTable dtDetail, Boolean IsLoadDefaultReport, ePage Report,int ReportTemplateId)
{
    // Settings are merged with the detail data so that columns present in dtDetail but missing
    // from the settings are added by CustomReport.AddNewColumn.
    DataTable dtReportSetting = SetReportSettingStructure(IsLoadDefaultReport, Report, ReportTemplateId);
    CustomReport.AddNewColumn(dtDetail, ref dtReportSetting);
    if (dtReportSetting.Rows.Count > 0)
    {
         // Sorts by eShowColumn, then ColumnSrNo, both ascending. The row count check matters
         // because CopyToDataTable throws when the selection has no rows.
         dtReportSetting =  dtReportSetting.Select("", "eShowColumn, ColumnSrNo").CopyToDataTable();
    }
    // Hidden BoundField cells get no text during DataBind. These columns are made visible before
    // binding so the row handler can read their values from the cells, then hidden again after
    // binding.
    grdReport.Columns[GetColumnIndexByName(grdReport, "GridHelperId")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eShowColumn")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eGroup")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eAlignment")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eSummary")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eNewPageAfter")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eGroupSummary")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eFontStyle")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eSummaryTitle")].Visible = true;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eSortDirection")].Visible = true; 
     grdReport.Columns[GetColumnIndexByName(grdReport, "IsPrintOnEachGroup")].Visible = true;

    grdReport.DataSource = dtReportSetting;
    grdReport.DataBind();
    grdReport.Columns[GetColumnIndexByName(grdReport, "GridHelperId")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eShowColumn")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eGroup")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eSummary")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eAlignment")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eNewPageAfter")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eGroupSummary")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eFontStyle")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eSummaryTitle")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "eSortDirection")].Visible = false;
    grdReport.Columns[GetColumnIndexByName(grdReport, "IsPrintOnEachGroup")].Visible = false;

}
/// <summary>
/// Bind Helper Grid  On grdFilter_OnRowDataBound
/// </summary>
/// <param name="grdFilter"></param>
/// <param name="sender"></param>
/// <param name="e"></param>
public static void grdReport_OnRowDataBound(ref GridView grdFilter,object sender, GridViewRowEventArgs e)
{
    // Only data rows carry a DataItem and the template controls, so header and footer rows are
    // skipped.
    if (e.Row.RowType == DataControlRowType.DataRow)
    {
        DataRowView dr =(DataRowView) e.Row.DataItem;
        Label lblColumnName = (Label)e.Row.FindControl("lblColumnName");
        TextBox txtFontColor = (TextBox)e.Row.FindControl("txtFontColor");
        TextBox txtBackColor = (TextBox)e.Row.FindControl("txtBackColor");
        TextBox txtFontSize = (TextBox)e.Row.FindControl("txtFontSize");
        // NullValue.decimalNull acts as the "no font size" value and shows as an empty box. For
        // example, a stored size of 12 shows "12".
        decimal? FontSize = Validation.zToDecimal(dr[CS.FontSize].ToString());
        txtFontSize.Text = FontSize == (decimal)NullValue.decimalNull ? string.Empty : FontSize.HasValue ? FontSize.ToString() : string.Empty;
        // The colour boxes already hold their bound text at this point. Their values style the
        // column label text and the background of cell 1 in the row.
        lblColumnName.Attributes.Add("style", "color:" + txtFontColor.Text);
        e.Row.Cells[1].Attributes.Add("style", "background-color:" + txtBackColor.Text);


        CheckBox chkIsPrintOnEachGroup = (CheckBox)e.Row.FindControl("chkIsPrintOnEachGroup");
        // Each flag checkbox is checked when its hidden cell parses to Yes. Any other number, or
        // text that does not parse, leaves it unchecked.
        chkIsPrintOnEachGroup.Checked = Validation.zToInt(e.Row.Cells[GetColumnIndexByName(grdFilter, "IsPrintOnEachGroup")].Text) == Yes;
        CheckBox chkShowColunm = (CheckBox)e.Row.FindControl("chkShowColunm");
        chkShowColunm.Checked = Validation.zToInt(e.Row.Cells[GetColumnIndexByName(grdFilter, "eShowColumn")].Text) == Yes;
        CheckBox chkIsGroup = (CheckBox)e.Row.FindControl("chkIsGroup");
        chkIsGroup.Checked = Validation.zToInt(e.Row.Cells[GetColumnIndexByName(grdFilter, "eGroup")].Text) == Yes;
        DropDownList ddlSummary = (DropDownList)e.Row.FindControl("ddlSummary");
        // Each dropdown is rebound per row from a freshly built table. SelectedValue is then set
        // from the hidden cell text, which must match one of the list's ids, or DropDownList
        // throws.
        ddlSummary.DataSource = GetdtSummary();
        ddlSummary.DataValueField = "eSummary";
        ddlSummary.DataTextField = "SummaryName";
        ddlSummary.DataBind(); 
         ddlSummary.SelectedValue = e.Row.Cells[GetColumnIndexByName(grdFilter, "eSummary")].Text;

        DropDownList ddlAlignment = (DropDownList)e.Row.FindControl("ddlAlignment"); 
        ddlAlignment.DataSource = GetdtAlignment();
        ddlAlignment.DataValueField = "AlignmentId";
        ddlAlignment.DataTextField = "AlignmentName";
        ddlAlignment.DataBind();
        ddlAlignment.SelectedValue = e.Row.Cells[GetColumnIndexByName(grdFilter, "eAlignment")].Text;
      
        DropDownList ddlSortDirection = (DropDownList)e.Row.FindControl("ddlSortDirection");
        ddlSortDirection.DataSource = GetSortDirectionDt();
        ddlSortDirection.DataValueField = "SortDirectionId";
        ddlSortDirection.DataTextField = "SortDirectionName";
        ddlSortDirection.DataBind();
        ddlSortDirection.SelectedValue = e.Row.Cells[GetColumnIndexByName(grdFilter, "eSortDirection")].Text;

        CheckBox chkIsNewPage = (CheckBox)e.Row.FindControl("chkIsNewPage");
        chkIsNewPage.Checked = Validation.zToInt(e.Row.Cells[GetColumnIndexByName(grdFilter, "eNewPageAfter")].Text) == Yes;

        CheckBox chkIsSummary = (CheckBox)e.Row.FindControl("chkIsSummary");
        chkIsSummary.Checked = Validation.zToInt(e.Row.Cells[GetColumnIndexByName(grdFilter, "eGroupSummary")].Text) == Yes;
        CheckBox chkIsSummaryTitle = (CheckBox)e.Row.FindControl("chkIsSummaryTitle");
        chkIsSummaryTitle.Checked = Validation.zToInt(e.Row.Cells[GetColumnIndexByName(grdFilter, "eSummaryTitle")].Text) == Yes;

        CheckBox chkIsBold = (CheckBox)e.Row.FindControl("chkIsBold");
        // Bold is the only font style the checkbox shows. It is checked only when the stored
        // eFontStyle equals eFontStyle.Bold.
        chkIsBold.Checked = Validation.zToInt(e.Row.Cells[GetColumnIndexByName(grdFilter, "eFontStyle")].Text) == (int)eFontStyle.Bold;

    }
}
/// <summary>
/// Rebuilds the grid's columns from the given collection and instantiates template content into the
/// existing header, data and footer rows. An empty collection returns at once and leaves the grid's
/// columns as they are. A template field with a header or footer template needs HeaderRow or
/// FooterRow to exist.
/// </summary>
public static void RepairGridViewTemplateColumns(ref GridView grdReportData,DataControlFieldCollection columns)
{   if(columns.Count==0)
        return;
    grdReportData.Columns.Clear();
    foreach (DataControlField field in columns)
    {
        grdReportData.Columns.Add(field);
        if (field.GetType() == typeof(TemplateField))
        {
            TemplateField tempField = (TemplateField)field;
            // The field's index after it is added gives the cell position in each existing row.
            int pos = grdReportData.Columns.IndexOf(tempField);
            if (tempField.HeaderTemplate != null)
                tempField.HeaderTemplate.InstantiateIn(grdReportData.HeaderRow.Cells[pos]);
            foreach (GridViewRow row in grdReportData.Rows)
            {
                // The row being edited gets the edit template when there is one. Every other row
                // gets the item template, and a field with neither template leaves its cells
                // untouched.
                if (grdReportData.EditIndex == row.RowIndex && tempField.EditItemTemplate != null)
                    tempField.EditItemTemplate.InstantiateIn(row.Cells[pos]);
                else
                    if (tempField.ItemTemplate != null)
                        tempField.ItemTemplate.InstantiateIn(row.Cells[pos]);
            }
            if (tempField.FooterTemplate != null)
                tempField.FooterTemplate.InstantiateIn( grdReportData.FooterRow.Cells[pos]);
        }
    }
}
#region Filter Dt
/// <summary>
/// Reads every row of the settings grid into a GridHelper. With IsSave, each one is written as an
/// update or an insert. With IsGetDt, each one is also appended to a returned table. With IsGetDt
/// false, the returned table is empty and has no columns.
/// </summary>
public static DataTable GetFilterDt(ref GridView grdFilter, bool IsGetDt, bool IsSave, ePage Report, int ReportTemplateId)
{
    DataTable dt = new DataTable();
    if (IsGetDt)
    {
        // Clone copies only the GridHelper column schema, and the Filter column is added to it so
        // rows can carry the typed filter text.
        dt = DX.Select(new GridHelper() { GridHelperId = 0 }).Clone();
        dt.Columns.Add(CS.Filter);
    }
    for (int i = 0; i < grdFilter.Rows.Count; i++)
    {
        // The hidden id cell holds the saved row's id, or non-numeric text such as "&nbsp;" when
        // the BoundField value was empty.
        String GridHelperId = grdFilter.Rows[i].Cells[GetColumnIndexByName(grdFilter, "GridHelperId")].Text;
        Label lblColumnName = (Label)grdFilter.Rows[i].FindControl("lblColumnName");
        TextBox txtFontColor = (TextBox)grdFilter.Rows[i].FindControl("txtFontColor");
        TextBox txtBackColor = (TextBox)grdFilter.Rows[i].FindControl("txtBackColor");
        TextBox txtColumnTitle = (TextBox)grdFilter.Rows[i].FindControl("txtColumnTitle");
        TextBox txtFilter = (TextBox)grdFilter.Rows[i].FindControl("txtFilter"); 
        CheckBox chkShowColunm = (CheckBox)grdFilter.Rows[i].FindControl("chkShowColunm");
        TextBox txtColumnSrNo = (TextBox)grdFilter.Rows[i].FindControl("txtColumnSrNo");
        CheckBox chkIsGroup = (CheckBox)grdFilter.Rows[i].FindControl("chkIsGroup");
        TextBox txtGroupSrNo = (TextBox)grdFilter.Rows[i].FindControl("txtGroupSrNo");
        TextBox txtHeaderRow = (TextBox)grdFilter.Rows[i].FindControl("txtHeaderRow");
        DropDownList ddlSummary = (DropDownList)grdFilter.Rows[i].FindControl("ddlSummary");
        TextBox txtSortOrder = (TextBox)grdFilter.Rows[i].FindControl("txtSortOrder");
        DropDownList ddlSortDirection = (DropDownList)grdFilter.Rows[i].FindControl("ddlSortDirection");
        DropDownList ddlAlignment = (DropDownList)grdFilter.Rows[i].FindControl("ddlAlignment");
        TextBox txtWidth = (TextBox)grdFilter.Rows[i].FindControl("txtWidth");
        CheckBox chkIsNewPage = (CheckBox)grdFilter.Rows[i].FindControl("chkIsNewPage");
        CheckBox chkIsSummary = (CheckBox)grdFilter.Rows[i].FindControl("chkIsSummary");
        CheckBox chkIsSummaryTitle = (CheckBox)grdFilter.Rows[i].FindControl("chkIsSummaryTitle");
        CheckBox chkIsBold = (CheckBox)grdFilter.Rows[i].FindControl("chkIsBold"); 
         TextBox txtTitleWidth = (TextBox)grdFilter.Rows[i].FindControl("txtTitleWidth");
         TextBox txtFontSize = (TextBox)grdFilter.Rows[i].FindControl("txtFontSize");
        CheckBox chkIsPrintOnEachGroup = (CheckBox)grdFilter.Rows[i].FindControl("chkIsPrintOnEachGroup");
        GridHelper objGridHelper = new GridHelper()
        {
            ePage = (int)Report,
            ReportTemplateId = ReportTemplateId,
            ClientId = BU.GetClientId(),
            ColumnName = lblColumnName.Text,
            ColumnSrNo = BOL.ValidationW.ValidationW.zToInt(txtColumnSrNo),
            ColumnTitle = txtColumnTitle.Text.Replace(" ", "_"),
            Filter = txtFilter.Text,
            eAlignment = BOL.ValidationW.ValidationW.zToInt(ddlAlignment),
            eGroup = chkIsGroup.Checked ? Yes : No,
            eShowColumn = chkShowColunm.Checked ? Yes : No,
            eSummary = BOL.ValidationW.ValidationW.zToInt(ddlSummary),
            GroupSrNo = BOL.ValidationW.ValidationW.zToInt(txtGroupSrNo),
            SortOrder = BOL.ValidationW.ValidationW.zToInt(txtSortOrder),
            ColumnWidth = BOL.ValidationW.ValidationW.zToInt(txtWidth),
            TitleWidth = (Decimal?)BOL.ValidationW.ValidationW.zToDecimal(txtTitleWidth),
            eNewPageAfter = chkIsNewPage.Checked ? Yes : No,
            eGroupSummary = chkIsSummary.Checked ? Yes : No,
            eSummaryTitle = chkIsSummaryTitle.Checked? Yes : No,
            eFontStyle = chkIsBold.Checked ? (int)eFontStyle.Bold : (int)eFontStyle.Normal,
            HeaderRow = BOL.ValidationW.ValidationW.zToInt(txtHeaderRow),
            eSortDirection = BOL.ValidationW.ValidationW.zToInt(ddlSortDirection),
            FontColor = txtFontColor.Text,
            BackColor = txtBackColor.Text,
            IsPrintOnEachGroup = chkIsPrintOnEachGroup.Checked ? Yes : No,
            FontSize =ValidationW.ValidationW.zIsDecimal(txtFontSize,false) ?  BOL.ValidationW.ValidationW.zToDecimal(txtFontSize):(decimal?) NullValue.decimalNull,
        };
        if (IsSave)
        {
           // A missing, non-numeric or zero id falls back to a lookup by client, page, template
           // and column name. That lookup finds an existing row for the column, so a repeat save
           // updates it instead of adding a second one.
           if(GridHelperId.zIsInteger(false) ?GridHelperId.zToInt()==0:true)
            {
                List<GridHelper> lisGridHelper = DX.SelectList<GridHelper>(new GridHelper() { ClientId = objGridHelper.ClientId, ePage = objGridHelper.ePage, ReportTemplateId = objGridHelper.ReportTemplateId, ColumnName = objGridHelper.ColumnName });
                if (lisGridHelper.Count > 0)
                {
                    GridHelperId = lisGridHelper[0].GridHelperId.ToString();
                }
            }


            // Only a non-zero integer id leads to an update. Otherwise a new GridHelper row is
            // inserted.
            if (GridHelperId.zIsInteger(false) ? GridHelperId.zToInt()!=0:false)
            {
                objGridHelper.GridHelperId = GridHelperId.zToInt();
                DX.UpdateAsync(objGridHelper);
                
            }
            else
            {
                DX.InsertAsync(objGridHelper);
            }
        }



        if (IsGetDt)
        {
            // The returned row copies the settings values but leaves GridHelperId and
            // ReportTemplateId unset.
            DataRow dr = dt.NewRow();
            dr[CS.ePage] = objGridHelper.ePage;
            dr[CS.ClientId] = objGridHelper.ClientId;
            dr[CS.ColumnName] = objGridHelper.ColumnName;
            dr[CS.Filter] = objGridHelper.Filter;
            dr[CS.ColumnSrNo] = objGridHelper.ColumnSrNo;
            dr[CS.ColumnTitle] = objGridHelper.ColumnTitle;
            dr[CS.eAlignment] = objGridHelper.eAlignment;
            dr[CS.eGroup] = objGridHelper.eGroup;
            dr[CS.eShowColumn] = objGridHelper.eShowColumn;
            dr[CS.eSummary] = objGridHelper.eSummary;
            dr[CS.GroupSrNo] = objGridHelper.GroupSrNo;
            dr[CS.SortOrder] = objGridHelper.SortOrder;
            dr[CS.ColumnWidth] = objGridHelper.ColumnWidth;
            dr[CS.TitleWidth] = objGridHelper.TitleWidth;
            dr[CS.eNewPageAfter] = objGridHelper.eNewPageAfter;
            dr[CS.eGroupSummary] = objGridHelper.eGroupSummary;
            dr[CS.eSummaryTitle] = objGridHelper.eSummaryTitle;
            dr[CS.eFontStyle] = objGridHelper.eFontStyle;
            dr[CS.HeaderRow] = objGridHelper.HeaderRow;
            dr[CS.eSortDirection] = objGridHelper.eSortDirection;
            dr[CS.FontColor] = objGridHelper.FontColor;
            dr[CS.BackColor] = objGridHelper.BackColor;
            dr[CS.IsPrintOnEachGroup] = objGridHelper.IsPrintOnEachGroup;
            dr[CS.FontSize] = objGridHelper.FontSize;
            dt.Rows.Add(dr);
        }
    }
    return dt;
}
#endregion
#region Common
/// <summary>
/// Returns $"{SystemPath}{HTMLReport/}"
/// </summary>
/// <param name="IsFulllPath"></param>
/// <returns></returns>
public static string GetSystemReportPath(bool IsFulllPath)
{
    // Without IsFulllPath, the value is the relative path. With it, Server.MapPath resolves the
    // path against the current request, so HttpContext.Current must be available.
    string path = @"SystemReport/HTMLReport/";
    if (IsFulllPath)
    {
        path = HttpContext.Current.Server.MapPath(path);
    }
    return path;
}
/// <summary>
/// Convert Color to RGB Color
/// </summary>
/// <param name="color"></param>
/// <returns></returns>
static internal string GetRGBFromColor(Color color)
{
    // Alpha is dropped. For example, Color.Red gives "rgb(255,0,0)".
    return "rgb(" + color.R + "," + color.G + "," + color.B + ")";
}
/// <summary>
/// Convert RGB Color To Color
/// </summary>
/// <param name="RGBColor"></param>
/// <returns></returns>
static internal Color GetColorFromRGB(string RGBColor)
{
    // Splitting on "rgb", the brackets and commas leaves only the number parts. For example,
    // "rgb(10, 20, 30)" gives "10", " 20" and " 30", and Convert.ToInt32 accepts the surrounding
    // spaces.
    string[] Rgb = RGBColor.Split(new string[] { "rgb", "(", ")", "," }, StringSplitOptions.RemoveEmptyEntries);
    Color color = Color.Black;
    try
    {
        // Fewer than three parts, non-numeric parts or values outside 0 to 255 throw. The empty
        // catch then keeps Color.Black as the result.
        color = Color.FromArgb(Convert.ToInt32(Rgb[0]), Convert.ToInt32(Rgb[1]), Convert.ToInt32(Rgb[2]));
    }
    catch { }
    return color;
}
public static DataTable GetdtSummary()
{
    DataTable dt = new DataTable();
    dt.Columns.Add("eSummary", typeof(int));
    dt.Columns.Add("SummaryName");
    // The ids are not in list order. None is 0, Sum is 1, Avg is 2 and Count is 3, and the rows
    // are added so that Sum is listed last. The stored eSummary values must use these ids.
    dt.Rows.Add(new object[] { 0, eSummaryOperation.None });
    dt.Rows.Add(new object[] { 2, eSummaryOperation.Avg });
    dt.Rows.Add(new object[] { 3, eSummaryOperation.Count });
    dt.Rows.Add(new object[] { 1, eSummaryOperation.Sum });
    return dt;
}
public static DataTable GetdtAlignment()
{
    DataTable dt = new DataTable();
    dt.Columns.Add("AlignmentId", typeof(int));
    dt.Columns.Add("AlignmentName");
    // Alignment ids are 0 for Left, 1 for Right and 2 for Center. The row handler selects among
    // these using the stored eAlignment.
    dt.Rows.Add(new object[] { 0, eAlignment.Left });
    dt.Rows.Add(new object[] { 1, eAlignment.Right });
    dt.Rows.Add(new object[] { 2, eAlignment.Center });
    return dt;
}
public static DataTable GetSortDirectionDt()
{
    DataTable dt = new DataTable();
    dt.Columns.Add("SortDirectionId", typeof(int));
    dt.Columns.Add("SortDirectionName");
    // Sort direction ids start at 1. A stored eSortDirection of 0 matches no item when the row
    // handler sets SelectedValue.
    dt.Rows.Add(new object[] { 1, eSortDirection.Asc });
    dt.Rows.Add(new object[] { 2, eSortDirection.Desc });
    return dt;
}
#endregion

#region Notification
public static void CrateNotification(int ClientId, Int32 ComponantId, eComponantType ComponantType, eNotificationType NotificationType, String NotificationText)
    {
        // The text is resolved once, before the client list is built, so every recipient receives
        // the same text with placeholders filled from the component.
        NotificationText = SetNotificationText(ComponantId,ComponantType,NotificationType,NotificationText);
        List<int> lstClient = new List<int>();
        // A ClientId of 0 sends the notification to every client with DesignationId 1 and eStatus
        // 1. IsAdmin treats that DesignationId as an admin.
        if(ClientId==0)
        {
            DataTable dt = DX.Select(new Client() { DesignationId = 1, eStatus = 1}, new Client() { ClientId = 0 });
            foreach (DataRow dr in dt.Rows)
                lstClient.Add((Int32)Validation.zToInt(dr[CS.ClientId]));
        }
        else
        {
            lstClient.Add(ClientId);
        }
        foreach(int lientIdd in lstClient)
        {
            // Each notification starts as unread and unseen, stamped with IndianDateTime.Now.
            DX.InsertAsync(new Notification() { ClientId = lientIdd, ComponantId = ComponantId,
                eComponantType = (int)ComponantType,
                eNotificationType = (int)NotificationType,
                InsertTime = IndianDateTime.Now,
                eReadStatus = (int)eMessageStatus.Unread,
                eViewStatus = (int)eViewStatus.UnSeen,
                NotificationText= NotificationText });
        }
    }
    /// <summary>
    /// Returns a template whose #...# placeholders SetNotificationText fills in. Notification types
    /// without a case get an empty string.
    /// </summary>
    public static String GetDefaultNotification(eNotificationType NotificationType)
    {
        String NotificationText = String.Empty;
        switch (NotificationType)
        {
            case eNotificationType.ClientReminder:
                NotificationText = "#Client# (#RemindNote#) on #Time#";
                break;
            case eNotificationType.ClientContact:
                NotificationText = "Newsletter : #MobileNo# Need To Contact You.";
                break;
            default:
                NotificationText = String.Empty;
                break;
        }
        return NotificationText;
    }
    /// <summary>
    /// Set Notification Text if NotificationText is null or Empty Then Get Default Text from GetDefaultNotification, 
    /// With proper Replace Variable
    /// </summary>
    /// <param name="ComponantId"></param>
    /// <param name="ComponantType"></param>
    /// <param name="NotificationType"></param>
    /// <param name="NotificationText"></param>
    /// <returns></returns>
    public static string SetNotificationText(Int32 ComponantId, eComponantType ComponantType, eNotificationType NotificationType, String NotificationText)
    {
        // An empty or null text is replaced by the default template for the notification type.
        if (Validation.zIsNullOrEmpty(NotificationText))
            NotificationText = GetDefaultNotification(NotificationType);

        String ClientName = String.Empty;
        String RemindNote = String.Empty;
        String Time = String.Empty;
        String MobileNo = String.Empty;
        // Only client components load values for the placeholders. That lookup takes the first
        // result, so a missing client makes the indexer throw. For other component types, every
        // placeholder is replaced by an empty string.
        if (eComponantType.Client == ComponantType)
        {
            Client objClient = DX.SelectList<Client>(new Client() { ClientId = ComponantId })[0];
            ClientName = objClient.ClientName;
            RemindNote = objClient.RemindNote;
            // An empty ReminderDate leaves #Time# blank. Otherwise it uses a day-month-year,
            // 12-hour format with an AM/PM marker.
            Time = objClient.ReminderDate.HasValue ? objClient.ReminderDate.Value.ToString("dd-MM-yyyy hh:mm:ss tt") : String.Empty;
            MobileNo = objClient.MobileNo;
        }
        // Placeholders are replaced in order. A client value that itself contains a later
        // placeholder, such as "#Time#", would also be replaced.
        NotificationText = NotificationText.Replace("#Client#", ClientName);
        NotificationText = NotificationText.Replace("#RemindNote#", RemindNote);
        NotificationText = NotificationText.Replace("#Time#", Time);
        NotificationText = NotificationText.Replace("#MobileNo#", MobileNo);
        
        return NotificationText;
    }
    public static DataTable GetNotification()
    {
        int ClientId = GetClientId();
        // The notification cache keeps one table per client in dsNotification, named CS.ClientId
        // followed by the client id. A failed add, such as a duplicate name, is ignored.
        if (!dsNotification.Tables.Contains(CS.ClientId + ClientId.ToString()))
        {
            try
            {
                dsNotification.Tables.Add(new DataTable(CS.ClientId + ClientId.ToString()));
            }
            catch { }
        }
        // The cache is refreshed on every call. The empty table added above is what gets returned
        // if the refresh fails, since SetNotification swallows its errors.
        SetNotification(ClientId);
        return dsNotification.Tables[CS.ClientId + ClientId.ToString()];
    }
    public static void SetNotification(int ClientId)
    {
        try
        {
            // Runs qry_NotificationCompact for the client with FromRow 0 and ToRow 5.
            DataTable dt = DX.Select(new Query() { ClientId = ClientId, FromRow = 0, ToRow = 5 }, eSP.qry_NotificationCompact);
            dt.TableName = CS.ClientId + ClientId.ToString();
            // The old table is removed before the new one is added, because a DataSet rejects two
            // tables with the same name. On any failure the previous table stays.
            if (dsNotification.Tables.Contains(CS.ClientId + ClientId.ToString()))
                dsNotification.Tables.Remove(CS.ClientId + ClientId.ToString());
            dsNotification.Tables.Add(dt);
        }
        catch { }
    }
  
    /// <summary>
    /// With IsGetIcon, the result is an icon class name. Otherwise it is an image path prefixed
    /// with StaticFilePath. Unlisted notification types give an empty class, or StaticFilePath
    /// alone.
    /// </summary>
    public static string GetNotificationImage(eNotificationType NotificationType,bool IsGetIcon)
    {
        string str = "";
        switch (NotificationType)
        {
            case eNotificationType.ClientReminder:
            case eNotificationType.ClientContact:
            case eNotificationType.SMSSend:
                if (IsGetIcon)
                    str = "fa fa-bell-o";
                else
                    str = "SystemImages/NotificationIcon/Bell.png";
                break;

            case eNotificationType.MailSend:
                if (IsGetIcon)
                    str = "fa fa-tags";
                else
                    str = "SystemImages/NotificationIcon/Tag.png";
                break;
        }

        if (IsGetIcon)
            return str;
        else
            return StaticFilePath + str;
    }
    #endregion

    #region SMS

    public static int GetClientProviderId(int ClientId)
    {
        try
        {
            // Returns the client's SMSProviderId. It returns 0 when the client row is missing or
            // the value fails to convert, since any exception is caught.
            int ProviderId = (int)Validation.zToInt(DX.Select(new Client() { ClientId = ClientId }, new Client() { SMSProviderId = 0 }).Rows[0][CS.SMSProviderId]);
            return ProviderId;
        }
        catch { return 0; }
    }
    public static int GetRemainingSMS(int ClientId, ref int? CurrentSMSSubscriptionId)
    {
        try
        {
            // Loads the client's subscriptions with eStatus 1, then keeps those whose StartDate to
            // EndDate range covers the current time.
            DataTable Rows = DX.Select(new SMSSubscription() { ClientId = ClientId, eStatus = 1 },
           new SMSSubscription() { SMSSubscriptionId = 0, MaxSMS = 0, UsedSMS = 0, StartDate = IndianDateTime.Now, EndDate = IndianDateTime.Now });
            DataRow[] CurrentValidSubscription = Rows.Select("StartDate <= '" + IndianDateTime.Now + "' AND EndDate >= '" + IndianDateTime.Now + "'");
            if (CurrentValidSubscription.Length > 0)
            {
                // The first covering subscription is used. Its id goes to the ref parameter, and
                // the result is MaxSMS minus UsedSMS. For example, a maximum of 1000 with 250 used
                // leaves 750.
                CurrentSMSSubscriptionId = Convert.ToInt32(CurrentValidSubscription[0]["SMSSubscriptionId"]);
                return Convert.ToInt32(CurrentValidSubscription[0]["MaxSMS"]) - Convert.ToInt32(CurrentValidSubscription[0]["UsedSMS"]);
            }
            else
            {
                // With no covering subscription or any error, 0 is returned and the ref id is left
                // unchanged.
                return 0;
            }
        }
        catch
        {
            return 0;
        }
    }
    public static Boolean IsAdmin(int ClientId)
    {
        // A client is an admin when its DesignationId is 1. The client must exist, since Rows[0]
        // throws on an empty result.
        Boolean IsAdmin = Validation.zToInt(DX.Select(new Client() { ClientId = ClientId }, new Client() { }).Rows[0][CS.DesignationId]) == 1;
        return IsAdmin;
    }

    public static void GetRemainingAndBalSMS(int ClientId, ref int TotalBal, ref int RemSMS, ref DateTime StartDate, ref DateTime EndDate, ref int? CurrentSMSSubscriptionId)
    {
        try
        {
            // Uses the same covering-subscription lookup as GetRemainingSMS, but fills all the ref
            // outputs from the first match. With no match, or on error, every ref value keeps what
            // the caller passed in.
            DataTable Rows = DX.Select(new SMSSubscription() { ClientId = ClientId, eStatus = 1 },
           new SMSSubscription() { StartDate = IndianDateTime.Now, EndDate = IndianDateTime.Now, UsedSMS = 0, MaxSMS = 0, SMSSubscriptionId = 0 });
            DataRow[] CurrentValidSubscription = Rows.Select("StartDate <= '" + IndianDateTime.Now + "' AND EndDate >= '" + IndianDateTime.Now + "'");
            if (CurrentValidSubscription.Length > 0)
            {
                int UsedSMS = Convert.ToInt32(CurrentValidSubscription[0]["UsedSMS"]);
                // RemSMS is the balance left and TotalBal is the subscription's MaxSMS. For
                // example, MaxSMS 500 with 120 used gives RemSMS 380 and TotalBal 500.
                RemSMS = Convert.ToInt32(CurrentValidSubscription[0]["MaxSMS"]) - UsedSMS;
                TotalBal = Convert.ToInt32(CurrentValidSubscription[0]["MaxSMS"]);
                StartDate = Convert.ToDateTime(CurrentValidSubscription[0]["StartDate"]);
                EndDate = Convert.ToDateTime(CurrentValidSubscription[0]["EndDate"]);
                CurrentSMSSubscriptionId = Convert.ToInt32(CurrentValidSubscription[0]["SMSSubscriptionId"]);
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Manage Client Event 
    /// lstClientId.Count=0 then Get Client List From smClient
    /// lstSMSEvent.Count=0 then Get SMSEvent List From smClientSMSEvent =>ClientId
    /// Insert Data In smClientSMSEvent
    /// </summary>
    /// <param name="lstClientId"></param>
    /// <param name="lstSMSEvent"></param>
    public static void ManageClientEvent(List<Int32> lstClientId,List<SMSClientEvent> lstSMSEvent)
    {
        // With clients given, each event is applied to each client through SetClientEvent. With no
        // clients but some events, the events go to every client with eStatus 1 and IsSMSClient
        // set. With both lists empty, nothing happens.
        if (lstClientId.Count > 0)
        {

            if (lstSMSEvent.Count == 0)
            {
                // An empty event list is filled from the current user's active client events from
                // today onward, not from the listed clients. The reassignment affects only this
                // method's local copy, not the caller's list.
                DataTable dtClientEvent = GetSMSClientEventDt(new Query() { ClientId = GetClientId(), FromDate = IndianDateTime.Today, eStatus = 1 });
                lstSMSEvent = DX.SelectList<SMSClientEvent>(new SMSClientEvent() { eStatus = 1 }, dtClientEvent.Select());
            }
            foreach (SMSClientEvent objClientEvent in lstSMSEvent)
            {
                foreach (Int32 ClientId in lstClientId)
                {
                    SetClientEvent(ClientId, objClientEvent);
                }
            }
        }
        else
        {
            if (lstSMSEvent.Count > 0)
            {
                // Only the ClientId column is selected, which gives the ids of all active SMS
                // clients to receive each event.
                DataTable dtClientEvent = DX.Select(new Client() { eStatus = 1, IsSMSClient = true }, new Client() { ClientId = 0 });
                foreach (SMSClientEvent objClientEvent in lstSMSEvent)
                {
                    foreach (DataRow dr in dtClientEvent.Rows)
                    {
                        SetClientEvent((Int32)Validation.zToInt(dr[CS.ClientId]), objClientEvent);
                    }
                }
            }
        }
    }
    #endregion

}
}
