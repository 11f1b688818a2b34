/*
 * Static helpers that sit between web requests and the remote accounting service's API. They
 * download item images into a temporary folder, pick an item's tax id from a contact's tax name,
 * record estimate views and queue messages, and assemble QC report entries. Most methods fetch a
 * record through the shared Get, GetList and Update helpers, then read its fields either directly
 * or by reflection through Getobject and GetProperty. GetQCReportPrintDetails drives the QC path:
 * for each document it calls GetQCReportItemsDetails, which calls GetZBModuleDetail, and then
 * matches the returned batches and items against QC tables read with DX.Select. The temp download
 * folder is shared state, since the image methods reuse or overwrite files there by name. Many
 * steps swallow exceptions, so callers get empty strings or lists instead of errors.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using NReco.PdfGenerator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using Utility;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// Null or empty labels give an empty string. Otherwise every CS.SingleSpace becomes
        /// CS.SingleUnderscore first, and then every CS.Hash is removed.
        /// </summary>
        public static string ReplaceSpecialCharacterForCFLable(this string CFLabel)
        {
            if (Validation.zIsNullOrEmpty(CFLabel)) return "";
            else return CFLabel.Replace(CS.SingleSpace, CS.SingleUnderscore).Replace(CS.Hash, "");
        }
        public static string GetMobileNumberWithCode(this string MobileNo, string CountryCode)
        {
            return BU.GetMobileNumberWithCode(MobileNo, CountryCode);
        }

        /// <summary>
        /// Sums quantity over all line items and stores the total in row 0 of dtModuleDetail, under
        /// the column Prefix + CS.TotalQuantity. The column is added first if the table lacks it.
        /// For quantities 2 and 3.5 the cell gets 5.5.
        /// </summary>
        public static void SetTotalQuantity(List<ZOHO.LineItem> line_items, string Prefix, ref DataTable dtModuleDetail, ref string tags)
        {
            try
            {
                double TotalQuantity = line_items.Sum(o => o.quantity);
                if (!dtModuleDetail.Columns.Contains(Prefix + CS.TotalQuantity)) dtModuleDetail.Columns.Add(Prefix + CS.TotalQuantity);
                // Row 0 must exist. A table with no rows, or null line_items, throws and the empty
                // catch hides it, though the column may already have been added.
                dtModuleDetail.Rows[0][Prefix + CS.TotalQuantity] = TotalQuantity;
            }
            catch { }
        }

        /// <summary>
        /// Downloads every attached document of an item into the temp download folder as
        /// DocTemplates_ItemImage_&lt;document_id&gt;.&lt;file_type&gt; and returns the paths that
        /// exist afterwards. An item without documents gives an empty list. AuthToken must not be
        /// null, because its length picks the download route.
        /// </summary>
        public static List<string> GetItemFiles(ZOHO.LineItem objItem, string OrgId, string AuthToken, int? ClientId = null)
        {
            List<string> lstFilePath = new List<string>();
            if (objItem.documents != null && objItem.documents.Count > 0)
            {
                foreach (var objDocument in objItem.documents)
                {
                    string DocumentURL = "https://books.zoho.com/DocTemplates_ItemImage_" + objDocument.document_id + ".zbfs?organization_id=" + OrgId;
                    string DownFilePath = HttpContext.Current.Server.MapPath(BU.GettempDownloadPath() + "/DocTemplates_ItemImage_" + objDocument.document_id + "." + objDocument.file_type);
                    // Tokens longer than 40 characters go through GetFileResponseData, which
                    // builds the authorised request. Shorter tokens are appended to the URL as the
                    // authtoken query parameter and fetched with WebClient.
                    if (AuthToken.Length > 40)
                    {
                        string refreshToken = string.Empty;
                        HttpResponseMessage httpResponseMessage = GetFileResponseData(DocumentURL, AuthToken, ClientId, true, ref refreshToken);
                        if (httpResponseMessage.IsSuccessStatusCode)
                        {
                            byte[] fileBytes = httpResponseMessage.Content.ReadAsByteArrayAsync().Result;
                            try
                            {
                                // An old file with the same name is deleted before writing. Write
                                // errors are swallowed, and the existence check below decides
                                // whether the path is returned.
                                if (System.IO.File.Exists(DownFilePath)) System.IO.File.Delete(DownFilePath);
                                System.IO.File.WriteAllBytes(DownFilePath, fileBytes);
                            }
                            catch { }
                            if (System.IO.File.Exists(DownFilePath)) lstFilePath.Add(DownFilePath);
                        }
                    }
                    else
                    {
                        DocumentURL = DocumentURL + "&authtoken=" + AuthToken;
                        try
                        {
                            if (System.IO.File.Exists(DownFilePath)) System.IO.File.Delete(DownFilePath);
                            using (WebClient webClient = new WebClient())
                            {
                                webClient.DownloadFile(new Uri(DocumentURL), DownFilePath);
                                webClient.Dispose();
                            }
                            // A failed download throws before this Add, so only completed
                            // downloads are listed. A failure after the delete leaves no file with
                            // that name behind.
                            lstFilePath.Add(DownFilePath);
                        }
                        catch { }
                    }
                }
            }
            return lstFilePath;
        }

        /// <summary>
        /// Empty contact or item ids return "" without any remote call. Otherwise the contact is
        /// fetched and the overload that takes a contact does the work.
        /// </summary>
        public static string GetItemTaxId(string ContactId, string ItemId, string OrgId, int? ClientId)
        {
            if (Validation.zIsNullOrEmpty(ContactId) || Validation.zIsNullOrEmpty(ItemId)) return "";
            ZOHO.Contact objContact = Get<ZOHO.Contact>(ContactId, OrgId, false, "", "", eZohoApp.ZohoBooks, false, ClientId);
            return GetItemTaxId(objContact, ItemId, OrgId, ClientId);
        }

        /// <summary>
        /// Returns the tax_id of the first item tax preference whose tax_name equals the contact's
        /// tax name, run through Validation.zStringToLetter, followed by the preference's
        /// percentage. If the name reduces to X and the percentage is 18, the target is X18. Every
        /// other outcome, including fetch errors, gives "".
        /// </summary>
        public static string GetItemTaxId(ZOHO.Contact objContact, string ItemId, string OrgId, int? ClientId)
        {
            if (Validation.zIsNullOrEmpty(ItemId)) return "";
            string ItemTaxId = "";
            if (Validation.zIsNullOrEmpty(objContact.ErrorMessage))
            {
                // Only contacts whose category is business_gst, in any letter case, and that carry
                // a tax name are considered. contact_category must not be null here.
                if (objContact.contact_category.ToLower() == "business_gst" && !Validation.zIsNullOrEmpty(objContact.tax_name))
                {
                    // The item is fetched only after the contact passes, so other contacts cost
                    // one remote call instead of two.
                    ZOHO.LineItem objItem = Get<ZOHO.LineItem>(ItemId, OrgId, false, "", "", eZohoApp.ZohoBooks, false, ClientId);
                    if (Validation.zIsNullOrEmpty(objItem.ErrorMessage) && objItem.item_tax_preferences != null)
                    {
                        string ContactTaxPercentName = Validation.zStringToLetter(objContact.tax_name);
                        foreach (var ItemTaxPreference in objItem.item_tax_preferences)
                        {
                            string ItemTaxPercentageName = ContactTaxPercentName + ItemTaxPreference.tax_percentage.ToString();
                            if (ItemTaxPreference.tax_name == ItemTaxPercentageName)
                            {
                                ItemTaxId = ItemTaxPreference.tax_id;
                                // The break makes the first matching preference win when several
                                // share the same name.
                                break;
                            }
                        }
                    }
                }
            }
            return ItemTaxId;
        }

        /// <summary>
        /// Returns a web URL for an item image kept in the temp download folder, downloading it
        /// only when no usable copy is there. Any exception ends in "".
        /// </summary>
        public static string GetItemImageFileURL(string ImageDocumentId, string OrgId, int? ClientId)
        {
            string FileURL = "";
            try
            {
                if (!Validation.zIsNullOrEmpty(ImageDocumentId))
                {
                    bool DownloadFile = true;
                    string DownFilePath = HttpContext.Current.Server.MapPath(BU.GettempDownloadPath());
                    string FileName = "DocTemplates_ItemImage_" + ImageDocumentId;
                    DirectoryInfo objDI = new DirectoryInfo(DownFilePath);
                    // Cached files are found by prefix, because a saved name also carries the
                    // server's file name after the document id.
                    FileInfo[] info = objDI.GetFiles(FileName + "*.*");
                    if (info.Length > 0)
                    {
                        DownFilePath = info[0].FullName;
                        FileName = info[0].Name;
                        // A cached file is reused only when URL-decoding its name and turning
                        // spaces into underscores leaves it unchanged, which holds for names
                        // written by this method. Any other name triggers a fresh download.
                        if (FileName == HttpUtility.UrlDecode(info[0].Name).Replace(CS.SingleSpace, CS.SingleUnderscore))
                        {
                            DownloadFile = false;
                        }
                    }
                    if (DownloadFile)
                    {
                        FileURL = "https://books.zoho.com/DocTemplates_ItemImage_" + ImageDocumentId + ".zbfs?organization_id=" + OrgId;
                        // Org ids of at least 10 characters switch to a regional host: ids
                        // starting with 20 go to the .eu hosts and all others to the .in hosts.
                        // Shorter or empty ids keep the .com URL. For 20012345678 the URL points
                        // at the .eu books host.
                        if (!Validation.zIsNullOrEmpty(OrgId) && OrgId.Length >= 10)
                        {
                            if (OrgId.StartsWith("20"))
                            {
                                FileURL = FileURL.Replace("zoho.com", "zoho.eu").Replace("zohoapis.com", "zohoapis.eu").Replace("zakya.com", "zakya.eu");
                            }
                            else
                            {
                                FileURL = FileURL.Replace("zoho.com", "zoho.in").Replace("zohoapis.com", "zohoapis.in").Replace("zakya.com", "zakya.in");
                            }
                        }
                        string refreshToken = string.Empty;
                        // An empty token is passed here, so authorisation is left to
                        // GetFileResponseData and ClientId.
                        HttpResponseMessage httpResponseMessage = GetFileResponseData(FileURL, "", ClientId, true, ref refreshToken);
                        if (httpResponseMessage.IsSuccessStatusCode)
                        {
                            byte[] fileBytes = httpResponseMessage.Content.ReadAsByteArrayAsync().Result;
                            // The saved name comes from the Content-Disposition header: quotes are
                            // stripped, the name is URL-decoded, backslashes become slashes, and
                            // only the last path segment is kept, so ..\a\b.png yields b.png. A
                            // response without that header throws, and the method returns "".
                            string ResponseFileName = HttpUtility.UrlDecode(httpResponseMessage.Content.Headers.ContentDisposition.FileName.Replace(CS.DoubleQuotes, ""));
                            ResponseFileName = Path.GetFileName(ResponseFileName.Replace('\\', '/'));
                            // For document id 123 and a response name of my photo.png, the file
                            // becomes DocTemplates_ItemImage_123_my_photo.png, which the prefix
                            // lookup and name check above accept on the next call.
                            FileName = HttpUtility.UrlDecode("DocTemplates_ItemImage_" + ImageDocumentId + CS.SingleUnderscore) + ResponseFileName;
                            FileName = FileName.Replace(CS.SingleSpace, CS.SingleUnderscore);
                            DownFilePath = HttpContext.Current.Server.MapPath(BU.GettempDownloadPath()) + "/" + FileName;
                            try
                            {
                                if (System.IO.File.Exists(DownFilePath)) System.IO.File.Delete(DownFilePath);
                                System.IO.File.WriteAllBytes(DownFilePath, fileBytes);
                            }
                            catch { }
                        }
                    }
                    // If a download failed but an older cached file was found earlier,
                    // DownFilePath and FileName still point at that file, so its URL is returned.
                    if (System.IO.File.Exists(DownFilePath))
                    {
                        return BU.GetFileURI(BU.GettempDownloadPath() + "/" + FileName).Replace("https://localhost", "http://localhost");
                    }
                }
            }
            catch (Exception ex)
            {
                string strErrorMsg = ex.Message;
            }
            return "";
        }

        public static bool IsZohoRefreshToken(int ZohoApp)
        {
            return true;
        }

        #region Estimate
        /// <summary>
        /// Records that a customer viewed an estimate. For two fixed organisation ids it first
        /// queues WhatsApp messages. For every organisation it then writes view-tracking fields
        /// back to the estimate.
        /// </summary>
        public static void UpdateEstimateSendSMS(string ContactMobileNo, string ContactPhoneNo, ZOHO.Estimate objQuote, string OrgId, string AuthToken)
        {
            if (713552665 == Validation.zToInt(OrgId) || 648321377 == Validation.zToInt(OrgId))
            {
                // The mobile number is preferred; the phone number is used only when the mobile is
                // empty.
                string _mobilenumber = Validation.zIsNullOrEmpty(ContactMobileNo) ? ContactPhoneNo : ContactMobileNo;
                string UserMessage = "Hello " + objQuote.customer_name + ", Looking forward to do business with you.\nYou can contact us on 9000000001 for any query in Estimate " + objQuote.estimate_number + ".\nWe'll be happy to assist you.";
                // Queued rows are always filed under this fixed organisation and client, whichever
                // of the two ids came in.
                string LoginOrgId = "648321377";
                int LoginClientId = 1580;
                if (!Validation.zIsNullOrEmpty(_mobilenumber))
                {
                    // The number is normalised with BU.GetMobile and is queued for the customer
                    // only if it then passes zIsMobile. Rows start as Pending with TryCount 0.
                    _mobilenumber = BU.GetMobile(_mobilenumber);
                    if (Validation.zIsMobile(_mobilenumber)) DX.Insert(new ZohoWhatsAppMsg() { ClientId = LoginClientId, OrganizationId = LoginOrgId, MobileNo = _mobilenumber.GetMobileNumberWithCode(CS.CountryCode91), NotificationText = UserMessage, eDownloadPDF = (int)eYesNo.No, InsertTime = IndianDateTime.Now, LastUpdateTime = IndianDateTime.Now, eWhatsAppStatus = (int)eWhatsAppStatus.Pending, TryCount = 0 });
                }
                // The staff notice reuses the normalised number even when it failed zIsMobile, and
                // shows an empty contact number when none was given.
                UserMessage = objQuote.customer_name + " have Opened the Estimate " + objQuote.estimate_number + ".\nYou can contact him on " + (Validation.zIsNullOrEmpty(_mobilenumber) ? "" : _mobilenumber) + " for any clarification.";
                List<string> lstMobile = new List<string>()
                {
                    "9000000001",
                    "9000000002",
                    "9000000003"
                };
                // One row is queued for each fixed staff number, whether or not the customer row
                // was queued.
                foreach (string objMobile in lstMobile)
                {
                    DX.Insert(new ZohoWhatsAppMsg() { ClientId = LoginClientId, OrganizationId = LoginOrgId, MobileNo = objMobile.GetMobileNumberWithCode(CS.CountryCode91), NotificationText = UserMessage, eDownloadPDF = (int)eYesNo.No, InsertTime = IndianDateTime.Now, LastUpdateTime = IndianDateTime.Now, eWhatsAppStatus = (int)eWhatsAppStatus.Pending, TryCount = 0 });
                }
            }
            // A fresh estimate object carrying only the id and the tracking fields is sent, so the
            // update touches only these fields.
            ZOHO.Estimate objEstimateModel = new ZOHO.Estimate();
            objEstimateModel.custom_fields = new List<ZOHO.CustomField>();
            objEstimateModel.estimate_id = objQuote.estimate_id;
            // Tracking values are read from the fetched estimate's custom fields before the new
            // values are built.
            string MailFirstViewTime = GetCustomFieldValue(objQuote.custom_fields, CS.MailFirstViewTime);
            int? TotalMailViewCount = Validation.zToInt(GetCustomFieldValue(objQuote.custom_fields, CS.TotalMailViewCount));
            // custom fields
            objEstimateModel.custom_fields.Add(new ZOHO.CustomField() { label = CS.MailLastViewTime, value = DateTime.Now.ToString(CS.ddMMyyyyHHmmtt) });
            // The first view time is written only once; when a value already exists, it is left
            // out of the update.
            if (Validation.zIsNullOrEmpty(MailFirstViewTime))
            {
                objEstimateModel.custom_fields.Add(new ZOHO.CustomField() { label = CS.MailFirstViewTime, value = DateTime.Now.ToString(CS.ddMMyyyyHHmmtt) });
            }
            // A missing or unreadable count is treated as 0, so the first view stores 1 and a
            // stored 4 becomes 5.
            if (Validation.zIsNullOrEmpty(TotalMailViewCount)) TotalMailViewCount = 0;
            objEstimateModel.custom_fields.Add(new ZOHO.CustomField() { label = CS.TotalMailViewCount, value = (TotalMailViewCount + 1).ToString() });
            // api fields
            objEstimateModel.mail_last_viewed_time = DateTime.Now;
            // The custom-field times use DateTime.Now formatted with CS.ddMMyyyyHHmmtt, while the
            // queued rows above use IndianDateTime.Now.
            objEstimateModel.mail_last_viewed_time_formatted = DateTime.Now.ToString("yyyy-MM-dd");
            // The API first-view fields are set only when the fetched estimate has no formatted
            // first-view time, mirroring the custom field.
            if (Validation.zIsNullOrEmpty(objQuote.mail_first_viewed_time_formatted))
            {
                objEstimateModel.mail_first_viewed_time = DateTime.Now;
                objEstimateModel.mail_first_viewed_time_formatted = DateTime.Now.ToString("yyyy-MM-dd");
            }
            objEstimateModel = Update<ZOHO.Estimate>(objQuote.estimate_id, objEstimateModel, OrgId, AuthToken, eZohoApp.ZohoBooks, true);
        }
        #endregion

        /// <summary>
        /// Reads a request value by name from the query string first and the posted form second. A
        /// null or empty value in one source falls through to the next. With no current request or
        /// no value, the result is "".
        /// </summary>
        public static string GetAPIRequestData(string LabelName)
        {
            string RequestValue = "";
            try
            {
                if (HttpContext.Current.Request.QueryString[LabelName] != null && !Validation.zIsNullOrEmpty(HttpContext.Current.Request.QueryString[LabelName]))
                {
                    RequestValue = HttpContext.Current.Request.QueryString[LabelName].ToString();
                }
                else if (HttpContext.Current.Request.Form[LabelName] != null && !Validation.zIsNullOrEmpty(HttpContext.Current.Request.Form[LabelName]))
                {
                    RequestValue = HttpContext.Current.Request.Form[LabelName].ToString();
                }
            }
            catch { }
            return RequestValue;
        }

        /// <summary>
        /// Fetches one record of the given module through Get. Customers and vendors share the
        /// contact fetch, and ItemId is used only for batches. Modules not listed give a plain
        /// object, which has none of the properties that later reflection reads.
        /// </summary>
        public static object GetZBModuleDetail(string ModuleId, eModule Module, string OrgId, string ItemId = "", string Authtoken = "", int? ClientId = null, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            switch (Module)
            {
                case eModule.invoices:
                    return Get<ZOHO.Invoice>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.salesorders:
                    return Get<ZOHO.Salesorder>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.creditnotes:
                    return Get<ZOHO.CreditNote>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.bills:
                    return Get<ZOHO.Bill>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.purchaseorders:
                    return Get<ZOHO.Purchaseorder>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.vendorcredits:
                    return Get<ZOHO.VendorCredit>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.quotes:
                    return Get<ZOHO.Estimate>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.customer:
                case eModule.vendors:
                    return Get<ZOHO.Contact>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.batches:
                    // A batch is found by listing batch transactions for the item and batch id,
                    // first page with up to 5000 rows. The first transaction is returned after
                    // SetValue; no rows give an empty rptBatch.
                    ZOHO.rptBatchTransactions objBatchTransactions = GetList<ZOHO.rptBatchTransactions>(new ZOHO.ZPara() { item_id = ItemId, batch_id = ModuleId }, OrgId, false, "", Authtoken, 1, 5000, ZohoApp, true, ClientId);
                    if (objBatchTransactions.batch_transactions != null && objBatchTransactions.batch_transactions.Count > 0)
                    {
                        objBatchTransactions.batch_transactions[0].SetValue();
                        return objBatchTransactions.batch_transactions[0];
                    }
                    return new ZOHO.rptBatch();
                case eModule.items:
                    return Get<ZOHO.LineItem>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.packages:
                    return Get<ZOHO.Package>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.expenses:
                    return Get<ZOHO.Expense>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.picklists:
                    return Get<ZOHO.Picklist>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                case eModule.purchasereceives:
                    return Get<ZOHO.Purchasereceive>(ModuleId, OrgId, false, "", Authtoken, ZohoApp, true, ClientId);
                default:
                    return new object();
            }
        }

        /// <summary>
        /// Fetches a document, fills its number, date and contact name into
        /// objQCReportModuleDetail, and returns its line items with batches attached.
        /// objModuleDetail receives the fetched record for the caller.
        /// </summary>
        public static List<ZOHO.LineItem> GetQCReportItemsDetails(string ModuleId, eModule Module, string OrgId, ref QCReportModuleDetail objQCReportModuleDetail, ref object objModuleDetail)
        {
            List<ZOHO.LineItem> lstLineItems = new List<ZOHO.LineItem>();
            objModuleDetail = GetZBModuleDetail(ModuleId, Module, OrgId);
            object ErrorMessage = "";
            try
            {
                // Reading ErrorMessage by reflection throws for a type without that property, such
                // as the plain object from an unlisted module. The exception message then counts
                // as an error and the item list stays empty.
                ErrorMessage = Getobject(objModuleDetail, "ErrorMessage");
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            if (Validation.zIsNullOrEmpty(ErrorMessage))
            {
                string ModuleDate = GetProperty(objModuleDetail, CS.date);
                // line_items must hold a List<ZOHO.LineItem>; the cast throws otherwise.
                lstLineItems = (List<ZOHO.LineItem>)Getobject(objModuleDetail, CS.line_items);
                objQCReportModuleDetail.ModuleNo = GetProperty(objModuleDetail, GetVoucherNumberLable(Module));
                // Dates are parsed with Convert.ToDateTime and reformatted with CS.ddMMyyyy; an
                // empty date gives "".
                objQCReportModuleDetail.ModuleDate = Validation.zIsNullOrEmpty(ModuleDate) ? "" : Convert.ToDateTime(ModuleDate).ToString(CS.ddMMyyyy);
                objQCReportModuleDetail.ContactName = GetProperty(objModuleDetail, GetContactNameLable(Module));
            }
            // Packages fetched for one item are kept here and reused for the document's other
            // items, so each package is fetched at most once per call.
            List<ZOHO.Package> lstPackages = new List<ZOHO.Package>();
            foreach (ZOHO.LineItem objItem in lstLineItems)
            {
                List<ZOHO.Batches> lstBatches = new List<ZOHO.Batches>();
                // Batches already on the line item are used as they are. Packages are consulted
                // only for batch-tracked items that have no batches.
                if (objItem.batches != null && objItem.batches.Count > 0)
                {
                    lstBatches = objItem.batches;
                }
                else if (objItem.track_batch_number.HasValue && objItem.track_batch_number.Value)
                {
                    // Any failure in the package lookup is swallowed, and the item keeps the
                    // batches collected up to that point.
                    try
                    {
                        List<ZOHO.Package> lstModulePackages = (List<ZOHO.Package>)Getobject(objModuleDetail, CS.packages);
                        foreach (ZOHO.Package objModulePackage in lstModulePackages)
                        {
                            ZOHO.Package objPackage = new ZOHO.Package();
                            List<ZOHO.Package> lstLoadedPackages = lstPackages.Where(o => o.package_id == objModulePackage.package_id).ToList();
                            if (lstLoadedPackages.Count > 0)
                            {
                                objPackage = lstLoadedPackages[0];
                            }
                            else
                            {
                                // Only packages that load without an error message are cached for
                                // reuse.
                                ZOHO.Package objNewPackage = Get<ZOHO.Package>(objModulePackage.package_id, OrgId, false, "ZU.GetQCReportPrintDetails", "", eZohoApp.ZohoBooks, true, null);
                                if (Validation.zIsNullOrEmpty(objNewPackage.ErrorMessage))
                                {
                                    lstPackages.Add(objNewPackage);
                                    objPackage = objNewPackage;
                                }
                            }
                            // Every package line for this item contributes its batches. A
                            // batch_in_id already collected is skipped, so a batch shipped in two
                            // packages appears once.
                            List<ZOHO.LineItem> lstPackageItems = objPackage.line_items.Where(o => o.item_id == objItem.item_id).ToList();
                            foreach (ZOHO.LineItem objPackageItem in lstPackageItems)
                            {
                                if (objPackageItem.batches == null) continue;
                                foreach (ZOHO.Batches objPackageBatch in objPackageItem.batches)
                                {
                                    if (lstBatches.Where(o => o.batch_in_id == objPackageBatch.batch_in_id).ToList().Count == 0)
                                    {
                                        lstBatches.Add(objPackageBatch);
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                // The collected list replaces the item's own, so an untracked item without batches
                // ends with an empty list rather than null.
                objItem.batches = lstBatches;
            }
            return lstLineItems;
        }

        /// <summary>
        /// Builds the QC report entries to print for the selected documents. ErrorMsg is set and an
        /// empty detail returned when no id is given or no entry is found.
        /// </summary>
        public static QCReportPrintDetail GetQCReportPrintDetails(List<string> lstModuleIds, eModule Module, string OrgId, ref string ErrorMsg)
        {
            if (lstModuleIds.Count == 0)
            {
                ErrorMsg = "Please Select " + BU.GetDescription(Module) + ".";
                return new QCReportPrintDetail();
            }
            // Batch-level QC reports for the organisation come from both the column and paragraph
            // tables. After merging, only distinct QCReportId, ModuleId and LineItemId triples are
            // kept, so a report stored in both tables yields one row.
            DataTable dtBatchQC = DX.Select(new Query() { eModule = (int)eModule.batches, OrganizationId = OrgId }, eSP.qry_QCColumn);
            dtBatchQC.Merge(DX.Select(new Query() { eModule = (int)eModule.batches, OrganizationId = OrgId }, eSP.qry_QCParagraph));
            if (dtBatchQC.Rows.Count > 0) dtBatchQC = dtBatchQC.DefaultView.ToTable(true, CS.QCReportId, CS.ModuleId, CS.LineItemId);
            List<QCReportModuleDetail> lstModuleDetail = new List<QCReportModuleDetail>();
            foreach (string ModuleId in lstModuleIds)
            {
                QCReportModuleDetail objModuleInfo = new QCReportModuleDetail();
                object objModuleDetail = new object();
                List<ZOHO.LineItem> lstLineItems = GetQCReportItemsDetails(ModuleId, Module, OrgId, ref objModuleInfo, ref objModuleDetail);
                // Documents that fail to load or have no line items are skipped.
                if (lstLineItems.Count == 0) continue;
                List<string> lstItemIds = new List<string>();
                List<ZOHO.LineItem> lstItemsWithoutBatchQC = new List<ZOHO.LineItem>();
                foreach (ZOHO.LineItem objItem in lstLineItems)
                {
                    // Repeated lines of the same item are handled once, using the first line's
                    // batches.
                    if (lstItemIds.Contains(objItem.item_id)) continue;
                    lstItemIds.Add(objItem.item_id);
                    int BatchQCCount = 0;
                    if (objItem.batches != null)
                    {
                        foreach (ZOHO.Batches objBatch in objItem.batches)
                        {
                            // A batch matches QC rows whose ModuleId is its batch_in_id. Each
                            // matching row becomes one batch-level entry, so a batch with two
                            // reports adds two.
                            DataRow[] drBatchQC = dtBatchQC.Select("ModuleId = '" + objBatch.batch_in_id + "'");
                            if (drBatchQC.Length == 0) continue;
                            foreach (DataRow dr in drBatchQC)
                            {
                                lstModuleDetail.Add(new QCReportModuleDetail()
                                {
                                    QCReportId = Convert.ToInt32(dr[CS.QCReportId]),
                                    eModule = (int)eModule.batches,
                                    ModuleId = objBatch.batch_in_id,
                                    ItemId = objItem.item_id,
                                    ModuleNo = objModuleInfo.ModuleNo,
                                    ModuleDate = objModuleInfo.ModuleDate,
                                    ContactName = objModuleInfo.ContactName,
                                    ItemName = objItem.name,
                                    BatchInId = objBatch.batch_in_id,
                                    BatchNumber = objBatch.batch_number,
                                    ExternalBatchNumber = objBatch.external_batch_number,
                                    ManufacturerDate = Validation.zIsNullOrEmpty(objBatch.manufacturer_date) ? "" : Convert.ToDateTime(objBatch.manufacturer_date).ToString(CS.ddMMyyyy),
                                    ExpiryDate = Validation.zIsNullOrEmpty(objBatch.expiry_date) ? "" : Convert.ToDateTime(objBatch.expiry_date).ToString(CS.ddMMyyyy)
                                });
                            }
                            // BatchQCCount counts only batches with at least one report, because
                            // batches without any reach the continue above.
                            BatchQCCount++;
                        }
                    }
                    // Items with no batch report at all fall through to the document's own QC
                    // reports.
                    if (BatchQCCount == 0) lstItemsWithoutBatchQC.Add(objItem);
                }
                if (lstItemsWithoutBatchQC.Count == 0) continue;
                // Document-level reports are loaded only when some item lacks batch reports, and
                // they are reduced to distinct QCReportId and LineItemId pairs.
                DataTable dtModuleQC = DX.Select(new Query() { ModuleId = ModuleId, eModule = (int)Module }, eSP.qry_QCColumn);
                dtModuleQC.Merge(DX.Select(new Query() { ModuleId = ModuleId, eModule = (int)Module }, eSP.qry_QCParagraph));
                if (dtModuleQC.Rows.Count == 0) continue;
                dtModuleQC = dtModuleQC.DefaultView.ToTable(true, CS.QCReportId, CS.LineItemId);
                int ItemQCCount = 0;
                // Rows with a non-zero LineItemId are item-specific. They are matched against the
                // remaining items by item id, giving one entry per row.
                if (dtModuleQC.Select(CS.LineItemId + " <> '0'").Length > 0)
                {
                    foreach (ZOHO.LineItem objItem in lstItemsWithoutBatchQC)
                    {
                        DataRow[] drItemQC = dtModuleQC.Select(CS.LineItemId + " = '" + objItem.item_id + "'");
                        if (drItemQC.Length == 0) continue;
                        foreach (DataRow dr in drItemQC)
                        {
                            lstModuleDetail.Add(new QCReportModuleDetail()
                            {
                                QCReportId = Convert.ToInt32(dr[CS.QCReportId]),
                                eModule = (int)Module,
                                ModuleId = ModuleId,
                                ItemId = objItem.item_id,
                                ModuleNo = objModuleInfo.ModuleNo,
                                ModuleDate = objModuleInfo.ModuleDate,
                                ContactName = objModuleInfo.ContactName,
                                ItemName = objItem.name
                            });
                        }
                        ItemQCCount++;
                    }
                }
                // Document-wide rows with LineItemId 0 are added, without item fields, only when
                // no remaining item had its own report. Example: items A and B where only A's
                // batch has a report, so A gets batch entries and B falls through. If the document
                // has only a LineItemId 0 row, that report is added once.
                if (ItemQCCount == 0)
                {
                    foreach (DataRow dr in dtModuleQC.Select(CS.LineItemId + " = 0"))
                    {
                        lstModuleDetail.Add(new QCReportModuleDetail()
                        {
                            QCReportId = Convert.ToInt32(dr[CS.QCReportId]),
                            eModule = (int)Module,
                            ModuleId = ModuleId,
                            ModuleNo = objModuleInfo.ModuleNo,
                            ModuleDate = objModuleInfo.ModuleDate,
                            ContactName = objModuleInfo.ContactName
                        });
                    }
                }
            }
            if (lstModuleDetail.Count == 0)
            {
                ErrorMsg = "There is No QC Report Created for Selected " + BU.GetDescription(Module) + ".";
                return new QCReportPrintDetail();
            }
            return new QCReportPrintDetail() { QCMainModule = (int)Module, OrganizationId = OrgId, lstModuleDetail = lstModuleDetail };
        }

        /// <summary>
        /// Reads a public property by name through reflection. A name the type lacks makes
        /// GetProperty return null, and the call throws NullReferenceException.
        /// </summary>
        public static object Getobject(object objModule, string Name)
        {
            return objModule.GetType().GetProperty(Name).GetValue(objModule);
        }

        /// <summary>
        /// Works like Getobject but returns the value's ToString, so a null property value also
        /// throws.
        /// </summary>
        public static string GetProperty(object objModule, string Name)
        {
            return objModule.GetType().GetProperty(Name).GetValue(objModule).ToString();
        }

        /// <summary>
        /// Maps a module to the name of its number property for GetProperty; items, vendors,
        /// contacts, expenses and batches have none and get "". Other unlisted modules use the enum
        /// description value at index 1 plus _number, so a value of invoice gives invoice_number. A
        /// lookup failure gives "".
        /// </summary>
        public static string GetVoucherNumberLable(eModule Module)
        {
            string VoucherNumberLable;
            if (Module == eModule.items || Module == eModule.vendors || Module == eModule.contacts || Module == eModule.expenses || Module == eModule.batches)
            {
                VoucherNumberLable = "";
            }
            else if (Module == eModule.paymentsmade || Module == eModule.paymentsreceived)
            {
                VoucherNumberLable = CS.payment_number;
            }
            else if (Module == eModule.transferorders)
            {
                VoucherNumberLable = CS.transfer_order_number;
            }
            else if (Module == eModule.picklists)
            {
                VoucherNumberLable = CS.picklist_number;
            }
            else
            {
                try
                {
                    VoucherNumberLable = BU.GetEnumDescriptionValue(Module, 1) + "_number";
                }
                catch
                {
                    VoucherNumberLable = "";
                }
            }
            return VoucherNumberLable;
        }

        /// <summary>
        /// Purchase-side modules read vendor_name, contacts read contact_name, and every other
        /// module falls back to customer_name.
        /// </summary>
        public static string GetContactNameLable(eModule Module)
        {
            if (Module == eModule.contacts) return CS.contact_name;
            else if (Module == eModule.purchaseorders || Module == eModule.bills || Module == eModule.paymentsmade || Module == eModule.vendorcredits || Module == eModule.purchasereceives) return CS.vendor_name;
            else return CS.customer_name;
        }

        /// <summary>
        /// Chooses the finance app only for two fixed organisation ids; every other organisation
        /// gets eZohoApp.ZohoBooks.
        /// </summary>
        private static eZohoApp GetDefaultFinanceApp(string OrgId)
        {
            eZohoApp DefaultFinanceApp = eZohoApp.ZohoBooks;
            if (OrgId == "658180830" || OrgId == "60014458517")
            {
                try
                {
                    // A saved cookie value wins. If reading or converting it throws, the catch
                    // derives the app from the current client's record, which must exist because
                    // element 0 is taken.
                    DefaultFinanceApp = (eZohoApp)Validation.zToInt(BU.GetSearchCookie(CS.DefaultFinanceApp)).Value;
                }
                catch
                {
                    Client objClient = DX.SelectList<Client>(new Client() { ClientId = BU.GetClientId() })[0];
                    // A Books client with no Inventory token gets Books. Any other client,
                    // including a Books client that has an Inventory token, gets Inventory.
                    DefaultFinanceApp = objClient.IsBooksClient.Value && Validation.zIsNullOrEmpty(GetAuthToken(eZohoApp.ZohoInventory, objClient.ClientId)) ? eZohoApp.ZohoBooks : eZohoApp.ZohoInventory;
                }
                // Only an Inventory choice is saved back to the cookie, and a failure to save is
                // ignored.
                if (DefaultFinanceApp == eZohoApp.ZohoInventory)
                {
                    try
                    {
                        BU.SetSearchCookie(CS.DefaultFinanceApp, Validation.zToInt(DefaultFinanceApp).ToString());
                    }
                    catch { }
                }
            }
            return DefaultFinanceApp;
        }
    }
}
