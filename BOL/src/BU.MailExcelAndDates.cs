/*
 * Collects shared helpers for the BU class: sending SMTP mail, writing DataTables to delimited
 * text files, reading spreadsheets and delimited files into DataTables, parsing day-first date
 * strings and keeping values in cookies. Mail goes out through per-client name/value settings in
 * SendMail_OLD or through a stored MailBox record in SendMail, and the string overloads split
 * comma lists before delegating to the array or list versions. Imports run IsValidExcelFile →
 * OpenExcelFileFirstExcelSheet → OpenExcelFile, which opens the file with the ACE OLE DB provider,
 * reads sheet names from the schema and falls back to OpenCSV or OpenTSV when the provider cannot
 * open it. The DataTable is passed by ref and filled in place, so columns are appended to whatever
 * it already holds. The cookie helpers read and write HttpContext.Current, so they need a live
 * request.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BOL
{
    public partial class BU
    {
        /// <summary>
        /// Sends one message using SMTP settings read per client through GetNameValue; when
        /// FromClientId is omitted, the current client from GetClientId is used. Returns false with
        /// ErrorMsg set when the sender address or password is blank or when Send throws, and true
        /// after a successful send.
        /// </summary>
        public static bool SendMail_OLD(string[] ToEmailId, string Subject, string MailText, string Attachment, bool IsBodyHtml, ref string ErrorMsg, int? FromClientId = null)
        {
            if (!FromClientId.HasValue)
                FromClientId = GetClientId();

            string EmailFromEmailId = BOL.BU.GetNameValue(eNameValue.EmailFromEmailId, FromClientId.Value, "");
            string EmailFromEmailIdPassword = BOL.BU.GetNameValue(eNameValue.EmailFromEmailIdPassword, FromClientId.Value, "");
            string EmailFromHost = BOL.BU.GetNameValue(eNameValue.EmailFromHost, FromClientId.Value, "");
            // Port and SSL flag are converted from stored text here, outside any try, so a setting
            // that Convert cannot parse raises an exception to the caller instead of filling
            // ErrorMsg.
            int EmailFromPort = Convert.ToInt32(BOL.BU.GetNameValue(eNameValue.EmailFromPort, FromClientId.Value, ""));
            bool EmailFromUseSSL = Convert.ToBoolean(BOL.BU.GetNameValue(eNameValue.EmailFromUseSSL, FromClientId.Value, ""));

            string EmailFromUserName = BOL.BU.GetNameValue(eNameValue.EmailFromUserName, FromClientId.Value, "");
            // The login name falls back to the sender address when no separate user name is
            // stored.
            if (Utility.Validation.zIsNullOrEmpty(EmailFromUserName)) EmailFromUserName = EmailFromEmailId;

            if (string.IsNullOrEmpty(EmailFromEmailId) || string.IsNullOrEmpty(EmailFromEmailIdPassword))
            {
                ErrorMsg = "Email or Password not Provided";
                return false;
            }
            else
            {
                MailAddress From = new MailAddress(EmailFromEmailId);

                // Timeout is in milliseconds, so 99999999 allows roughly 27.8 hours before the
                // send gives up.
                SmtpClient clt = new SmtpClient()
                {
                    Host = EmailFromHost,
                    Port = EmailFromPort,
                    EnableSsl = EmailFromUseSSL,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = true,
                    Timeout = 99999999
                };

                // Assigned after the initializer, so these explicit credentials replace the
                // default credentials that UseDefaultCredentials = true set up.
                clt.Credentials = new NetworkCredential(EmailFromUserName, EmailFromEmailIdPassword);
                // A one millisecond idle time lets the service point drop its pooled connection
                // almost at once after sending, so the next call opens a new connection.
                clt.ServicePoint.MaxIdleTime = 1;

                System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage()
                {
                    From = From,
                    Subject = Subject,
                    Body = MailText,
                    IsBodyHtml = IsBodyHtml
                };

                // Spaces are stripped from each address before the zIsEmail check; addresses that
                // fail the check are skipped silently, so the mail can go out with an empty To
                // list.
                for (int i = 0; i < ToEmailId.Length; i++)
                    if (Utility.Validation.zIsEmail(ToEmailId[i].Replace(" ", "")))
                        mail.To.Add(new MailAddress(ToEmailId[i].Replace(" ", "")));

                // With no BCC setting, the sender's own address is blind-copied; otherwise the
                // setting may list several addresses separated by commas, spaces or semicolons,
                // and each valid one is added.
                string EmailFromBCC = BOL.BU.GetNameValue(eNameValue.EmailFromBCC, FromClientId.Value, "");
                if (Utility.Validation.zIsNullOrEmpty(EmailFromBCC))
                    mail.Bcc.Add(new MailAddress(EmailFromEmailId));
                else
                {
                    string[] strSpilit = EmailFromBCC.Split(new string[] { ",", " ", ";" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in strSpilit)
                        if (Utility.Validation.zIsEmail(item))
                            mail.Bcc.Add(new MailAddress(item));
                }

                // CC follows the same rule as BCC: the sender address when the setting is blank,
                // otherwise every valid address from the list.
                string EmailFromCC = BOL.BU.GetNameValue(eNameValue.EmailFromCC, FromClientId.Value, "");
                if (Utility.Validation.zIsNullOrEmpty(EmailFromCC))
                    mail.CC.Add(new MailAddress(EmailFromEmailId));
                else
                {
                    string[] strSpilit = EmailFromCC.Split(new string[] { ",", " ", ";" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in strSpilit)
                        if (Utility.Validation.zIsEmail(item))
                            mail.CC.Add(new MailAddress(item));
                }

                // Attachment holds file paths joined by '#'; for example "a.pdf#b.xls" yields two
                // attachments, and a path that cannot be opened throws here, before the try below.
                if (!string.IsNullOrEmpty(Attachment))
                {
                    string[] strAttachment = Attachment.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var attachmentItem in strAttachment)
                        mail.Attachments.Add(new Attachment(attachmentItem));
                }

                try
                {
                    clt.Send(mail);
                }
                catch (Exception ex)
                {
                    ErrorMsg = "Following Error Occured: \r\n" + ex.Message;
                    return false;
                }
                finally
                {
                    // Disposing the message also disposes its attachments, releasing their file
                    // handles on both the success and the error path.
                    mail.Dispose();
                }

                return true;
            }
        }
        /// <summary>
        /// Removes all spaces, splits on commas and delegates to the array overload; empty entries,
        /// such as those from a doubled comma, are dropped.
        /// </summary>
        public static bool SendMail_OLD(string ToEmailIds, string Subject, string MailText, string Attachment, bool IsBodyHtml, ref string ErrorMsg, int? FromClientId = null)
        {
            string[] ToEmailId = ToEmailIds.Replace(" ", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            return SendMail_OLD(ToEmailId, Subject, MailText, Attachment, IsBodyHtml, ref ErrorMsg, FromClientId);
        }

        /// <summary>
        /// Converts comma-separated To and CC strings into lists for the list overload; a blank
        /// CCEmailIds passes null, so no caller CC addresses are added.
        /// </summary>
        public static bool SendMail(string ToEmailIds, string Subject, string MailText, string Attachment, bool IsBodyHtml, ref string ErrorMsg, string ParentId = "", eMailBoxFor MailBoxFor = eMailBoxFor.Personal, string CCEmailIds = "")
        {
            List<string> lstToEmails = ToEmailIds.Replace(" ", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            List<string> lstCCEmails = null;
            if (!Utility.Validation.zIsNullOrEmpty(CCEmailIds)) lstCCEmails = CCEmailIds.Replace(" ", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            return SendMail(lstToEmails, Subject, MailText, Attachment, IsBodyHtml, ref ErrorMsg, ParentId, MailBoxFor, lstCCEmails);
        }

        /// <summary>
        /// Sends mail through an SMTP mailbox stored as a MailBox record for the given owner and
        /// box type. The record supplies host, port, SSL, credentials and default CC/BCC, and
        /// caller CC addresses are appended to those.
        /// </summary>
        public static bool SendMail(List<string> lstToEmailId, string Subject, string MailText, string AttachmentHASHSeparated, bool IsBodyHtml, ref string ErrorMsg, string ParentId = "", eMailBoxFor MailBoxFor = eMailBoxFor.Personal, List<string> lstCCEmailId = null)
        {
            if (string.IsNullOrEmpty(ParentId))
                ParentId = GetClientId().ToString();

            // An empty or "0" ParentId for a personal box switches to the fixed owner id "334" and
            // adds a fixed CC address, creating the CC list when the caller passed none; the same
            // id is checked again below to suppress copies to the sender.
            if ((string.IsNullOrEmpty(ParentId) || ParentId == "0") && MailBoxFor == eMailBoxFor.Personal)
            {
                ParentId = "334";

                if (lstCCEmailId == null)
                {
                    lstCCEmailId = new List<string>();
                }

                lstCCEmailId.Add("mailbox@mailhost.example");
            }
            else if (string.IsNullOrEmpty(ParentId))
            {
                // Reached when ParentId is still empty for a box type other than Personal.
                ErrorMsg = "ParentId not Provided";
                return false;
            }

            List<MailBox> lst = DX.SelectList<MailBox>(new MailBox()
            {
                eMailBoxFor = (int)MailBoxFor,
                ParentId = ParentId
            });

            // No matching record ends the call with an error message; when several match, only
            // lst[0] is used.
            if (lst.Count == 0)
            {
                ErrorMsg = "Mail Box Setting not Set";
                return false;
            }

            MailBox obj = lst[0];

            string Email = obj.Email;
            string Password = obj.Password;
            if (string.IsNullOrEmpty(Email) || string.IsNullOrEmpty(Password))
            {
                ErrorMsg = "Email or Password not Provided";
                return false;
            }

            string Host = obj.Host;
            int Port = Convert.ToInt32(obj.Port);
            // A null SSL flag on the record is treated as disabled.
            bool IsUseSSL = obj.IsUseSSL.HasValue ? obj.IsUseSSL.Value : false;

            string UserName = obj.UserName;
            if (Utility.Validation.zIsNullOrEmpty(UserName)) UserName = Email;

            MailAddress From = new MailAddress(Email);

            // Timeout is in milliseconds, so 100000 gives the send 100 seconds; the credentials
            // assigned next replace the defaults that UseDefaultCredentials set.
            SmtpClient clt = new SmtpClient()
            {
                Host = Host,
                Port = Port,
                EnableSsl = IsUseSSL,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                UseDefaultCredentials = true,
                Timeout = 100000
            };

            clt.Credentials = new NetworkCredential(UserName, Password);
            clt.ServicePoint.MaxIdleTime = 1;

            System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage()
            {
                From = From,
                Subject = Subject,
                Body = MailText,
                IsBodyHtml = IsBodyHtml
            };

            // Same address cleaning as the older overload: spaces are removed and invalid entries
            // are skipped.
            foreach (string toMailId in lstToEmailId)
            {
                if (Utility.Validation.zIsEmail(toMailId.Replace(" ", "")))
                    mail.To.Add(new MailAddress(toMailId.Replace(" ", "")));
            }

            string BCC = obj.BCC;

            // A blank BCC on the record blind-copies the sender, except for the fallback box
            // "334", which then gets no BCC at all.
            if (!Utility.Validation.zIsNullOrEmpty(BCC))
            {
                string[] strSpilit = BCC.Split(new string[] { ",", " ", ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in strSpilit)
                    if (Utility.Validation.zIsEmail(item))
                        mail.Bcc.Add(new MailAddress(item));
            }
            else if (Utility.Validation.zIsNullOrEmpty(BCC) && ParentId != "334")
                mail.Bcc.Add(new MailAddress(Email));

            string CC = obj.CC;

            // CC follows the BCC rule. The caller's list is added afterwards, so both sets of
            // addresses end up on the message.
            if (!Utility.Validation.zIsNullOrEmpty(CC))
            {
                string[] strSpilit = CC.Split(new string[] { ",", " ", ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in strSpilit)
                    if (Utility.Validation.zIsEmail(item))
                        mail.CC.Add(new MailAddress(item));
            }
            else if (Utility.Validation.zIsNullOrEmpty(CC) && ParentId != "334")
            {
                mail.CC.Add(new MailAddress(Email));
            }

            if (lstCCEmailId != null)
            {
                foreach (var item in lstCCEmailId)
                    if (Utility.Validation.zIsEmail(item.Replace(" ", "")))
                        mail.CC.Add(new MailAddress(item.Replace(" ", "")));
            }

            if (!string.IsNullOrEmpty(AttachmentHASHSeparated))
            {
                string[] strAttachment = AttachmentHASHSeparated.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var attachmentItem in strAttachment)
                {
                    // Each attachment is added in its own try, so a missing or locked file is
                    // dropped and the mail is still sent with the remaining ones.
                    try
                    {
                        mail.Attachments.Add(new Attachment(attachmentItem));
                    }
                    catch (Exception e)
                    {
                        string ss = e.Message;
                    }
                }
            }
            try
            {
                // On failure the message is disposed before returning false; after success it is
                // disposed just before returning true.
                clt.Send(mail);
            }
            catch (Exception ex)
            {
                ErrorMsg = "Following Error Occured: \r\n" + ex.Message;
                mail.Dispose();
                return false;
            }

            mail.Dispose();
            return true;
        }

        /// <summary>
        /// Convenience overload for callers that don't need the error text; it discards ErrorMsg.
        /// </summary>
        public static bool ExportToExcel(string FileName, string SavePath, DataTable objDataReader)
        {
            string ErrorMsg = "";
            return ExportToExcel(FileName, SavePath, objDataReader, ref ErrorMsg);
        }

        /// <summary>
        /// Writes the table as tab-separated text: a header line of column names, then one line per
        /// row, with cells separated by tabs and lines ended by "\n". The output goes to SavePath +
        /// "\\" + FileName + ".xls", so the file is plain text carrying an .xls extension. Any
        /// exception is reported through ErrorMsg and false.
        /// </summary>
        public static bool ExportToExcel(string FileName, string SavePath, DataTable objDataReader, ref string ErrorMsg)
        {
            ErrorMsg = "";
            StringBuilder sb = new StringBuilder();

            try
            {
                int intCol = 0;
                DataRow dr = null;

                for (intCol = 0; intCol <= objDataReader.Columns.Count - 1; intCol++)
                {
                    sb.Append(objDataReader.Columns[intCol].ColumnName);
                    if (intCol != objDataReader.Columns.Count - 1)
                    {
                        sb.Append("\t");
                    }
                }
                sb.Append("\n");


                foreach (DataRow objRow in objDataReader.Rows)
                {
                    dr = objRow;
                    for (intCol = 0; intCol <= objDataReader.Columns.Count - 1; intCol++)
                    {
                            // Cell cleanup keeps the layout intact. Tabs are removed and line
                            // breaks are turned into spaces so a value cannot spill into another
                            // column or row, and the text is trimmed. DBNull cells convert to "".
                            string hh = string.IsNullOrEmpty(dr[intCol].ToString()) ? "" : dr[intCol].ToString();
                            hh = hh.Replace("\t", "");
                            hh = hh.Replace('\r', ' ');
                            hh = hh.Replace('\n', ' ');
                            // Braces are doubled because the cell is passed to AppendFormat as a
                            // format string; "{x}" becomes "{{x}}" here and is written back as
                            // "{x}".
                            hh = hh.Replace("{", "{{");
                            hh = hh.Replace("}", "}}");
                            hh = hh.Trim();

                            // One leading double quote is dropped, so a cell holding "abc with a
                            // leading quote is written as abc.
                            if (hh.StartsWith("\""))
                                hh = hh.Substring(1, hh.Length - 1);

                            sb.AppendFormat(hh);
                        if (intCol != objDataReader.Columns.Count - 1)
                        {
                            sb.Append("\t");
                        }
                    }
                    sb.Append("\n");
                }

                ExportToExcel(SavePath + "\\" + FileName + ".xls", sb);

                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
            finally
            {
                objDataReader = null;
                sb = null;
            }
        }

        /// <summary>
        /// Uses the same layout as the tab version, but the separator text comes from
        /// GetDescription for the given eSaperator value, and FullPath is used as given. Returns
        /// the result of the file write, or false on any exception, without an error message.
        /// </summary>
        public static bool ExportToExcel(string FullPath, DataTable dt, eSaperator Saperator)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                for (int intCol = 0; intCol <= dt.Columns.Count - 1; intCol++)
                {
                    sb.Append(dt.Columns[intCol].ColumnName);
                    if (intCol != dt.Columns.Count - 1)
                    {
                        sb.Append(GetDescription(Saperator));
                    }
                }
                sb.Append("\n");


                foreach (DataRow dr in dt.Rows)
                {
                    for (int intCol = 0; intCol <= dt.Columns.Count - 1; intCol++)
                    {
                        string hh = string.IsNullOrEmpty(dr[intCol].ToString()) ? "" : dr[intCol].ToString();
                        hh = hh.Replace("\t", "");
                        hh = hh.Replace('\r', ' ');
                        hh = hh.Replace('\n', ' ');
                        hh = hh.Replace("{", "{{");
                        hh = hh.Replace("}", "}}");
                        hh = hh.Trim();

                        if (hh.StartsWith("\""))
                            hh = hh.Substring(1, hh.Length - 1);

                        sb.AppendFormat(hh);
                        if (intCol != dt.Columns.Count - 1)
                        {
                            sb.Append(GetDescription(Saperator));
                        }
                    }
                    sb.Append("\n");
                }

                return ExportToExcel(FullPath, sb);
            }
            catch
            {
                return false;
            }
            finally
            {
                dt = null;
                sb = null;
            }
        }

        /// <summary>
        /// Writes the built text to fpath. FileMode.Create empties an existing file or creates a
        /// new one, so the seek to the end lands at position 0 and the file holds only this output.
        /// WriteLine adds a final line break after the text, and Close flushes and closes the
        /// underlying stream.
        /// </summary>
        private static bool ExportToExcel(String fpath, StringBuilder sb)
        {
            //open file and store  Text, empty file first

            FileStream objFs = new FileStream(fpath, FileMode.Create, FileAccess.Write);
            StreamWriter sWriter = new StreamWriter(objFs);
            try
            {
                //move the file pointer to the end of the file before writting 
                sWriter.BaseStream.Seek(0, SeekOrigin.End);

                sWriter.WriteLine(sb);
                sWriter.Close();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                sb = null;
                sWriter = null;
                objFs = null;
            }
        }

        /// <summary>
        /// Builds one success line per nonzero count and passes it to ZMessage. For example, 3
        /// inserts and 2 updates for "Employee" give "3 Employee Added Successfully.&lt;br /&gt;2
        /// Employee Updated Successfully.". With both counts zero, an empty message is still passed
        /// on.
        /// </summary>
        public static void SetSuccessExcelMessage(int InsertCount, int UpdateCount, string TableName)
        {
            string Message = string.Empty;

            if (InsertCount > 0)
                Message = InsertCount.ToString() + " " + TableName + " Added Successfully.";

            if (UpdateCount > 0)
                Message += (Utility.Validation.zIsNullOrEmpty(Message) ? string.Empty : "<br />") + UpdateCount.ToString() + " " + TableName + " Updated Successfully.";

            ZMessage(eMsgType.Success, string.Empty, Message);
        }
        
        /// <summary>
        /// Appends the counts and a retry hint to the caller's text. For example, "Bad date" with 8
        /// and 2 becomes "Bad date&lt;br /&gt;8, Record(s) are Correct. 2 Record(s) are
        /// Wrong.&lt;br /&gt; Correct The Wrong Information and Try Again.", which is reported
        /// through ZMessage as an error.
        /// </summary>
        public static void SetErrorExcelMessage(string Message, int SuccessCount, int FailCount)
        {
            Message = Message + "<br />" + SuccessCount.ToString() + ", Record(s) are Correct. " + FailCount.ToString() + " Record(s) are Wrong.";
            Message += "<br /> Correct The Wrong Information and Try Again.";

            ZMessage(eMsgType.Error, string.Empty, Message, 0);
        }

        /// <summary>
        /// The tab, pipe and comma readers differ only in the separator they pass to
        /// OpenTalreviaExcel.
        /// </summary>
        public static bool OpenTSV(string strFilePath, ref DataTable dt, ref string Error)
        {
            return OpenTalreviaExcel(strFilePath, "\t", ref dt, ref Error);
        }

        public static bool OpenPSV(string strFilePath, ref DataTable dt, ref string Error)
        {
            return OpenTalreviaExcel(strFilePath, "|", ref dt, ref Error);
        }

        public static bool OpenCSV(string strFilePath, ref DataTable dt, ref string Error)
        {
            return OpenTalreviaExcel(strFilePath, ",", ref dt, ref Error);
        }

        /// <summary>
        /// Reads a delimited text file into dt: the first line gives the column names, and each
        /// later line becomes a row. Splitting is plain, with no quote handling, so every separator
        /// occurrence starts a new cell. Blank rows are removed once the whole file is read.
        /// </summary>
        public static bool OpenTalreviaExcel(string strFilePath, string Saparator, ref DataTable dt, ref string Error)
        {
            Error = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(strFilePath))
                {
                    // An empty file makes ReadLine return null, and the resulting exception is
                    // caught below and returned through Error. A repeated header name makes
                    // Columns.Add throw and is reported the same way.
                    string[] headers = sr.ReadLine().Split(new string[] { Saparator }, StringSplitOptions.None);
                    foreach (string header in headers)
                    {
                        dt.Columns.Add(header);
                    }

                    while (!sr.EndOfStream)
                    {
                        string[] rows = sr.ReadLine().Split(new string[] { Saparator }, StringSplitOptions.None);
                        DataRow dr = dt.NewRow();
                        int i = 0;
                        // Exactly headers.Length cells are copied per line. Missing cells throw on
                        // rows[i] and are left null by the empty catch, and extra cells beyond the
                        // header count are ignored; for the header "A,B,C", the line "1,2" gives
                        // A=1, B=2 and C null.
                        while (i < headers.Length)
                        {
                            try
                            {
                                dr[i] = rows[i];
                            }
                            catch
                            {
                            }
                            i++;
                        }
                        dt.Rows.Add(dr);
                    }
                }
                RemoveEmptyRowColumn(ref dt);
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Open Excel File
        /// </summary>
        /// <param name="strFilePath">File Path</param>
        /// <param name="SheetName">Sheet Name List</param>
        /// <param name="dt">Table Object</param>
        /// <returns></returns>
        public static bool OpenExcelFile(string strFilePath, string[] SheetName, ref DataTable dt, ref string error)
        {
            // The ACE provider is tried first. If the file cannot be opened as a workbook, an
            // .xlsx file is rejected with a message, and any other extension is read as
            // tab-separated text, so that fallback ignores SheetName.
            OleDbConnection connToOpenExcelFile = new OleDbConnection(GetConnectionString(strFilePath, true));
            try
            {
                connToOpenExcelFile.Open();
            }
            catch (Exception e)
            {
                string ErrorMsg = e.Message;
                if (Path.GetExtension(strFilePath).ToLower() == ".xlsx")
                {
                    error = "Selected File is not Valid EXCEL File. \nSave It as Excel 2003 Format(.xls)" + "\nError : " + ErrorMsg;
                    return false;
                }
                else
                {
                    return OpenTSV(strFilePath, ref dt, ref error);
                }
            }

            OleDbCommand cmdSheet = connToOpenExcelFile.CreateCommand();

            // Sheet names are tried in order, and the first one that can be read fills dt, closes
            // the connection and returns true; a missing sheet throws, and the loop moves on. This
            // overload does not remove empty rows.
            for (int i = 0; i < SheetName.Length; i++)
            {
                try
                {
                    cmdSheet.CommandText = "SELECT * FROM [" + SheetName[i] + "$]";
                    OleDbDataReader Reader = cmdSheet.ExecuteReader();
                    dt.Load(Reader);
                    Reader.Close();

                    connToOpenExcelFile.Close();
                    connToOpenExcelFile.Dispose();

                    return true;
                }
                catch
                {

                    continue;
                }
            }

            if (connToOpenExcelFile.State == ConnectionState.Open)
                connToOpenExcelFile.Close();
            connToOpenExcelFile.Dispose();

            // When no name worked, the message lists every candidate, each followed by " or ";
            // {"Sheet1","Data"} gives "Invalid Excel File. (Check Sheet name as 'Sheet1' or 'Data'
            // or )".
            string Message = "";
            Message += "Invalid Excel File. (Check Sheet name as ";
            for (int j = 0; j < SheetName.Length; j++)
                Message += "'" + SheetName[j] + "' or ";
            Message += ")";
            error = Message;
            return false;
        }

        /// <summary>
        /// Builds an ACE OLE DB 12.0 connection string for the file. HDR=YES makes the first sheet
        /// row the column names, and IMEX=1 with ImportMixedTypes=Text reads mixed-type columns as
        /// text.
        /// </summary>
        private static string GetConnectionString(string strFilePath, bool IsStringFormat)
        {
            string connString = "";
            connString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                    "Data Source=" + strFilePath + ";" +
                    "Extended Properties = \"Excel 8.0;HDR=YES;IMEX=1;TypeGuessRows=0;ImportMixedTypes=Text;\"";
            return connString;
        }

        /// <summary>
        /// Open First Excel Sheet from the Excel File
        /// </summary>
        /// <param name="strFilePath">Excel File Path</param>
        /// <param name="dt">Table Reference</param>
        /// <returns>Info got as Bool type</returns>
        public static bool OpenExcelFileFirstExcelSheet(string strFilePath, ref DataTable dt, ref string error, bool GetOnlyColumn = false)
        {
            // An empty sheet name makes OpenExcelFile pick the first sheet it finds; the collected
            // sheet names stay in the local list and are not returned.
            List<string> Sheet = new List<string>();
            return OpenExcelFile(strFilePath, string.Empty, ref dt, ref Sheet, ref error, GetOnlyColumn);
        }

        /// <summary>
        /// Open Excel File
        /// </summary>
        /// <param name="strFilePath">Excel File Path</param>
        /// <param name="SheetName">Name of the Excel Sheet to be Opened</param>
        /// <param name="dt">Referance of DataTable Object</param>
        /// <param name="lstSheetName">ReferanceList of Sheet Name Found in Excel File</param>
        /// <param name="error">Referance on Error Info</param>
        /// <param name="GetOnlyColumn"></param>
        /// <returns></returns>
        public static bool OpenExcelFile(string strFilePath, string SheetName, ref DataTable dt, ref List<string> lstSheetName, ref string error, bool GetOnlyColumn = false)
        {
            // Opens the file through ACE. On failure, .xlsx gets an error, .csv is parsed with
            // commas and any other extension with tabs; on those text paths lstSheetName is left
            // as it was.
            OleDbConnection connToOpenExcelFile = new OleDbConnection(GetConnectionString(strFilePath, true));
            try
            {
                connToOpenExcelFile.Open();
            }
            catch (Exception e)
            {
                if (Path.GetExtension(strFilePath).ToLower() == ".xlsx")
                {
                    error = "Selected File is not Valid EXCEL File. \nSave It as Excel 2003 Format(.xls)" + "\nError : " + e.Message;
                    return false;
                }
                else
                {
                    if (Path.GetExtension(strFilePath).ToLower() == ".csv")
                        return OpenCSV(strFilePath, ref dt, ref error);
                    else
                        return OpenTSV(strFilePath, ref dt, ref error);
                }
            }

            OleDbCommand cmdSheet = connToOpenExcelFile.CreateCommand();

            try
            {
                // Sheet names are read from the schema before the query. With no sheet found,
                // lstSheetName[0] throws, which lands in the catch below and returns false with
                // that message.
                lstSheetName = GetExcelSheetName(connToOpenExcelFile);
                SheetName = Utility.Validation.zIsNullOrEmpty(SheetName) ? lstSheetName[0] : SheetName;

                // With GetOnlyColumn, the query loads at most one data row, enough to learn the
                // column layout.
                if (GetOnlyColumn)
                    cmdSheet.CommandText = "SELECT TOP 1 * FROM [" + SheetName + "$]";
                else
                    cmdSheet.CommandText = "SELECT * FROM [" + SheetName + "$]";

                OleDbDataReader Reader = cmdSheet.ExecuteReader();
                dt.Load(Reader);

                Reader.Close();

                connToOpenExcelFile.Close();
                connToOpenExcelFile.Dispose();

                // Empty rows are removed only after a successful load, once the connection is
                // already closed.
                RemoveEmptyRowColumn(ref dt);

                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
            }

            // Reached only after an exception; the connection is closed if still open and then
            // disposed, so the file is released.
            if (connToOpenExcelFile.State == ConnectionState.Open)
                connToOpenExcelFile.Close();
            connToOpenExcelFile.Dispose();

            return false;
        }

        /// <summary>
        /// Remove Empty Rows and Columns from the Table
        /// </summary>
        /// <param name="dt">Table Object Reference</param>
        private static void RemoveEmptyRowColumn(ref DataTable dt)
        {
            // Drops each row whose cells all convert to empty text; DBNull converts to "", so
            // all-null rows are dropped too. The i-- after RemoveAt keeps the index on the row
            // that moved up into slot i, so two adjacent blank rows are both removed.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                bool IsRowEmpty = true;
                foreach (DataColumn Column in dt.Columns)
                {
                    if (!string.IsNullOrEmpty(dt.Rows[i][Column].ToString()))
                    {
                        IsRowEmpty = false;
                        break;
                    }
                }

                if (IsRowEmpty)
                {
                    dt.Rows.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Get Excel Sheet Name
        /// </summary>
        /// <param name="connToExcel">Database Connection</param>
        /// <returns>Excel sheet Name list</returns>
        public static List<string> GetExcelSheetName(OleDbConnection connToExcel)
        {
            try
            {
                // The schema table lists worksheets and named ranges. Only names ending in "$", or
                // in "$'" when the provider quotes a name with spaces, are kept, so named ranges
                // are skipped.
                System.Data.DataTable dt = connToExcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                List<string> lstSheetName = new List<string>(dt.Rows.Count);

                foreach (System.Data.DataRow row in dt.Rows)
                    if (row["TABLE_NAME"].ToString().EndsWith("$") || row["TABLE_NAME"].ToString().EndsWith("$'"))
                    {
                        // Every "$" and "'" is stripped, so "'My Sheet$'" becomes "My Sheet";
                        // OpenExcelFile adds "$" back when it queries.
                        lstSheetName.Add(row["TABLE_NAME"].ToString().Replace("$", "").Replace("'", ""));
                    }
                return lstSheetName;
            }
            catch
            {
                // Any error yields an empty list, which OpenExcelFile turns into a failure when it
                // takes the first entry.
                return new List<string>();
            }
        }

        /// <summary>
        /// Case-insensitive check of an extension that includes its dot: ".XLSX" passes, while
        /// "xlsx" without the dot fails.
        /// </summary>
        public static bool IsValidExcel(string ext)
        {
            return ext.ToLower() == ".xls" || ext.ToLower() == ".xlsx" || ext.ToLower() == ".tsv" || ext.ToLower() == ".csv" || ext.ToLower() == ".txt";
        }

        /// <summary>
        /// Runs an upload through these checks in order, stopping at the first failure with a
        /// ZMessage error: a file was chosen, its extension is accepted, it is saved under the temp
        /// download folder, its first sheet loads, it has rows, and, when TotalValidColumn is
        /// given, its column count matches exactly.
        /// </summary>
        public static bool IsValidExcelFile(FileUpload fu, ref DataTable dt, int? TotalValidColumn, string FileName)
        {
            if (!fu.HasFile)
            {
                ZMessage(eMsgType.Error, string.Empty, "Please Select Excel File to upload.");
                return false;
            }
            String ext = Path.GetExtension(fu.FileName);
            if (!IsValidExcel(ext))
            {
                ZMessage(eMsgType.Error, string.Empty, "Select Only Excel File.");
                return false;
            }


            // The saved name joins FileName, "_", GetDateTimeName() and the original extension, so
            // repeated uploads with the same FileName land in separate files.
            string SavePath = HttpContext.Current.Server.MapPath(BOL.BU.GettempDownloadPath()) + "/" + FileName + "_" + BOL.BU.GetDateTimeName() + ext;
            fu.SaveAs(SavePath);

            string error = string.Empty;
            if (!BOL.BU.OpenExcelFileFirstExcelSheet(SavePath, ref dt, ref error))
            {
                ZMessage(eMsgType.Error, string.Empty, error);
                return false;
            }
            if (dt.Rows.Count == 0)
            {
                ZMessage(eMsgType.Error, string.Empty, "No Data Found.");
                return false;
            }
            if (TotalValidColumn.HasValue && dt.Columns.Count != TotalValidColumn)
            {
                ZMessage(eMsgType.Error, string.Empty, "Selected Excel File Is Not Valid Excel File.<br>Selected File Has Old Format, Contact Service Provider For New File Format.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks whether a row's key values occur more than once in dt by running a
        /// DataTable.Select filter on up to three columns. The second and third conditions are
        /// added only when their index is given and their value is not empty. Single quotes in
        /// values are doubled so they stay inside the filter literal.
        /// </summary>
        public static bool IsRepeateExcelRow(DataTable dt, int CurentRow, String ColumnValue, int ColumnIndex, String ColumnValue2, int? ColumnIndex2, String ColumnValue3, int? ColumnIndex3, ref string RepeateItem)
        {
            string FilterColumn = "[" + dt.Columns[ColumnIndex].ColumnName + "] = '" + ColumnValue.Replace("'", "''") + "'";
            FilterColumn += (ColumnIndex2.HasValue && !Utility.Validation.zIsNullOrEmpty(ColumnValue2)) ? " AND [" + dt.Columns[ColumnIndex2.Value].ColumnName + "] = '" + ColumnValue2.Replace("'", "''") + "'" : String.Empty;
            FilterColumn += (ColumnIndex3.HasValue && !Utility.Validation.zIsNullOrEmpty(ColumnValue3)) ? " AND [" + dt.Columns[ColumnIndex3.Value].ColumnName + "] = '" + ColumnValue3.Replace("'", "''") + "'" : String.Empty;

            DataRow[] Rows = dt.Select(FilterColumn);

            // More than one match counts as a repeat. RepeateItem lists each match's table index
            // plus 2, giving the line number in a file whose first line is the header; matches at
            // indexes 0 and 4 give "2 ,6.<br />".
            if (Rows.Length > 1)
            {
                RepeateItem = String.Empty;
                foreach (DataRow row in Rows)
                    RepeateItem += (Utility.Validation.zIsNullOrEmpty(RepeateItem) ? String.Empty : " ,") + (dt.Rows.IndexOf(row) + 2).ToString();
                RepeateItem += ".<br />";
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Get Current Date Time in India
        /// </summary>
        /// <returns></returns>
        public static DateTime DateNow()
        {
            // Looks up the zone by its Windows id "India Standard Time"; FindSystemTimeZoneById
            // throws when that id is not present on the host. The result is IndianDateTime.Now
            // converted into that zone, so it depends on the Kind of that value.
            TimeZoneInfo Retval;
            DateTime result;
            Retval = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
            result = TimeZoneInfo.ConvertTime(IndianDateTime.Now, Retval);
            return result;
        }

        /// <summary>
        /// Get Current Date at 12:00 AM in India
        /// </summary>
        /// <returns></returns>
        public static DateTime DateToday()
        {
            // Same conversion as DateNow, truncated to midnight by .Date.
            TimeZoneInfo Retval;
            DateTime result;
            Retval = TimeZoneInfo.FindSystemTimeZoneById("India Standard Time");
            result = TimeZoneInfo.ConvertTime(IndianDateTime.Now, Retval).Date;
            return result;
        }

        /// <summary>
        /// Convert from dd/mm/yyyy or dd-mm-yyyy
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public static DateTime? GetDate(string strDate)
        {
            // The day comes first and the month second; the separator is '/' when one is present,
            // otherwise '-'. The year is the text before the first space of the third part, so a
            // trailing time is ignored. Missing parts, non-numeric text, an impossible date or a
            // null input all throw and return null.
            try
            {
                char Slitch = '-';
                if (strDate.Contains('/')) Slitch = '/';
                string[] Sp = strDate.Split(new char[] { Slitch });
                int Day = int.Parse(Sp[0]);
                int Month = int.Parse(Sp[1]);
                string[] tim = Sp[2].Split(new char[] { ' ' });
                int Year = int.Parse(tim[0]);

                DateTime date = new DateTime(Year, Month, Day);
                return date;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Convert from dd/mm/yyyy hh:mm:ss or dd/mm/yyyy HH:mm:ss or dd/mm/yyyy hh:mm:ss tt or dd/mm/yyyy HH:mm:ss tt or dd/mm/yyyy H:mm:ss tt
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public static DateTime? GetDateTime(string strDate)
        {
            // GetDate supplies the date. The string is then split on '-', '/', ' ' and ':', so
            // Sp[3] and Sp[4] are the hour and minute.
            try
            {
                DateTime? objDate = GetDate(strDate);
                DateTime date = objDate.Value;
                string[] Sp = strDate.Split(new char[] { '-', '/', ' ', ':' });
                // Three layouts are told apart. Seven or more parts mean Sp[5] is seconds and
                // Sp[6] the AM/PM marker. With six parts, an all-digit Sp[5] is seconds with no
                // marker; otherwise Sp[5] is the marker and seconds default to "00". A value with
                // only hour and minute has five parts, so Sp[5] throws and null is returned.
                string Seconds = "00", Meridiem = Sp[5];
                if (Sp.Length > 6) { Seconds = Sp[5]; Meridiem = Sp[6]; }
                else if (Sp[5].All(char.IsDigit)) { Seconds = Sp[5]; Meridiem = ""; }
                // The date is rendered with ToShortDateString and parsed back with DateTime.Parse,
                // both under the current culture, so the day and month order survive the round
                // trip.
                string FullDateString = date.ToShortDateString() + " " + Sp[3] + ":" + Sp[4] + ":" + Seconds + " " + Meridiem;
                DateTime finalDate = DateTime.Parse(FullDateString);

                return finalDate;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Produces day-month-year with no zero padding, so day 5 of month 3 starts as "5-3-".
        /// </summary>
        public static string GetShortDateString(DateTime Date)
        {
            return Date.Day.ToString() + "-" + Date.Month.ToString() + "-" + Date.Year.ToString();
        }
        /// <summary>
        /// Uses the same unpadded day-month-year layout, followed by the 24-hour hour, minute and
        /// second joined by ':' without padding.
        /// </summary>
        public static string GetFullDateString(DateTime Date)
        {
            return Date.Day.ToString() + "-" + Date.Month.ToString() + "-" + Date.Year.ToString() + " " + Date.Hour.ToString() + ":" + Date.Minute.ToString() + ":" + Date.Second.ToString();
        }

        /// <summary>
        /// Parses the item's text with the current culture and formats it as the weekday name, a
        /// comma, the day, the short month name, a comma and the four-digit year. A null item
        /// converts to "", which makes Parse throw.
        /// </summary>
        public static string GetDateWithDay(Object dataItem)
        {
            DateTime date = DateTime.Parse(Convert.ToString(dataItem));
            return date.DayOfWeek.ToString() + ", " + date.Day.ToString() + " " + date.ToString("MMM") + ", " + date.ToString("yyyy");
        }

        #region Cookies

        /// <summary>
        /// The control overloads store each control's ID with its selected value, text or checked
        /// state through the string overload.
        /// </summary>
        public static void SetSearchCookie(DropDownList ddlInput)
        {
            SetSearchCookie(ddlInput.ID, ddlInput.SelectedValue);
        }

        public static void SetSearchCookie(TextBox txtInput)
        {
            SetSearchCookie(txtInput.ID, txtInput.Text);
        }

        public static void SetSearchCookie(CheckBox chkInput)
        {
            SetSearchCookie(chkInput.ID, chkInput.Checked.ToString());
        }

        /// <summary>
        /// The cookie name is "SearchInfo" plus the uppercased key, so IDs differing only in case
        /// share one cookie. It expires 30 days after the server's current time.
        /// </summary>
        public static void SetSearchCookie(string CookieName, string CookieValue)
        {
            HttpCookie myCookie = new HttpCookie("SearchInfo" + CookieName.ToUpper());

            myCookie.Value = CookieValue;
            myCookie.Expires = DateTime.Now.AddDays(30);
            HttpContext.Current.Response.Cookies.Add(myCookie);
        }

        /// <summary>
        /// Restores a saved selection; a missing cookie gives an empty string and leaves the list
        /// as is. A value not in the list makes SelectedValue throw, which the empty catch
        /// swallows. The control object is modified in place, so the ref does not replace it.
        /// </summary>
        public static void GetSearchCookie(ref DropDownList ddlInput)
        {
            string Info = GetSearchCookie(ddlInput.ID);

            if (!Utility.Validation.zIsNullOrEmpty(Info))
            {
                try
                {
                    ddlInput.SelectedValue = Info;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Stored text that Convert.ToBoolean cannot read is ignored, leaving the box's checked
        /// state unchanged.
        /// </summary>
        public static void GetSearchCookie(ref CheckBox chkInput)
        {
            string Info = GetSearchCookie(chkInput.ID);

            if (!Utility.Validation.zIsNullOrEmpty(Info))
            {
                try
                {
                    chkInput.Checked = Convert.ToBoolean(Info);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The stored text is copied as is; an empty or missing cookie leaves the box's current
        /// text.
        /// </summary>
        public static void GetSearchCookie(ref TextBox txtInput)
        {
            string Info = GetSearchCookie(txtInput.ID);

            if (!Utility.Validation.zIsNullOrEmpty(Info))
            {
                try
                {
                    txtInput.Text = Info;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A missing cookie makes the indexer return null and .Value throw; the catch turns that,
        /// and a null CookieName, into String.Empty.
        /// </summary>
        public static string GetSearchCookie(string CookieName)
        {
            try
            {
                return HttpContext.Current.Request.Cookies["SearchInfo" + CookieName.ToUpper()].Value;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// All global values live as subkeys of one parent cookie. The parent name, each subkey
        /// name and each value are run through Utility.CC.Encrypt with false. Every call resets the
        /// parent cookie's expiry to seven days after IndianDateTime.Now.
        /// </summary>
        public static void SetGlobalCookie(string Name, string Value)
        {
            HttpContext.Current.Response.Cookies[Utility.CC.Encrypt(CS.TALREVIA, false)][Utility.CC.Encrypt(Name, false)] = Utility.CC.Encrypt(Value, false);
            HttpContext.Current.Response.Cookies[Utility.CC.Encrypt(CS.TALREVIA, false)].Expires = IndianDateTime.Now.AddDays(7);
        }

        /// <summary>
        /// Reads the subkey under the same Utility.CC.Encrypt names that SetGlobalCookie uses and
        /// passes it to Utility.CC.Decrypt. A missing parent cookie, or any exception during the
        /// lookup or decryption, returns DefaultValue.
        /// </summary>
        public static string GetGlobalCookie(string Name, string DefaultValue)
        {
            string Value = String.Empty;
            try
            {
                Value = Utility.CC.Decrypt(HttpContext.Current.Request.Cookies[Utility.CC.Encrypt(CS.TALREVIA, false)][Utility.CC.Encrypt(Name, false)], false);
            }
            catch (Exception ex)
            {
                string Message = ex.Message;
                Value = DefaultValue;
            }

            return Value;
        }
        #endregion Cookies
    }
}
