/*
 * Helpers for the analytics, file-storage and PDF parts of the portal. Report rows are written by
 * UpsertZAV2, which updates matching rows when a criteria string is given and otherwise inserts.
 * Report reads go through SelectZAV1 and the ToDataTable overloads into string-typed DataTables.
 * Cloud folders are looked up by id, then by sanitized name, and created only when missing.
 * Product images become single-page PDFs in the temp download folder, and
 * BRIRATRAMergePdfOrUploadToWD joins those files in list order and can upload the result. All
 * class-level fields are static, so every request in the application domain shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Reflection;
using Utility;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using BOL.ZOHO.WorkDrive;
using BOL.ZOHO;
using BOL.ZOHO.Analytics;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using System.Drawing;
using BOL;
using NReco.PdfGenerator;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// The column values in objNameValue always go under "columns" in the body. A non-empty
        /// Criteria is added beside them and sent as an update, so only the rows the criteria
        /// selects are changed. An empty Criteria sends a create instead, which adds a new row.
        /// </summary>
        public static ZAResponseV2 UpsertZAV2(int ClientId, string WorkspaceId, string ReportViewId, dynamic objNameValue, string ZAOrgId, string Criteria = "")
        {
            ZPara objZP = new ZPara { WorkspaceId = WorkspaceId, BulkViewId = ReportViewId, ModuleName = eZAModuleName.rows.ToString() };
            dynamic objCriteria = new System.Dynamic.ExpandoObject();
            objCriteria.columns = objNameValue;
            ZAResponseV2 objJO = new ZAResponseV2();
            if (!Criteria.zIsNullOrEmpty())
            {
                objCriteria.criteria = Criteria;
                objJO = ZU.Update<ZAResponseV2>("", objCriteria, ZAOrgId, "", eZohoApp.ZohoAnalyticsV2, true, ClientId, objZP);
            }
            else
            {
                objJO = ZU.Create<ZAResponseV2>(objCriteria, ZAOrgId, "", eZohoApp.ZohoAnalyticsV2, true, ClientId, objZP);
            }
            return objJO;
        }

        /// <summary>
        /// An error from GetList returns a DataTable with no columns and no rows. Callers therefore
        /// see a failed query the same way they see an empty one.
        /// </summary>
        public static DataTable SelectZAV1(int AdminClientId, string AdminEmail, string WorkspaceName, string ReportName, string Criteria, string OrgId)
        {
            AnalyticDataTable objJO = ZU.GetList<AnalyticDataTable>(
                new ZPara
                {
                    OwnerEmailId = AdminEmail,
                    WorkspaceName = WorkspaceName,
                    ReportName = ReportName,
                    criteria = Criteria,
                }
                , OrgId
                , false
                , ""
                , ""
                , 0
                , 5000
                , eZohoApp.ZohoAnalytics, true, AdminClientId);

            if (objJO.ErrorMessage.zIsNullOrEmpty()) return objJO.response.result.ToDataTable();
            else return new DataTable();
        }

        /// <summary>
        /// A null or empty string gives an empty table before any deserializing is tried. Otherwise
        /// the JSON must hold response.result for the conversion to work.
        /// </summary>
        public static DataTable ToDataTable(this string Json)
        {
            if (Json.zIsNullOrEmpty()) return new DataTable();

            AnalyticDataTable objJO = JU.zDeserializeJSON<AnalyticDataTable>(Json);
            Result objResult = objJO.response.result;

            return objResult.ToDataTable();
        }

        /// <summary>
        /// Each row list is matched to column_order by position. For example, columns ["Id","Name"]
        /// and row ["7","Pen"] set dr["Id"]="7" and dr["Name"]="Pen". No type is given to the
        /// columns, so every column is a string column.
        /// </summary>
        public static DataTable ToDataTable(this Result objResult)
        {
            DataTable dt = new DataTable();

            foreach (string column in objResult.column_order)
            {
                dt.Columns.Add(column);
            }

            foreach (List<string> listrows in objResult.rows)
            {
                DataRow dr = dt.NewRow();
                int i = 0;
                foreach (string column in objResult.column_order)
                {
                    dr[column] = listrows[i];
                    i++;
                }

                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Flattens an object's public properties into name/value pairs using reflection. A
        /// property whose type's full name contains "bol.zoho." (any case) is walked into, and its
        /// own properties get the parent name and "_" as a prefix. For example, Address.City is
        /// stored as "Address_City". A null value is stored as null. A key that is already in the
        /// dictionary makes Add throw.
        /// </summary>
        public static void ObjToDictionary(object objInput, ref Dictionary<string, string> ColumnValues, string Prefix = "")
        {
            foreach (PropertyInfo item in objInput.GetType().GetProperties())
            {
                string PropName = item.Name;
                object PropValue = item.GetValue(objInput, null);

                if (PropValue != null && item.PropertyType.FullName.ToLower().Contains("bol.zoho."))
                    ObjToDictionary(PropValue, ref ColumnValues, Prefix + PropName + "_");
                else
                {
                    ColumnValues.Add(Prefix + PropName, (PropValue != null ? PropValue.ToString() : null));
                }
            }
        }

        /// <summary>
        /// Each entry is serialized without null and default-valued members, and the results are
        /// joined with "|". For example, two entries give "{...}|{...}". A null or empty list
        /// leaves any existing searchParams on zpara unchanged.
        /// </summary>
        public static ZPara GetPeopleZPara(ZPara zpara, List<ZPeoplePara> lstZPeoplePara)
        {
            if (zpara == null) zpara = new ZPara();

            string searchParams = "";
            if (lstZPeoplePara != null)
                foreach (ZPeoplePara ZPP in lstZPeoplePara)
                {
                    searchParams += (searchParams.zIsNullOrEmpty() ? "" : "|");
                    searchParams += JsonConvert.SerializeObject(ZPP
                        , new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore,
                            DefaultValueHandling = DefaultValueHandling.Ignore
                        });
                }

            if (!searchParams.zIsNullOrEmpty()) zpara.searchParams = searchParams;

            return zpara;
        }


        /// <summary>
        /// Lists the children of ParentId. A child whose id equals FolderId wins first. Next comes
        /// the first child whose name, after ReplaceCharacterForWorkDriveFolder, equals FolderName.
        /// FolderName is compared as given, so callers must pass it already sanitized or no match
        /// is found. When nothing matches, a folder is created if IsCreateFolder is set; otherwise
        /// an error is reported. ErrorMsg is only ever written, never cleared.
        /// </summary>
        public static WorkDriveFiles GetOrCreateWorkDriveFolder(string FolderName, string ParentId, string FolderId, string OrganizationId, int? ClientId, ref string ErrorMsg, bool IsCreateFolder = true)
        {
            WorkDriveFiles objWorkDriveFiles = new WorkDriveFiles { };

            WorkDriveFileList objList = GetList<WorkDriveFileList>(new ZPara { URLParentId = ParentId, URLParentName = "files" }, OrganizationId, false, "", "", 0, 5000, eZohoApp.ZohoWorkDrive, true, ClientId);

            // When the listing fails, the empty WorkDriveFiles created above is returned with
            // ErrorMsg set.
            if (!objList.ErrorMessage.zIsNullOrEmpty()) ErrorMsg = objList.ErrorMessage;
            else
            {
                bool IsFound = false;
                if (!FolderId.zIsNullOrEmpty())
                {
                    List<WorkDriveFiles> objItemTemp = objList.data.Where(o => o.id == FolderId).ToList();
                    if (objItemTemp.Count > 0)
                    {
                        IsFound = true;
                        objWorkDriveFiles = objItemTemp[0];
                    }
                }

                if (!IsFound)
                {
                    // A name match happens only when no FolderId was given or the id was not among
                    // the children.
                    List<WorkDriveFiles> objItemTemp = objList.data.Where(o => ReplaceCharacterForWorkDriveFolder(o.attributes.name) == FolderName).ToList();
                    if (objItemTemp.Count > 0)
                        objWorkDriveFiles = objItemTemp[0];
                    else if (IsCreateFolder)
                    {
                        objWorkDriveFiles = ZU.CreateWorkDriveFolder(FolderName: FolderName, ParentId: ParentId, OrganizationId: OrganizationId, ClientId: ClientId, ErrorMsg: ref ErrorMsg);
                    }
                    else ErrorMsg = FolderName + " Folder Not Found.";
                }
            }

            return objWorkDriveFiles;
        }

        public static WorkDriveFiles CreateWorkDriveFolder(string FolderName, string ParentId, string OrganizationId, int? ClientId, ref string ErrorMsg)
        {
            // The request body has a data object of type "files" with the new name and the parent
            // id. The parent id is what puts the folder under ParentId.
            WorkDriveCreateFolder objFolder = new WorkDriveCreateFolder { data = new WorkDriveFiles { type = "files", attributes = new Attributes { name = FolderName, parent_id = ParentId } } };
            WorkDriveFiles objWorkDriveFiles = ZU.Create<WorkDriveFiles>(objFolder, OrganizationId, "", eZohoApp.ZohoWorkDrive, true, ClientId, null, false);
            if (!objWorkDriveFiles.ErrorMessage.zIsNullOrEmpty()) ErrorMsg = objWorkDriveFiles.ErrorMessage;
            return objWorkDriveFiles;
        }

        public static WorkDriveFiles RenameWorkDriveFolder(string FolderId, string FolderName, string OrganizationId, int? ClientId, ref string ErrorMsg)
        {
            // Uses the same body shape as creation, but without parent_id. The request goes to
            // FolderId, so only the name is sent for change.
            WorkDriveCreateFolder objFolder = new WorkDriveCreateFolder { data = new WorkDriveFiles { type = "files", attributes = new Attributes { name = FolderName } } };
            WorkDriveFiles objWorkDriveFiles = ZU.Update<WorkDriveFiles>(FolderId, objFolder, OrganizationId, "", eZohoApp.ZohoWorkDrive, true, ClientId, null);
            if (!objWorkDriveFiles.ErrorMessage.zIsNullOrEmpty()) ErrorMsg = objWorkDriveFiles.ErrorMessage;
            return objWorkDriveFiles;
        }

        /// <summary>
        /// Makes a name suitable for comparing and naming folders. Slashes, backslashes and pipes
        /// become commas; newlines, colons, question marks, asterisks and angle brackets are
        /// removed; a double quote becomes a space. For example, "A/B: C?" becomes "A,B C".
        /// </summary>
        public static string ReplaceCharacterForWorkDriveFolder(string input)
        {
            if (input.zIsNullOrEmpty()) return input;
            input = input.Replace("\n", string.Empty);
            input = input.Replace("\\", ",");
            input = input.Replace("/", ",");
            input = input.Replace(":", string.Empty);
            input = input.Replace("?", string.Empty);
            input = input.Replace("*", string.Empty);
            input = input.Replace("<", string.Empty);
            input = input.Replace(">", string.Empty);
            input = input.Replace("|", ",");
            input = input.Replace('"',' ');

            return input;
        }

        /// <summary>
        /// Fills the ProductPDF.html template with the image's URI and an empty page break. It then
        /// renders the page with zero margins and writes the PDF to the temp download folder. It
        /// returns the virtual path (the one passed to MapPath), not the physical one.
        /// </summary>
        public static string BRIRATRAConvertHTMLToPDF(string ImageFilePath, string FileName)
        {
            string directory = HttpContext.Current.Server.MapPath(@"~/EmailTemplate/BRIRATRA/ProductPDF.html");
            string htmlContent = File.ReadAllText(directory);

            htmlContent = htmlContent.Replace("##ImageFilePath##", BU.GetFileURI(ImageFilePath));
            htmlContent = htmlContent.Replace("##PageBreak##", "");

            // The image is loaded only to read its pixel size. That size fixes the page height, so
            // the page keeps the image's aspect ratio.
            System.Drawing.Image img = System.Drawing.Image.FromFile(HttpContext.Current.Server.MapPath(ImageFilePath));

            HtmlToPdfConverter htmlToPdf = new HtmlToPdfConverter();
            htmlToPdf.Margins = new PageMargins();
            htmlToPdf.Margins.Top = 0;
            htmlToPdf.Margins.Bottom = 0;
            htmlToPdf.Margins.Left = 0;
            htmlToPdf.Margins.Right = 0;

            htmlToPdf.PageWidth = 208;
            // PageWidth and PageHeight are in millimetres for this converter. For example, a
            // 1000×1500 image gives a height of 208×1500/997 ≈ 312.94.
            htmlToPdf.PageHeight = (208f * img.Height) / (img.Width - 3f);

            byte[] pdfBytes = new byte[0];
            try
            {
                // If generation throws, pdfBytes stays empty. The write below then still runs,
                // producing a zero-byte file at the returned path.
                pdfBytes = htmlToPdf.GeneratePdf(htmlContent);
            }
            catch (Exception ex)
            {
                FileWriteD.Error("PDFFileName", true, true, "Exception GeneratePdf", ex.Message, ex.Source, ex.StackTrace);
            }

            string destFileName = BU.GettempDownloadPath() + "/" + FileName;
            string destFileNameWithPath = HttpContext.Current.Server.MapPath(destFileName);
            // Any earlier file with the same name is deleted, so repeated calls replace the output
            // rather than add to it.
            if (File.Exists(destFileNameWithPath)) File.Delete(destFileNameWithPath);

            try
            {
                File.WriteAllBytes(destFileNameWithPath, pdfBytes);
            }
            catch (Exception ex)
            {
                FileWriteD.Log("PDFFileName", true, true, "Exception WriteAllBytes", ex.Message);
            }

            img.Dispose();

            return destFileName;
        }

        /// <summary>
        /// Copies every page of each listed PDF, in list order, into one new file under the temp
        /// download folder. Each list entry is a virtual path resolved with MapPath. The returned
        /// virtual path is the same whether or not the upload runs or succeeds.
        /// </summary>
        public static string BRIRATRAMergePdfOrUploadToWD(List<string> lstPdfFilesPath, string FileName, string ParentFolderId, string OrgId, int ClientId, bool Upload = false)
        {
            iTextSharp.text.pdf.PdfReader reader = null;
            iTextSharp.text.Document sourceDocument = null;
            iTextSharp.text.pdf.PdfCopy pdfCopyProvider = null;
            iTextSharp.text.pdf.PdfImportedPage importedPage;

            string destFileName = BU.GettempDownloadPath() + "/" + FileName;
            string destFileNameWithPath = HttpContext.Current.Server.MapPath(destFileName);
            if (File.Exists(destFileNameWithPath)) File.Delete(destFileNameWithPath);

            sourceDocument = new iTextSharp.text.Document();

            // The output FileStream is handed to PdfCopy. The merged file is only complete after
            // both sourceDocument and pdfCopyProvider are closed below.
            System.IO.FileStream outStream = new System.IO.FileStream(destFileNameWithPath, System.IO.FileMode.Create);
            pdfCopyProvider = new iTextSharp.text.pdf.PdfCopy(sourceDocument, outStream);

            //output file Open  
            sourceDocument.Open();
            try
            {
                //files list wise Loop
                for (int f = 0; f < lstPdfFilesPath.Count; f++)
                {
                    string PdfFilesPath = HttpContext.Current.Server.MapPath(lstPdfFilesPath[f]);

                    // The page count comes from the reader. Pages are therefore copied from 1 up
                    // to the number of pages in the document.
                    reader = new iTextSharp.text.pdf.PdfReader(PdfFilesPath);
                    int pages = reader.NumberOfPages;

                    //Add pages of inputFile to output File
                    for (int i = 1; i <= pages; i++)
                    {
                        importedPage = pdfCopyProvider.GetImportedPage(reader, i);
                        pdfCopyProvider.AddPage(importedPage);
                    }

                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                FileWriteD.Log("PDFFileName", true, true, "Exception MergePdf", ex.Message);
                if (reader != null) reader.Close();
                try { sourceDocument.Close(); } catch { }
                outStream.Dispose();
                // Merge failures are logged and then passed on to the caller. This stops the close
                // and upload steps from running on a partial file.
                throw ex;
            }
            //at the end save the output file
            sourceDocument.Close();
            pdfCopyProvider.Close();

            try
            {
                if (Upload)
                {
                    // The upload is tried a second time if the first one returns an error message.
                    // Any exception here is only logged, so the merged file's path is still
                    // returned.
                    WorkDriveUploadFile objUpload = ZU.UploadFileToWorkDrive<WorkDriveUploadFile>(ParentFolderId, FileName, destFileNameWithPath, true, OrgId, "", ClientId);
                    if (!objUpload.ErrorMessage.zIsNullOrEmpty())
                    {
                        objUpload = ZU.UploadFileToWorkDrive<WorkDriveUploadFile>(ParentFolderId, FileName, destFileNameWithPath, true, OrgId, "", ClientId);
                    }
                }
            }
            catch (Exception ex)
            {
                FileWriteD.Log("PDFFileName", true, true, "Exception Upload MergePdf", ex.Message);
            }

            return destFileName;
        }

     
        /// <summary>
        /// These lists are static, so one instance is shared by every caller in the application
        /// domain.
        /// </summary>
        public static List<int> lstExecutingCF = new List<int>();
        private static List<int> _lstExecutingCF = new List<int>();
        public static List<string> lstInvoiceId = new List<string>();

        /// <summary>
        /// Static, writable account ids and tokens. Assigning any of them changes the value for
        /// every request in the application domain.
        /// </summary>
        public static string BRARETECOrgId = "YOUR_ORG_ID";
        public static string OBVENIAOrgId = "YOUR_ORG_ID";
        public static string Calviria_AuthToken_Books = "YOUR_AUTH_TOKEN";
        public static string Calviria_AuthToken_Inventory = "YOUR_AUTH_TOKEN";
        public static string Calviria_AuthToken_Analytics = "YOUR_AUTH_TOKEN";

        public static string TorlaNoOrgId = "YOUR_ORG_ID";
        public static string TorlaNo_AuthToken_Books = "YOUR_AUTH_TOKEN";

        public static string DemoOrgId = "YOUR_ORG_ID";
        public static string Demo_AuthToken_Books = "YOUR_AUTH_TOKEN";
        public static string Demo_AuthToken_Inventory = "YOUR_AUTH_TOKEN";
        public static string SalesOrgId = "YOUR_ORG_ID";
        public static string InfoOrgId = "YOUR_ORG_ID";
        public static string Sales_AuthToken_Books = "YOUR_AUTH_TOKEN";
        public static string Sales_AuthToken_Inventory = "YOUR_AUTH_TOKEN";
        public static string Sales_AuthToken_Analytics = "YOUR_AUTH_TOKEN";

        public static string User1OrgId = "YOUR_ORG_ID";
        public static string User1_AuthToken_Books = "YOUR_AUTH_TOKEN";
        public static string User1_AuthToken_Inventory = "YOUR_AUTH_TOKEN";
        public static string User1_AuthToken_Analytics = "YOUR_AUTH_TOKEN";

        public static string SolmefenOrgId = "YOUR_ORG_ID";
        public static string FenvilioOrgId = "YOUR_ORG_ID";
        public static string Solmefen_AuthToken_Books = "YOUR_AUTH_TOKEN";
        public static string Solmefen_AuthToken_Inventory = "YOUR_AUTH_TOKEN";

        public static string TALDERIOIndiaOrgId = "YOUR_ORG_ID";
        public static string TALDERIOPharmaLimitedOrgId = "YOUR_ORG_ID";
        public static string TALDERIOPharmaLLCOrgId = "YOUR_ORG_ID";

        public static string BRIRATRAVendorCatalogFolderId = "YOUR_FOLDER_ID";
        public static string BRIRATRASalesCatalogFolderId = "YOUR_FOLDER_ID";
        public static string BRIRATRASalesCatalogNewFolderId = "YOUR_FOLDER_ID";
        public static string BRIRATRASalesInHandStockFolderId = "YOUR_FOLDER_ID";
        public static string BRIRATRASalesNoStockFolderId = "YOUR_FOLDER_ID";

        public static string TalreviaZohoClientIdForCom = "YOUR_CLIENT_ID";
        public static string TalreviaClientSecretForCom = "YOUR_CLIENT_SECRET";

        /// <summary>
        /// Process-wide lists that every request reads and writes. List&lt;T&gt; has no locking of
        /// its own, so writes that can happen at the same time as other access must be synchronized
        /// by the caller.
        /// </summary>
        public static List<BOL.ZOHO.ChartOfAccount> lstChartOfAccountLocal = new List<BOL.ZOHO.ChartOfAccount>();
        public static List<BOL.ZOHO.Category> lstCategoryLocal = new List<BOL.ZOHO.Category>();
        public static List<BOL.ZOHO.Warehouse> lstWarehouseLocal = new List<BOL.ZOHO.Warehouse>();
        public static List<BOL.ZOHO.Tax> lstTaxLocal = new List<BOL.ZOHO.Tax>();
        public static List<BOL.ZOHO.Tax> lstOtherTaxLocal = new List<BOL.ZOHO.Tax>();
        public static List<NameId> lstClientCountryCodeLocal = new List<NameId>();

        //WorkAssist
        public static int WALogRecordPPage = 500;
    }
}
