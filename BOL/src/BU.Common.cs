/*
 * Gathers shared helpers for the web pages. Text-box helpers set an icon, CSS class, tooltip and
 * client-side attributes per eFieldDataType, then check posted text against the same type on the
 * server. Placeholder helpers build a one-row table whose column names list the fields of a ZOHO
 * module model plus the organization's active custom fields. The WhatsApp log helpers add readable
 * columns, export, summarize status counts per organization and batch status changes. The rest
 * stand alone: ## tag substitution, an HTTP call returning the body text, duration text, CSS class
 * editing, amounts in words and mobile-number cleanup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utility;

namespace BOL
{
    public partial class BU
    {
        //common
        #region Common

        public static void SetDataTypeToTextBox(TextBox txtInput, eFieldDataType FieldDataType, ref string SignIcon, ref string TextBoxClass, ref string Tooltips)
        {
            // SignIcon is replaced with icon markup, TextBoxClass is appended to with a leading
            // space, and Tooltips is replaced; any output a branch does not set, and all outputs
            // for a type with no branch, keep the caller's values. Types validated on blur get a
            // ZValidation attribute, and numeric types also get an onkeypress handler calling a
            // page script.
            if (FieldDataType == eFieldDataType.dropdown)
            {
                SignIcon = "<i class='fa fa-search'></i>";
            }
            else if (FieldDataType == eFieldDataType.attachment)
            {
                SignIcon = "<i class='fa fa-paperclip'></i>";
            }
            else if (FieldDataType == eFieldDataType.String)
            {
                SignIcon = "<i class='fa fa-text-width'></i>";
            }
            else if (FieldDataType == eFieldDataType.Multiline)
            {
                SignIcon = "<i class='fa fa-text-width'></i>";
                // Only Multiline changes the control's mode; String uses the same icon but stays
                // single-line.
                txtInput.TextMode = TextBoxMode.MultiLine;
            }
            else if (FieldDataType == eFieldDataType.CommaSeparate)
            {
                SignIcon = "<i class='fa fa-list-ul'></i>";
                TextBoxClass += " txtCommaSeparate";
                Tooltips = "Separated by Comma (,)";
            }
            else if (FieldDataType == eFieldDataType.Email)
            {
                SignIcon = "<i class='fa fa-envelope-o'></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullEmail|m=");
                Tooltips = "Enter Only Email";
            }
            else if (FieldDataType == eFieldDataType.URL)
            {
                SignIcon = "<i class='fa fa-link'></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullURL|m=");
                Tooltips = "Enter Only URL";
            }
            else if (FieldDataType == eFieldDataType.Phone)
            {
                SignIcon = "<i class='fa fa-mobile'></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullMobileNumber|m=");
                // Phone and Number share isNumberKey, while Decimal, Amount and Percent use
                // isDecimalKey, which also receives the box itself.
                txtInput.Attributes.Add("onkeypress", "return isNumberKey(event)");
                Tooltips = "Enter Only Phone/Mobile Number";
            }
            else if (FieldDataType == eFieldDataType.Number)
            {
                SignIcon = "<i class='fa fa-hashtag'></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullNumber|m=");
                txtInput.Attributes.Add("onkeypress", "return isNumberKey(event)");
                Tooltips = "Enter Only Numbers";
            }
            else if (FieldDataType == eFieldDataType.Decimal)
            {
                SignIcon = "<i class='fa fa-hashtag'><span style='font-weight: bolder;font-size: 8px;'>o</span></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullNumber|m=");
                txtInput.Attributes.Add("onkeypress", "return isDecimalKey(this, event)");
                Tooltips = "Enter Only Decimal Number";
            }
            else if (FieldDataType == eFieldDataType.Amount)
            {
                SignIcon = "<i class='fa fa-money'></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullNumber|m=");
                txtInput.Attributes.Add("onkeypress", "return isDecimalKey(this, event)");
                Tooltips = "Enter Only Amount";
            }
            else if (FieldDataType == eFieldDataType.Percent)
            {
                SignIcon = "<i class='fa fa-percent'></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullNumber|m=");
                txtInput.Attributes.Add("onkeypress", "return isDecimalKey(this, event)");
                Tooltips = "Enter Only Percantage";
            }
            else if (FieldDataType == eFieldDataType.Date)
            {
                SignIcon = "<i class='fa fa-calendar'></i>";
                txtInput.Attributes.Add("ZValidation", "e=blur|v=IsNullDate|m=");
                TextBoxClass += " datepicker";
            }
        }
        /// <summary>
        /// Server-side counterpart of SetDataTypeToTextBox: returns false when the text fails the
        /// check for its type and true otherwise. Types with no check here, such as String,
        /// Multiline, CommaSeparate, dropdown and attachment, accept any text.
        /// </summary>
        public static bool ValideDataFromTextBox(TextBox txtInput, eFieldDataType FieldDataType)
        {
            int TotalPercent = 100;
            if (FieldDataType == eFieldDataType.Email)
            {
                if (!BOL.ValidationW.ValidationW.zIsEmail(txtInput)) return false;
            }
            else if (FieldDataType == eFieldDataType.URL)
            {
                if (!BOL.ValidationW.ValidationW.zIsURL(txtInput)) return false;
            }
            else if (FieldDataType == eFieldDataType.Phone)
            {
                if (!BOL.ValidationW.ValidationW.zIsMobile(txtInput)) return false;
            }
            else if (FieldDataType == eFieldDataType.Number)
            {
                if (!BOL.ValidationW.ValidationW.zIsNumber(txtInput)) return false;
            }
            else if (FieldDataType == eFieldDataType.Decimal || FieldDataType == eFieldDataType.Amount)
            {
                if (!BOL.ValidationW.ValidationW.zIsDecimal(txtInput)) return false;
            }
            else if (FieldDataType == eFieldDataType.Percent)
            {
                // Percent must parse as a decimal from 0 to 100 inclusive: 100 passes, while 100.5
                // and -1 fail.
                if (!BOL.ValidationW.ValidationW.zIsDecimal(txtInput) || BOL.ValidationW.ValidationW.zToDecimal(txtInput) < 0 || BOL.ValidationW.ValidationW.zToDecimal(txtInput) > TotalPercent) return false;
            }
            else if (FieldDataType == eFieldDataType.Date)
            {
                if (!BOL.ValidationW.ValidationW.zIsDate(txtInput)) return false;
            }
            return true;
        }
        /// <summary>
        /// Adds one string column per placeholder of Module to dtColumns: first the fields of the
        /// matching ZOHO model, then, when OrganizationId is given, the organization's active
        /// custom fields. Two description values of the module are used: the enumname one as the
        /// custom-field entity and the name_ one as the column prefix.
        /// </summary>
        public static void GetModulePlaceholder(eModule Module, string OrganizationId, ref DataTable dtColumns)
        {
            string modulename = GetEnumDescriptionValue(Module, (int)eEnumData.enumname);
            string modulename_ = GetEnumDescriptionValue(Module, (int)eEnumData.name_);

            switch (Module)
            {
                case eModule.invoices:
                    ObjToDataTableForPlaceholder(new ZOHO.Invoice(), modulename_, ref dtColumns);
                    break;
                case eModule.salesorders:
                    ObjToDataTableForPlaceholder(new ZOHO.Salesorder(), modulename_, ref dtColumns);
                    break;
                case eModule.customer:
                case eModule.vendors:
                    // Customers and vendors share the contacts model, so both the prefix and the
                    // entity switch to those of contacts.
                    modulename = GetEnumDescriptionValue(eModule.contacts, (int)eEnumData.enumname);
                    modulename_ = GetEnumDescriptionValue(eModule.contacts, (int)eEnumData.name_);
                    ObjToDataTableForPlaceholder(new ZOHO.Contact(), modulename_, ref dtColumns);
                    break;
                case eModule.items:
                    ObjToDataTableForPlaceholder(new ZOHO.LineItem(), modulename_, ref dtColumns);
                    break;
                case eModule.creditnotes:
                    ObjToDataTableForPlaceholder(new ZOHO.CreditNote(), modulename_, ref dtColumns);
                    break;
                case eModule.vendorcredits:
                    ObjToDataTableForPlaceholder(new ZOHO.VendorCredit(), modulename_, ref dtColumns);
                    break;
                case eModule.paymentsreceived:
                    ObjToDataTableForPlaceholder(new ZOHO.CustomerPayment(), modulename_, ref dtColumns);
                    break;
                case eModule.purchaseorders:
                    ObjToDataTableForPlaceholder(new ZOHO.Purchaseorder(), modulename_, ref dtColumns);
                    break;
                case eModule.paymentsmade:
                    ObjToDataTableForPlaceholder(new ZOHO.VendorPayment(), modulename_, ref dtColumns);
                    break;
                case eModule.bills:
                    ObjToDataTableForPlaceholder(new ZOHO.Bill(), modulename_, ref dtColumns);
                    break;
                case eModule.packages:
                    ObjToDataTableForPlaceholder(new ZOHO.Package(), modulename_, ref dtColumns);
                    break;
                case eModule.transferorders:
                    ObjToDataTableForPlaceholder(new ZOHO.TransferOrder(), modulename_, ref dtColumns);
                    break;
                case eModule.quotes:
                    ObjToDataTableForPlaceholder(new ZOHO.Estimate(), modulename_, ref dtColumns);
                    break;
                case eModule.expenses:
                    ObjToDataTableForPlaceholder(new ZOHO.Expense(), modulename_, ref dtColumns);
                    break;
                case eModule.batches:
                    ObjToDataTableForPlaceholder(new ZOHO.rptBatch(), modulename_, ref dtColumns);
                    break;
                case eModule.picklists:
                    ObjToDataTableForPlaceholder(new ZOHO.Picklist(), modulename_, ref dtColumns);
                    break;
                case eModule.purchasereceives:
                    // Only the custom-field entity is overridden; the prefix stays the module's
                    // name_ value.
                    modulename = "purchase_receive";
                    ObjToDataTableForPlaceholder(new ZOHO.Purchasereceive(), modulename_, ref dtColumns);
                    break;
            }

            // Batches and picklists get no custom fields, an empty OrganizationId skips the
            // lookup, and a module with no case above still gets its custom fields.
            if (!Validation.zIsNullOrEmpty(OrganizationId) && Module != eModule.batches && Module != eModule.picklists)
            {
                ZOHO.ZPara para = new ZOHO.ZPara() { entity = modulename };
                List<ZOHO.CustomField> lstCustomField = ZU.GetList<ZOHO.CustomFieldList>(para, OrganizationId).fields;
                foreach (ZOHO.CustomField cf in lstCustomField)
                {
                    if (cf.is_active && cf.index != 0)
                    {
                        // Columns are named prefix_CF_label, with the formatted label passed
                        // through ReplaceSpecialCharacterForCFLable; inactive fields and those
                        // with index 0 are skipped, and an existing column is kept, so repeated
                        // calls add no duplicates.
                        string _Cols = modulename_ + "_CF_" + ZU.ReplaceSpecialCharacterForCFLable(cf.field_name_formatted);
                        if (!dtColumns.Columns.Contains(_Cols)) dtColumns.Columns.Add(_Cols, typeof(string));
                    }
                }
            }
        }
        /// <summary>
        /// Adds one string column per public property of objInput, named Prefix_PropertyName, with
        /// address properties expanded into one column per ZOHO.Address property. Ids, formatted
        /// values, custom fields, line items, error text and organization fields are skipped. Any
        /// exception is swallowed, so columns added before it stay and the rest are missing.
        /// </summary>
        public static void ObjToDataTableForPlaceholder(object objInput, string Prefix, ref DataTable dtInput)
        {
            try
            {
                // Gives the table its single row on the first call; later calls for other models
                // add columns only.
                if (dtInput.Rows.Count == 0) dtInput.Rows.Add(); // only for first time
                foreach (PropertyInfo propertyInfo in objInput.GetType().GetProperties())
                {
                    string PrefixNew = Prefix + "_";
                    // Names are compared lower-cased, and the last four tests match substrings, so
                    // properties named "customer_id" or "date_formatted" are both skipped.
                    if (propertyInfo.Name.ToLower() == "errormessage"
                            || propertyInfo.Name.ToLower() == "organizationid"
                            || propertyInfo.Name.ToLower() == "organizationname"
                            || propertyInfo.Name.ToLower().Contains("_id")
                            || propertyInfo.Name.ToLower().Contains("_formatted")
                            || propertyInfo.Name.ToLower().Contains("custom_fields")
                            || propertyInfo.Name.ToLower().Contains("line_items")
                    )
                    {
                       continue;
                    }
                    else if (propertyInfo.Name.ToLower() == "billing_address" || propertyInfo.Name.ToLower() == "shipping_address"
                        || (propertyInfo.Name.ToLower() == "address" && Prefix == "Org"))
                    {
                        // Billing and shipping addresses are always expanded; a property named
                        // "address" is expanded only when Prefix is "Org" and otherwise becomes a
                        // plain column below.
                        if (propertyInfo.Name.ToLower() == "billing_address") PrefixNew += "Bill";
                        else if (propertyInfo.Name.ToLower() == "shipping_address") PrefixNew += "Ship";
                        else if (propertyInfo.Name.ToLower() == "address") PrefixNew += "Add";
                        foreach (PropertyInfo pi in new ZOHO.Address().GetType().GetProperties())
                        {
                            // With Prefix "Inv" and billing_address, an Address property named P
                            // becomes the column "Inv_Bill_P".
                            string ColumnName = PrefixNew + "_" + pi.Name;
                            if (!dtInput.Columns.Contains(ColumnName)) dtInput.Columns.Add(ColumnName, typeof(string));
                        }
                    }
                    else
                    {
                        PrefixNew += propertyInfo.Name;
                        if (!dtInput.Columns.Contains(PrefixNew)) dtInput.Columns.Add(PrefixNew, typeof(string));
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Hands objQCDetail to the print page through the session key "QCReportPrintDetail" and
        /// registers a startup script that opens ZBPrintQCReport_New.aspx through OpenNewWindow.
        /// The current handler must be a Page, since the script is registered on it.
        /// </summary>
        public static void PrintQCReportDetail(QCReportPrintDetail objQCDetail)
        {
            HttpContext.Current.Session["QCReportPrintDetail"] = objQCDetail;
            Page currentPage = HttpContext.Current.Handler as Page;
            ScriptManager.RegisterStartupScript(currentPage, typeof(Page), "OpenWindow", "OpenNewWindow('ZBPrintQCReport_New.aspx');", true);
        }
        /// <summary>
        /// Reads the log rows for objQuery and adds four display columns: module and status text
        /// from their enum values, and the count and list of attached file paths read from the
        /// row's ZPara JSON.
        /// </summary>
        public static DataTable GetWALog(Query objQuery)
        {

            DataTable dtWALog = DX.Select(objQuery, eSP.qry_Get_ZohoWhatsAppMsg_for_Log);
            dtWALog.Columns.Add(CS.ModuleFormatted, typeof(string));
            dtWALog.Columns.Add(CS.StatusFormatted, typeof(string));
            dtWALog.Columns.Add(CS.TotalFiles, typeof(int));
            dtWALog.Columns.Add(CS.WAFiles, typeof(string));
            foreach (DataRow dr in dtWALog.Rows)
            {
                if (!Validation.zIsNullOrEmpty(dr[CS.eModule]))
                {
                    // A value that fails to convert leaves the text column empty instead of
                    // stopping the loop.
                    try { dr[CS.ModuleFormatted] = GetDescription((eModule)Convert.ToInt32(dr[CS.eModule])); } catch { }
                }
                if (!Validation.zIsNullOrEmpty(dr[CS.eWhatsAppStatus]))
                {
                    try { dr[CS.StatusFormatted] = GetDescription((eWhatsAppStatus)Convert.ToInt32(dr[CS.eWhatsAppStatus])); } catch { }
                }
                if (!Validation.zIsNullOrEmpty(dr[CS.ZPara]))
                {
                    ZOHO.ZPara para = new ZOHO.ZPara();
                    // Null JSON members are ignored, so missing properties keep their defaults;
                    // unparseable JSON leaves the empty ZPara, and the row gets no file columns.
                    try { para = Newtonsoft.Json.JsonConvert.DeserializeObject<ZOHO.ZPara>(dr[CS.ZPara].ToString(), new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore }); } catch { }
                    if (para.lstWAFilePath != null && para.lstWAFilePath.Count > 0)
                    {
                        dr[CS.TotalFiles] = para.lstWAFilePath.Count;
                        string strWAFile = "";
                        foreach (string str in para.lstWAFilePath)
                        {
                            // Paths are joined with the HTML character reference for a line feed,
                            // so three files give "a&#010;b&#010;c".
                            strWAFile += (Validation.zIsNullOrEmpty(strWAFile) ? "" : "&#010;") + str;
                        }
                        try { dr[CS.WAFiles] = strWAFile; } catch { }
                    }
                }
            }
            return dtWALog;
        }
        /// <summary>
        /// Reshapes dtLog in place, so the caller's table changes too, then writes it with
        /// ExportToExcel using tab separators. Each step has its own try, so an absent column is
        /// simply skipped.
        /// </summary>
        public static bool ExportWALog(DataTable dtLog, string FilePath, ref string ErrorMsg)
        {
            try { dtLog.Columns.Remove(CS.RowIndex); } catch { }
            try { dtLog.Columns.Remove(CS.TotalRecord); } catch { }
            try { dtLog.Columns.Remove(CS.ZohoWhatsAppMsgId); } catch { }
            try { dtLog.Columns.Remove(CS.eModule); } catch { }
            try { dtLog.Columns.Remove(CS.eWhatsAppStatus); } catch { }
            try { dtLog.Columns.Remove(CS.eDownloadPDF); } catch { }
            try { dtLog.Columns.Remove(CS.ZPara); } catch { }
            try { dtLog.Columns.Remove(CS.ScheduleTime); } catch { }
            try { dtLog.Columns.Remove(CS.SentTime); } catch { }
            try { dtLog.Columns.Remove(CS.InsertTime); } catch { }
            try { dtLog.Columns.Remove(CS.LastUpdateTime); } catch { }
            // The raw time columns are removed before the formatted ones take their names; in the
            // other order each rename would hit a duplicate name, be skipped by its catch, and
            // leave the formatted names in the file.
            try { dtLog.Columns[CS.InsertTimeFormatted].ColumnName = CS.InsertTime; } catch { }
            try { dtLog.Columns[CS.LastUpdateTimeFormatted].ColumnName = CS.LastUpdateTime; } catch { }
            try { dtLog.Columns[CS.SentTimeFormatted].ColumnName = CS.SentTime; } catch { }
            try { dtLog.Columns[CS.ScheduleTimeFormatted].ColumnName = CS.ScheduleTime; } catch { }
            try { dtLog.Columns[CS.ModuleFormatted].ColumnName = CS.Module; } catch { }
            try { dtLog.Columns[CS.StatusFormatted].ColumnName = CS.Status; } catch { }
            return ExportToExcel(FilePath, dtLog, eSaperator.Tab);
        }
        /// <summary>
        /// Sets every id in lstWAId to NewStatus with the current time, where NewStatus must be
        /// Pending (resend) or Skip. Returns false with a message for an empty list or any other
        /// status, null included; otherwise true, with a message counting every id passed in.
        /// </summary>
        public static bool IsWAResendSkip(List<int> lstWAId, int? NewStatus, ref string Msg)
        {
            if (lstWAId.Count == 0)
            {
                Msg = "There is No Message(s) to " + (NewStatus == (int)eWhatsAppStatus.Pending ? "Resend" : "Skip") + ".";
                return false;
            }
            else if (NewStatus != (int)eWhatsAppStatus.Pending && NewStatus != (int)eWhatsAppStatus.Skip)
            {
                Msg = "Please Provide Valid Status.";
                return false;
            }
            else
            {
                List<ZohoWhatsAppMsg> lstWAMsg = new List<ZohoWhatsAppMsg>();
                for (int i = 0; i < lstWAId.Count; i++)
                {
                    if (!Validation.zIsNumber(lstWAId[i])) continue;
                    lstWAMsg.Add(new ZohoWhatsAppMsg { ZohoWhatsAppMsgId = lstWAId[i], LastUpdateTime = IndianDateTime.Now, eWhatsAppStatus = NewStatus });
                    // Updates go out in batches: the list is flushed once it passes 100 entries,
                    // so 250 ids give updates of 101, 101 and 48.
                    if (lstWAMsg.Count > 100)
                    {
                        DX.Update(lstWAMsg);
                        lstWAMsg = new List<ZohoWhatsAppMsg>();
                    }
                }
                if (lstWAMsg.Count > 0) DX.Update(lstWAMsg);
                Msg = lstWAId.Count.ToString() + " Message(s) " + (NewStatus == (int)eWhatsAppStatus.Pending ? "will be Resent" : "are Skipped") + ".";
                return true;
            }
        }
        /// <summary>
        /// Builds one summary row per distinct OrganizationId and OrganizationName pair in the log
        /// for objQuery, and returns grand totals through the ref strings. Each status count is
        /// shown as "count (percent%)" of the organization's messages, and TryCount is the sum of
        /// that column.
        /// </summary>
        public static DataTable GetWALogSummaryDt(ref string StrTryCount, ref string StrTotal, ref string StrTotalPending, ref string StrTotalSent, ref string StrTotalFail, ref string StrTotalSkip, ref string StrTotalInactive, Query objQuery)
        {
            float intTryCount = 0, intTotal = 0, intUnsent = 0, intSent = 0, intFail = 0, intSkip = 0, intInactive = 0;
            DataTable dtWALog = DX.Select(objQuery, eSP.qry_Get_ZohoWhatsAppMsg_for_LogSummary);
            DataTable dtWALogSummary = new DataTable();
            dtWALogSummary.Columns.Add(CS.OrganizationId);
            dtWALogSummary.Columns.Add(CS.OrganizationName);
            dtWALogSummary.Columns.Add(CS.TryCount, typeof(int));
            dtWALogSummary.Columns.Add(CS.Total, typeof(int));
            dtWALogSummary.Columns.Add(CS.TotalPending);
            dtWALogSummary.Columns.Add(CS.TotalSent);
            dtWALogSummary.Columns.Add(CS.TotalFail);
            dtWALogSummary.Columns.Add(CS.TotalSkip);
            dtWALogSummary.Columns.Add(CS.TotalInactive);
            DataTable dtOrg = new DataView(dtWALog).ToTable(true, CS.OrganizationId, CS.OrganizationName);
            for (int i = 0; i < dtOrg.Rows.Count; i++)
            {
                float _TryCount = 0, _Total = 0, _Unsent = 0, _Sent = 0, _Fail = 0, _Skip = 0, _Inactive = 0;
                string OrgId = dtOrg.Rows[i][CS.OrganizationId].ToString();
                DataRow drOrg = dtWALogSummary.NewRow();
                drOrg[CS.OrganizationId] = OrgId;
                drOrg[CS.OrganizationName] = dtOrg.Rows[i][CS.OrganizationName];
                // Single quotes in the id are doubled so it can sit inside the quoted filter
                // literal.
                DataRow[] drOrgWA = dtWALog.Select(CS.OrganizationId + " = '" + OrgId.Replace("'", "''") + "'");
                if (drOrgWA.Length > 0)
                {
                    DataTable dtOrgWA = drOrgWA.CopyToDataTable<DataRow>();
                    _Total = drOrgWA.Length;
                    try
                    {
                        // A TryCount sum of DBNull fails to parse and leaves _TryCount at 0.
                        _TryCount = float.Parse(dtOrgWA.Compute("SUM(TryCount)", "").ToString());
                    }
                    catch { }
                    // Messages whose status is none of these five count only toward Total.
                    _Unsent = dtOrgWA.Select(CS.eWhatsAppStatus + " = " + (int)eWhatsAppStatus.Pending).Length;
                    _Sent = dtOrgWA.Select(CS.eWhatsAppStatus + " = " + (int)eWhatsAppStatus.Sent).Length;
                    _Fail = dtOrgWA.Select(CS.eWhatsAppStatus + " = " + (int)eWhatsAppStatus.Fail).Length;
                    _Skip = dtOrgWA.Select(CS.eWhatsAppStatus + " = " + (int)eWhatsAppStatus.Skip).Length;
                    _Inactive = dtOrgWA.Select(CS.eWhatsAppStatus + " = " + (int)eWhatsAppStatus.Inactive).Length;
                    intTryCount += _TryCount;
                    intTotal += _Total;
                    intUnsent += _Unsent;
                    intSent += _Sent;
                    intFail += _Fail;
                    intSkip += _Skip;
                    intInactive += _Inactive;
                }
                drOrg[CS.TryCount] = _TryCount;
                drOrg[CS.Total] = _Total;
                // Float division formatted "00.0": 3 of 8 gives "3 (37.5%)" and 1 of 20 gives "1
                // (05.0%)"; an organization with no messages shows "0".
                drOrg[CS.TotalPending] = _Total > 0 ? _Unsent.ToString() + " (" + ((_Unsent * 100) / _Total).ToString("00.0") + "%)" : "0";
                drOrg[CS.TotalSent] = _Total > 0 ? _Sent.ToString() + " (" + ((_Sent * 100) / _Total).ToString("00.0") + "%)" : "0";
                drOrg[CS.TotalFail] = _Total > 0 ? _Fail.ToString() + " (" + ((_Fail * 100) / _Total).ToString("00.0") + "%)" : "0";
                drOrg[CS.TotalSkip] = _Total > 0 ? _Skip.ToString() + " (" + ((_Skip * 100) / _Total).ToString("00.0") + "%)" : "0";
                drOrg[CS.TotalInactive] = _Total > 0 ? _Inactive.ToString() + " (" + ((_Inactive * 100) / _Total).ToString("00.0") + "%)" : "0";
                dtWALogSummary.Rows.Add(drOrg);
                dtWALogSummary.AcceptChanges();
            }
            StrTotal = intTotal.ToString();
            StrTryCount = intTryCount.ToString();
            // With no messages the totals show zero counts with "(00.0%)" instead of dividing by
            // zero.
            if (intTotal > 0)
            {
                StrTotalPending = intUnsent.ToString() + " (" + ((intUnsent * 100) / intTotal).ToString("00.0") + "%)";
                StrTotalSent = intSent.ToString() + " (" + ((intSent * 100) / intTotal).ToString("00.0") + "%)";
                StrTotalFail = intFail.ToString() + " (" + ((intFail * 100) / intTotal).ToString("00.0") + "%)";
                StrTotalSkip = intSkip.ToString() + " (" + ((intSkip * 100) / intTotal).ToString("00.0") + "%)";
                StrTotalInactive = intInactive.ToString() + " (" + ((intInactive * 100) / intTotal).ToString("00.0") + "%)";
            }
            else
            {
                StrTotalPending = intUnsent.ToString() + " (00.0%)";
                StrTotalSent = intSent.ToString() + " (00.0%)";
                StrTotalFail = intFail.ToString() + " (00.0%)";
                StrTotalSkip = intSkip.ToString() + " (00.0%)";
                StrTotalInactive = intInactive.ToString() + " (00.0%)";
            }
            return dtWALogSummary;
        }
        /// <summary>
        /// Adds a string column whose default is "-" only when the name is not present yet, so
        /// repeated calls are harmless.
        /// </summary>
        public static void AddColumn(ref DataTable dtInput, string ColumnName)
        {
            if (!dtInput.Columns.Contains(ColumnName))
            {
                DataColumn dc = new DataColumn();
                dc.ColumnName = ColumnName;
                dc.DefaultValue = "-";
                dc.DataType = typeof(string);
                dtInput.Columns.Add(dc);
            }
        }
        /// <summary>
        /// Unlike the overload above, there is no existence check, so adding a name that is already
        /// present throws.
        /// </summary>
        public static void AddColumn(ref DataTable dtInput, string ColumnName, Type DataType)
        {
            DataColumn dc = new DataColumn();
            dc.ColumnName = ColumnName;
            dc.DataType = DataType;
            dtInput.Columns.Add(dc);
        }
        /// <summary>
        /// Tax as a percentage of Amount: 1000 at 18 gives 180.
        /// </summary>
        public static decimal CountTax(decimal Amount, decimal TaxRate)
        {
            return Amount * TaxRate / 100;
        }
        /// <summary>
        /// Returns the names written between pairs of "##", in order: "Dear ##Name##, due
        /// ##Amount##" gives Name, then Amount. An unpaired last "##" makes Substring throw on an
        /// IndexOf of -1; the catch returns the tags found so far. An empty pair "####" adds
        /// nothing.
        /// </summary>
        public static List<string> GetTag(string PageHeader)
        {
            List<string> lstTag = new List<string>();
            try
            {
                while (PageHeader.Contains("##"))
                {
                    PageHeader = PageHeader.Substring(PageHeader.IndexOf("##") + 2);
                    string Str = PageHeader.Substring(0, PageHeader.IndexOf("##"));
                    if (Str.Length > 0) lstTag.Add(Str);
                    PageHeader = PageHeader.Substring(PageHeader.IndexOf("##") + 2);
                }
            }
            catch { }
            return lstTag;
        }
        /// <summary>
        /// Deletes each ##tag## found by GetTag, leaving the rest of the text.
        /// </summary>
        public static string RemoveHasTag(string Text)
        {
            if (Text.Contains("##"))
            {
                List<string> lstTag = GetTag(Text);
                foreach (string str in lstTag)
                    Text = Text.Replace("##" + str + "##", string.Empty);
            }
            return Text;
        }
        /// <summary>
        /// Replaces each ##tag## with the value of the same-named column of dr. A value with a dot
        /// that parses as decimal is shown with two decimals, so "12.5" becomes "12.50", and a tag
        /// with no such column is removed. Every "00:00:00" is then stripped from the whole text,
        /// tags or not, dropping midnight time parts of date-time values.
        /// </summary>
        public static string ReplaceHasTag(DataRow dr, string Text)
        {
            if (Text.Contains("##"))
            {
                List<string> lstTag = GetTag(Text);
                foreach (string str in lstTag)
                {
                    try
                    {
                        // Indexing dr by a missing column throws, and the catch below turns that
                        // into removing the tag.
                        string Str = dr[str].ToString();
                        try { Str = Str.Contains(".") ? Convert.ToDecimal(Str).ToString("0.00") : Str; } catch { }
                        Text = Text.Replace("##" + str + "##", Str);
                    }
                    catch
                    { Text = Text.Replace("##" + str + "##", string.Empty); }
                }
            }
            return Text.Replace("00:00:00", "");
        }

        /// <summary>
        /// Redirects the response to ZBContact.aspx for a Books client and to SMSCompose.aspx
        /// otherwise; the client row must exist, since Rows[0] is read without a check.
        /// </summary>
        public static void SetRedirection()
        {
            DataRow dr = DX.Select(new Client { ClientId = GetClientId() }, new Client { IsBooksClient = false }).Rows[0];
            if (Convert.ToBoolean(dr[CS.IsBooksClient])) HttpContext.Current.Response.Redirect("ZBContact.aspx");
            else HttpContext.Current.Response.Redirect("SMSCompose.aspx");
        }
        /// <summary>
        /// Sends a request with the given method and no body, and returns the response body as
        /// text. Any failure, an error status from the server included, is logged and returned as
        /// the string "0". The default timeout of 600000 ms is ten minutes.
        /// </summary>
        public static string APICall(string url, string Method = "GET", int TimeoutMs = 600000)
        {
            bool IsBeforeAPICall = true;
            var client = (HttpWebRequest)WebRequest.Create(url);
            client.Method = Method;
            client.Proxy = null;
            client.Timeout = TimeoutMs;
            // The read/write timeout is only ever lowered to TimeoutMs, never raised above its
            // current value.
            client.ReadWriteTimeout = Math.Min(TimeoutMs, client.ReadWriteTimeout);
            try
            {
                // Sets the allowed protocols for the whole process, not only this request; it must
                // run before GetResponse opens the connection.
                ServicePointManager.SecurityProtocol
                    = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                using (var response = (HttpWebResponse)client.GetResponse())
                {
                    // Recorded in the log to show whether a failure came before or after a
                    // response arrived.
                    IsBeforeAPICall = false;
                    var sr = new StreamReader(response.GetResponseStream());
                    var newXml = sr.ReadToEnd();
                    sr.Close();
                    return newXml;
                }
            }
            catch (Exception ex)
            {
                Utility.FileWriteW.Error("APICall", true, true, "", "BeforeAPICall : " + IsBeforeAPICall.ToString() + Environment.NewLine + ex.Message, ex.Source, ex.StackTrace);
                return "0";
            }
        }

        public static string GetTimeDuration(double TotalSecond, bool IsFull) { return GetTimeDuration(TimeSpan.FromSeconds(TotalSecond), IsFull); }
        /// <summary>
        /// Formats a signed second count as hh:mm:ss by formatting the absolute value and putting
        /// the sign in front: -3725 gives "-01:02:05", or "-01h:02m:05s" with captions. Fractions
        /// of a second are dropped.
        /// </summary>
        public static string GetTimeOnlyDuration(double TotalSecond, bool IsAddCaption)
        {
            double sec = TotalSecond;
            if (TotalSecond < 0) sec = TotalSecond * -1;
            return (TotalSecond < 0 ? "-" : "") + GetTimeOnlyDuration(TimeSpan.FromSeconds(sec), IsAddCaption);
        }
        /// <summary>
        /// Days are folded into the hour field, so 1 day 2 hours 3 minutes gives "26:03:00"; hours
        /// above 99 show all their digits.
        /// </summary>
        public static string GetTimeOnlyDuration(TimeSpan T, bool IsAddCaption)
        {
            string Strh = ((T.Days * 24) + T.Hours).ToString("00") + (IsAddCaption ? "h" : "");
            Strh += ":" + T.Minutes.ToString("00") + (IsAddCaption ? "m" : "");
            Strh += ":" + T.Seconds.ToString("00") + (IsAddCaption ? "s" : "");
            return Strh;
        }

        /// <summary>
        /// Builds text in the style "1D:2h:3m:4s". With IsFull every non-zero day, hour and minute
        /// part is written, and seconds always. Without it at most two parts are written, from the
        /// largest non-zero one: 1 day 2 h 3 m 4 s gives "1D:2h", 1 day 0 h 5 m gives "1D:5m", and
        /// 125 seconds gives "2m:5s".
        /// </summary>
        public static string GetTimeDuration(TimeSpan T, bool IsFull)
        {
            int Cnt = 0;
            string Strh = "";
            if (T.Days > 0)
            {
                Strh += T.Days.ToString() + "D";
                Cnt++;
            }
            if ((!IsFull && Cnt < 2) || IsFull)
            {
                if (T.Hours > 0)
                {
                    Strh += ":" + T.Hours.ToString() + "h";
                    Cnt++;
                }
            }
            if (T.Minutes > 0 && (IsFull || (!IsFull && Cnt < 2)))
            {
                Strh += ":" + T.Minutes.ToString() + "m";
                Cnt++;
            }
            if (IsFull || (!IsFull && Cnt < 2))
            {
                Strh += ":" + T.Seconds.ToString() + "s";
                Cnt++;
            }
            // Drops the leading colon left when there are no days; a zero span gives "0s".
            if (Strh.IndexOf(":") == 0) Strh = Strh.Substring(1, Strh.Length - 1);
            return Strh;
        }
        /// <summary>
        /// Adds ClassName unless it is already one of the space-separated names, compared
        /// case-insensitively; an empty attribute gets a leading space.
        /// </summary>
        public static void addClass(System.Web.UI.HtmlControls.HtmlControl Control, string ClassName)
        {
            string AllClass = GetCustomAttributeValue(Control, "class");
            if (!AllClass.ToLower().Split(' ').Contains(ClassName.ToLower()))
                Control.Attributes.Add("class", AllClass + " " + ClassName);
        }
        /// <summary>
        /// Deletes every case-insensitive occurrence of ClassName from the class text, with
        /// Regex.Escape making dots and other regex characters match literally. It calls itself
        /// again while the text still contains the name, which covers a removal joining the text
        /// around it into a new occurrence.
        /// </summary>
        public static void removeClass(System.Web.UI.HtmlControls.HtmlControl Control, string ClassName)
        {
            Control.Attributes.Add("class", Regex.Replace(GetCustomAttributeValue(Control, "class"), Regex.Escape(ClassName), string.Empty, RegexOptions.IgnoreCase));
            if (GetCustomAttributeValue(Control, "class").ToLower().Contains(ClassName.ToLower())) removeClass(Control, ClassName);
        }
        /// <summary>
        /// Returns an empty string for a null control or a missing or empty attribute, so callers
        /// can use string methods without null checks.
        /// </summary>
        public static string GetCustomAttributeValue(System.Web.UI.HtmlControls.HtmlControl Control, string AttributeName)
        {
            if (Control == null) return "";
            string result = Control.Attributes[AttributeName];
            if (Validation.zIsNullOrEmpty(result)) result = string.Empty;
            return result;
        }


        public static string GetFaIconHTML(string AppStatusIcon)
        {
            return "<i class='text-center fa " + AppStatusIcon + "'> </i>";
        }
        /// <summary>
        /// Registers a startup script that calls FunctionNameOnly with no arguments, so the name
        /// must be given without parentheses. The key is fixed, and ScriptManager keeps only the
        /// first registration with a given type and key, so one such call per request takes effect.
        /// </summary>
        public static void CallJavascriptFunction(string FunctionNameOnly)
        {
            Page currentPage = HttpContext.Current.Handler as Page;
            ScriptManager.RegisterStartupScript(currentPage, typeof(Page), "FunctionCall", FunctionNameOnly + "();", true);

        }
        /// <summary>
        /// The whole number in English words. INR counts in Crore, Lakh, Thousand and Hundred;
        /// other currencies in Billion, Million, Thousand and Hundred.
        /// </summary>
        public static string ConvertNumbertoWords(int Number, eCurrency Currency)
        {
            if (Number == 0) return "Zero";
            if (Number < 0) return "Minus " + ConvertNumbertoWords(-Number, Currency);
            string[] Ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
            string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
            int[] ScaleValues = Currency == eCurrency.INR ? new[] { 10000000, 100000, 1000, 100 } : new[] { 1000000000, 1000000, 1000, 100 };
            string[] ScaleNames = Currency == eCurrency.INR ? new[] { "Crore", "Lakh", "Thousand", "Hundred" } : new[] { "Billion", "Million", "Thousand", "Hundred" };
            string Words = "";
            // Largest scale first, each quotient spelled by recursion. INR 1234567 is below a
            // crore, so it gives Twelve Lakh, then Thirty Four Thousand, then Five Hundred,
            // leaving 67: "Twelve Lakh Thirty Four Thousand Five Hundred Sixty Seven". On the
            // other scale 250000 gives "Two Hundred Fifty Thousand".
            for (int i = 0; i < ScaleValues.Length; i++)
            {
                if (Number < ScaleValues[i]) continue;
                Words += ConvertNumbertoWords(Number / ScaleValues[i], Currency) + " " + ScaleNames[i] + " ";
                Number %= ScaleValues[i];
            }
            // Below 20 the word comes straight from Ones; from 20 a Tens word comes first, then
            // the ones digit, and Ones[0] is empty so 40 gives "Forty".
            if (Number >= 20)
            {
                Words += Tens[Number / 10] + " ";
                Number %= 10;
            }
            return (Words + Ones[Number]).Trim();
        }
        /// <summary>
        /// The digits of the number, without a country code or leading 0: the last 10 digits when
        /// there are more.
        /// </summary>
        public static string GetMobile(string MobileNo)
        {
            // "+1 (234) 567-8901" keeps 11 digits and then the last 10, "2345678901"; null gives
            // an empty string.
            string Mobile = new string((MobileNo ?? "").Where(char.IsDigit).ToArray());
            return Mobile.Length > 10 ? Mobile.Substring(Mobile.Length - 10) : Mobile;
        }
        /// <summary>
        /// The digits of the number with the country code in front (kept when it is already there);
        /// empty when the number has no digits.
        /// </summary>
        public static string GetMobileNumberWithCode(string MobileNo, string CountryCode)
        {
            // Leading zeros are dropped before the check. With code "91", "01234567890" becomes
            // "1234567890" and gets "911234567890", while "+91 1234567890" already has 12 digits
            // starting with 91 and is kept as it is.
            string Mobile = new string((MobileNo ?? "").Where(char.IsDigit).ToArray()).TrimStart('0');
            if (Mobile.Length == 0) return "";
            return Mobile.Length > 10 && Mobile.StartsWith(CountryCode) ? Mobile : CountryCode + Mobile;
        }
        /// <summary>
        /// Convert.ToDecimal then two decimals: "12.3" gives "12.30"; text that is not a number
        /// throws.
        /// </summary>
        public static string GetFixDecimalPoint(string Value)
        {
            return Convert.ToDecimal(Value).ToString("0.00");
        }
        /// <summary>
        /// Spells an amount string in words on the Indian scale: "1234.50" gives "One Thousand Two
        /// Hundred Thirty Four Rupees And Fifty Paisa Only". With IsBCY false, Dollars and Cents
        /// replace Rupees and Paisa. Any exception, such as a fraction with non-digits, returns an
        /// empty string.
        /// </summary>
        public static string ConvertToWords(string numb, bool IsBCY = true)
        {
            String val = "";
            string Safinger = numb;
            string Decimals = "";
            string AND = "";
            string amoutInWord = "";
            string Paisai_Cent = "Only";

            try
            {
                var res = numb.IndexOf(".");
                // Only a dot after at least one digit splits the text; the whole part is
                // everything before the first dot.
                if (res > 0)
                {
                    Safinger = numb.Substring(0, res);//For Getting Main Value in Number
                    // The fraction is padded on the right to two digits, so ".5" counts as 50 and
                    // ".05" as 5; longer fractions are kept whole, so ".345" is spelled Three
                    // Hundred Forty Five.
                    Decimals = numb.Substring(res + 1).PadRight(2, '0');//For Getting Decimal Value

                    if (Convert.ToInt32(Decimals) > 0)
                    {
                        AND = "And";
                        Paisai_Cent = (IsBCY ? "Paisa " : "Cents ") + Paisai_Cent;
                        amoutInWord = ConvertNumbertoWords(Utility.Validation.zToIntVal(Decimals), eCurrency.INR);
                    }
                }

                val = ConvertNumbertoWords(Utility.Validation.zToIntVal(Safinger), eCurrency.INR).Trim() + (IsBCY ? " Rupees " : " Dollars ") + AND + " " + amoutInWord + " " + Paisai_Cent;
            }
            catch { }
            return val;
        }

        /// <summary>
        /// Same splitting as the overload above, but the words come from eCurrency descriptions:
        /// enumname gives the currency word and name_ the fractional unit. With IsBCY, INR is used
        /// whatever CurrencyCode says; otherwise CurrencyCode is looked up by name, and a result of
        /// 0 falls back to INR. Both whole part and fraction use the chosen currency's scale.
        /// </summary>
        public static string ConvertToWords(string numb, string CurrencyCode, bool IsBCY = true)
        {
            eCurrency objE = eCurrency.INR;
            if (!IsBCY)
            {
                objE = GetEnumFromName<eCurrency>(CurrencyCode);
                if (objE == 0) objE = eCurrency.INR;
            }
            string Currency = GetEnumDescriptionValue(objE, (int)eEnumData.enumname);
            string PoC = GetEnumDescriptionValue(objE, (int)eEnumData.name_);
            string val = "";
            string Safinger = numb;
            string Decimals = "";
            string AND = "";
            string amoutInWord = "";
            string Paisai_Cent = "Only";

            try
            {
                var res = numb.IndexOf(".");
                if (res > 0)
                {
                    Safinger = numb.Substring(0, res);//For Getting Main Value in Number
                    Decimals = numb.Substring(res + 1).PadRight(2, '0');//For Getting Decimal Value

                    if (Convert.ToInt32(Decimals) > 0)
                    {
                        AND = "And";
                        Paisai_Cent = PoC + " " + Paisai_Cent;
                        amoutInWord = ConvertNumbertoWords(Utility.Validation.zToIntVal(Decimals), objE);
                    }
                }
                // INR puts the currency word after the number, as the other overload does; every
                // other currency puts it in front.
                if (objE == eCurrency.INR)
                {
                    val = ConvertNumbertoWords(Utility.Validation.zToIntVal(Safinger), objE).Trim() + " " + Currency + " " + AND + " " + amoutInWord + " " + Paisai_Cent;
                }
                else
                {
                    val = Currency + " " + ConvertNumbertoWords(Utility.Validation.zToIntVal(Safinger), objE).Trim() + " " + AND + " " + amoutInWord + " " + Paisai_Cent;
                }
            }
            catch { }
            // Adjacent spaces left by empty parts are paired and each pair becomes one; Replace
            // makes a single pass, so three spaces become two.
            return val.Replace("  ", " ");
        }

        #endregion
    }
}
