/*
 * Builds and checks per-client feature rights held as ClientAuthority rows, each keyed by an
 * eAuthority value. GetAuthorityData turns those rows into a grouped grid for display, calling
 * SetApplyAuthority once per authority to add the ones the client may view; admins get every
 * listed authority at full rights. SetDefaultAuthority writes a starting set of full rights for a
 * non-admin client, chosen by its SMS and Books flags. IsAllowedAuthority and CheckPageAuthority
 * decide per request whether a page may open, honouring expiry dates and a display-report grace,
 * and also report whether the client holds any right tied to that page at all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Net.Mail;
using System.Net.Mime;
using Utility;
using Newtonsoft.Json;

namespace BOL
{
    public partial class BU
    {
        #region Authority
        /// <summary>
        /// Returns a five-column table of AuthorityId, AuthorityName and the three allow flags,
        /// laid out in groups. Each group starts with a header row whose id is 0 and whose name is
        /// the group title, followed by the authorities of that group the client can view. For a
        /// non-admin the rights belong to the current login's client; for an admin no rights are
        /// read, and every listed authority is shown with all flags true.
        /// </summary>
        public static DataTable GetAuthorityData(bool IsAdmin)
        {
            DataTable dtClientAuthority = new DataTable();            
            // Admins skip the lookup and keep an empty table with no columns; SetApplyAuthority
            // never filters it when IsAdmin is true, so the missing columns are never touched.
            if (!IsAdmin)
            {
                // The filter object asks only for rows with IsAllowView set, so an authority the
                // client cannot view has no row here and is left out below.
                dtClientAuthority = DX.Select(new ClientAuthority {ClientId = LoginUtilities.GetClientId(), IsAllowView = true });
            }
            DataTable dt = new DataTable();
            dt.Columns.Add(CS.AuthorityId, typeof(int));
            dt.Columns.Add(CS.AuthorityName, typeof(string));
            dt.Columns.Add(CS.IsAllowView, typeof(bool));
            dt.Columns.Add(CS.IsAllowAddEdit, typeof(bool));
            dt.Columns.Add(CS.IsAllowDelete, typeof(bool));
            // Clone copies the schema only, so each dtTemp starts empty with the same five columns
            // as dt.
            DataTable dtTemp = dt.Clone();

            dtTemp = dt.Clone();
            // Header row: only AuthorityId and AuthorityName are given, so its three flag columns
            // stay null, and an id of 0 marks it as a header.
            dtTemp.Rows.Add(0, "SMS");
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSCompose);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSTemplate);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSMember);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSMedia);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSLog);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSClientEvent);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSSenderId);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SMSViewSubscription);

            // A group whose authorities were all filtered out still holds its header row, giving a
            // count of 1; only a count above 1 means at least one authority was added, so empty
            // groups are dropped. A client with rights only on SMSCompose gets the SMS header plus
            // one row, and none of the other three groups.
            if (dtTemp.Rows.Count > 1)
            {
                // dt has no primary key, so Merge appends the group's rows after those already in
                // dt, and the group order in this method is the order of the result.
                dt.Merge(dtTemp);
            }

            dtTemp = dt.Clone();
            dtTemp.Rows.Add(0, "Books");
            
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksContact);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksItem);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SolmefenSKUMaster);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SolmefenSKUGenerator);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksBundle);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksViewItemStock);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksSalesOrder);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksSOPrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.InventoryTransferOrder);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.InventoryLoadingSlip);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.InventoryLoadingSlipProcessStatus);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.InventoryLoadingSlipApprovalStatus);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksSOtoPO);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksPackages);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksInvoice);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksInvoicePrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksPayment);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksBill);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksBillPrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksPurchaseOrder);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksPOPrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.InventoryPurchaseReceive);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.InventoryPRPrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksDCPrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksTOPrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.InventoryPurchaseReceivePending);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksChequePrinting);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksQCReport);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksEstimatePrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksQuickBankReconciliation);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksCompanyProfile);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksCompanyFacility);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksIssueReturn);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksInwardOutward);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.PrintBarcode);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BookItemGroup);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BookRFQSales);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BookRFQPurchase);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksWhatsApp);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.BooksCustomFunction);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.CRMCustomFunction);
            
            if (dtTemp.Rows.Count > 1)
            {
                dt.Merge(dtTemp);
            }

            dtTemp = dt.Clone();
            // Same grouping rule as the SMS and Books groups; the title is used as it stands.
            dtTemp.Rows.Add(0, "Talrevia");
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.ZBOrganization);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.StandaloneChequePrint);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.SetUserAuthority);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.ZBtoTally);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.TallytoZB);

            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.ExcelUtility);

            if (dtTemp.Rows.Count > 1)
            { dt.Merge(dtTemp); }

            dtTemp = dt.Clone();
            dtTemp.Rows.Add(0, "Eway Bill");
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.EwayBillViewSubscription);
            SetApplyAuthority(dtClientAuthority, IsAdmin, ref dtTemp, eAuthority.EwayBillLog);

            if (dtTemp.Rows.Count > 1)
            { dt.Merge(dtTemp); }

            // Holds at most the four headers and their authorities; a non-admin who can view
            // nothing gets an empty table with the five columns.
            return dt;
        }

        /// <summary>
        /// Appends one row for Authority to dtAuthority when the client may view it. Admins get all
        /// three flags true without any lookup; for anyone else the flags come from the first
        /// dtClientAuthority row whose eAuthority column equals the enum's integer value.
        /// </summary>
        private static void SetApplyAuthority(DataTable dtClientAuthority,bool IsAdmin, ref DataTable dtAuthority, eAuthority Authority)
        {
            bool IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true;
            if (!IsAdmin)
            {

                // The filter compares the column named by CS.eAuthority with the enum's integer
                // value, so dtClientAuthority must have that column on the non-admin path.
                DataRow[] dr = dtClientAuthority.Select(CS.eAuthority + " = " + ((int)Authority).ToString());
                // No matching row means no rights: all three flags become false and the authority
                // is not added. With several matches only the first is read.
                IsAllowView = dr.Length == 0 ? false : Convert.ToBoolean(dr[0][CS.IsAllowView]);
                IsAllowAddEdit = dr.Length == 0 ? false : Convert.ToBoolean(dr[0][CS.IsAllowAddEdit]);
                IsAllowDelete = dr.Length == 0 ? false : Convert.ToBoolean(dr[0][CS.IsAllowDelete]);
            }

            // View is the gate: an authority with add/edit or delete but no view is still left out
            // of the grid.
            if(IsAllowView)
                dtAuthority.Rows.Add((int)Authority, GetDescription(Authority), IsAllowView, IsAllowAddEdit, IsAllowDelete);
        }

        /// <summary>
        /// Writes full view, add/edit and delete rights for a client whose designation is not
        /// Admin; for an admin nothing is written. The granted set depends on the client's
        /// IsSMSClient and IsBooksClient flags, and ZBOrganization is granted in every non-admin
        /// case, so at least one row is written. Nothing here checks for rights the client already
        /// has.
        /// </summary>
        public static void SetDefaultAuthority(int ClientId)
        {
            var dtClient = DX.Select((new Client { ClientId= ClientId}), new Client { DesignationId = 0, IsBooksClient = false, IsSMSClient = false });
            // The client must exist: with no matching row, Rows[0] throws before anything is
            // written.
            var objClient= dtClient.Rows[0];
            if (Validation.zToInt(objClient[CS.DesignationId])!=(int)eDesignation.Admin)
            {
                List<ClientAuthority> lstClientAuthority = new List<ClientAuthority>();
                // Eight SMS authorities, the same set GetAuthorityData lists in its SMS group.
                if (Convert.ToBoolean(objClient[CS.IsSMSClient]))
                {
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSCompose, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSTemplate, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSMember, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSMedia, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSLog, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSClientEvent, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSSenderId, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.SMSViewSubscription, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                }
                // Eleven Books and inventory authorities, a subset of the Books group; others in
                // that group, such as BookItemGroup or BooksWhatsApp, are not granted here.
                if (Convert.ToBoolean(objClient[CS.IsBooksClient]))
                {
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksContact, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksItem, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksSalesOrder, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksInvoice, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksInvoicePrint, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksPayment, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksBill, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksBillPrint, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksPurchaseOrder, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.InventoryPurchaseReceive, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                    lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.BooksChequePrinting, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });

                }
                // Granted whether or not either flag is set.
                lstClientAuthority.Add(new ClientAuthority { ClientId = ClientId, eAuthority = (int)eAuthority.ZBOrganization, IsAllowView = true, IsAllowAddEdit = true, IsAllowDelete = true });
                // All rows go in one DX.Insert call after the list is complete.
                DX.Insert(lstClientAuthority);
            }
        }

        /// <summary>
        /// Returns true when the client has add/edit on either cheque-printing authority,
        /// BooksChequePrinting or StandaloneChequePrint. Otherwise it fills Message as an error
        /// titled Expired and returns false, so the caller reads the outcome from both the return
        /// value and the ref Message.
        /// </summary>
        public static bool IsBooksChequePrintingPermission(ref ZMessage Message)
        {
            Authority objAuthority = GetAuthority(eAuthority.BooksChequePrinting);
            Authority objAuthority1 = GetAuthority(eAuthority.StandaloneChequePrint);
            // View alone is not enough; IsAddEdit on either one opens the feature.
            if (objAuthority.IsAddEdit || objAuthority1.IsAddEdit)
            {
                return true;
            }
            else
            {
                Message.MsgType = eMsgType.Error;
                Message.Title = "Expired";
                string msg = "Your Subscription for this feature is Expired";
                // Only the BooksChequePrinting expiry is quoted, formatted with CS.ddMMyyyy; with
                // no expiry date the message ends at the word Expired.
                if (objAuthority.ExpiryDate.HasValue)
                    msg += " by " + objAuthority.ExpiryDate.Value.ToString(CS.ddMMyyyy);
                Message.Message = msg;
                return false;
            }

        }

        /// <summary>
        /// Says whether dtClientAuthority has a row for Authority and, when IsCheckExpiryDate is
        /// set, whether that right is still current. A missing row is always false, and a row with
        /// an empty expiry never expires. A past expiry is still accepted when objClientLogin has
        /// eDisplayReport set to ShowIsPopupAndDisplay and a LastDisplayReport of today or later;
        /// otherwise it is false.
        /// </summary>
        public static bool IsAllowedAuthority(DataTable dtClientAuthority,eAuthority Authority, ClientLogin objClientLogin, bool IsCheckExpiryDate = false)
        {
            bool IsValid = false;
            // Rows are matched on the eAuthority column alone, and only the first match is read
            // below.
            DataRow[] dr = dtClientAuthority.Select(CS.eAuthority + " = " + ((int)Authority).ToString());
            if (dr.Length > 0)
            {
                // Without the expiry check, having any row is enough.
                if (IsCheckExpiryDate)
                {
                    DateTime? dtExpiryDate = !Validation.zIsNullOrEmpty(dr[0][CS.ExpiryDate]) ? Validation.zToDate(dr[0][CS.ExpiryDate]) : null;
                    // The comparison is against IndianDateTime.Today, so an expiry equal to today
                    // still passes and the right lasts the whole day, while one that expired
                    // yesterday fails unless the grace branch below applies.
                    if ((dtExpiryDate.HasValue && dtExpiryDate >= IndianDateTime.Today) || !dtExpiryDate.HasValue)
                        IsValid = true;
                    else if (objClientLogin.eDisplayReport.HasValue && objClientLogin.eDisplayReport == (int)eDisplayReport.ShowIsPopupAndDisplay)
                    {
                        // Grace case: with an expiry of yesterday, the display setting on and
                        // LastDisplayReport set to today, the right is still valid; a
                        // LastDisplayReport of yesterday gives false.
                        if (objClientLogin.LastDisplayReport.HasValue && objClientLogin.LastDisplayReport >= IndianDateTime.Today)
                            IsValid = true;
                    }
                }
                else
                    IsValid = true;
            }

            return IsValid;
        }

        /// <summary>
        /// Decides, for a page name, IsValid (the page may open now) and IsPageAuth (the client
        /// holds some right tied to the page, even an expired one). Pages that need a right map to
        /// one or two eAuthority values, checked with expiry. Only a false IsValid changes
        /// IsPageAuth, which lets a caller tell a page never granted from one whose right has
        /// lapsed. Page names with no case leave IsValid as the caller passed it.
        /// </summary>
        public static void CheckPageAuthority(string PageName, DataTable dtClientAuthority, ClientLogin objClientLogin,eIssueType IssueType, ref bool IsValid, ref bool IsPageAuth)
        {
            // Client is kept when the cast below throws; the designation only matters for the
            // admin-only pages.
            eDesignation eDesignation = eDesignation.Client;
            try
            {
                eDesignation = (eDesignation)objClientLogin.DesignationId;
            }
            catch {
                
            }
            
            // With no table passed in, rights are read for the login's client. The parameter is
            // not ref, so the table loaded here is not handed back to the caller.
            if (dtClientAuthority == null)
            {
                dtClientAuthority = DX.Select(new ClientAuthority { ClientId = objClientLogin.ClientId, IsAllowView = true }, new ClientAuthority { eAuthority =0,IsAllowAddEdit=true, IsAllowView = true,ExpiryDate=System.DateTime.Now });
                bool IsClientActive = DX.SelectCount(new Client { ClientId = objClientLogin.ClientId, eStatus = (int)eStatus.Active }) > 0;
                // A client that is not Active keeps the columns but loses every row, so every
                // authority check fails and IsPageAuth ends false.
                if (!IsClientActive) { dtClientAuthority = dtClientAuthority.Clone(); }

            }
            // Authorities tied to the requested page, used after the switch to set IsPageAuth when
            // the page is refused.
            List<int> dtNextPageRights = new List<int>();
            // Page names are matched lower-case, so "ZBInvoice" and "zbinvoice" hit the same case.
            // A name with no case falls through with IsValid unchanged and an empty list.
            switch (PageName.ToLower())
            {
                // Pages open to every client, with no authority or expiry check.
                case "home":
                case "myprofile":
                case "smshome":
                case "viewnotification":
                case "dynamicreport":
                case "notauthorized":
                case "zbmailtemplate":
                case "zbprintexportshipment":
                case "zbenvelopaddress":
                case "zbprintobject":
                case "zbprintshipment":
                    IsValid = true;
                    break;
                case "smscompose":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSCompose, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSCompose);
                    break;
                case "smstemplate":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSTemplate, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSTemplate);
                    break;
                case "smsmembergroup":
                case "smsmember":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSMember, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSMember);
                    break;
                case "smsfiles":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSMedia, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSMedia);
                    break;
                case "whatsapplog":
                case "walogsummary":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksWhatsApp, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksWhatsApp);
                    break;
                case "smslog":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSLog, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSLog);
                    break;
                case "smsclientevent":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSClientEvent, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSClientEvent);
                    break;
                case "smssenderid":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSSenderId, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSSenderId);
                    break;
                case "smsviewsubscription":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SMSViewSubscription, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SMSViewSubscription);
                    break;
                case "managecountry":
                case "managestate":
                case "managecity":
                case "managearea":
                    // Admin-only pages: no authority is added to the list, so a refused non-admin
                    // also gets IsPageAuth false.
                    IsValid = eDesignation == eDesignation.Admin;
                    break;
                case "zbcontact":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksContact, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksContact);
                    break;
                case "octcontact":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.StandaloneChequePrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.StandaloneChequePrint);
                    break;
                case "zbitem":
                case "zbbatchdetail":
                case "zbbombridge":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksItem, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksItem);
                    break;
                case "zbskuproperty":
                case "zbskuproducttype":
                case "zbskupropertyvalue":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SolmefenSKUMaster, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SolmefenSKUMaster);
                    break;
                case "zbskugenerator":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SolmefenSKUGenerator, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SolmefenSKUGenerator);
                    break;
                case "zbbundle":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksBundle, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksBundle);
                    break;
                case "zbsalesorder":
                case "zbpicklistupdate":
                case "zborderprocess":
                case "zbordership":
                case "zbtejreserve":
                case "zbtejp2ptrans":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksSalesOrder, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksSalesOrder);
                    break;
                case "zbtransferorder":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.InventoryTransferOrder, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.InventoryTransferOrder);
                    break;
                case "zbloadingslip":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.InventoryLoadingSlip, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.InventoryLoadingSlip);
                    break;
                case "zbpackages":
                case "zbprintpackage":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksPackages, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksPackages);
                    break;
                case "zbsotopo":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksSOtoPO, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksSOtoPO);
                    break;
                case "zbinvoice":
                case "zbestimate":
                case "zbcreditnote":
                     IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksInvoice, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksInvoice);
                    break;
                case "zbprintinvoice":
                case "zbprintcreditnote":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksInvoicePrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksInvoicePrint);
                    break;
                case "zbpayment":
                case "zbprintchequeslip":
                case "zbprintpaymentmade":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksPayment, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksPayment);
                    break;
                case "zbbanktransaction":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksQuickBankReconciliation, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksQuickBankReconciliation);
                    break;
                case "zbbill":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksBill, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksBill);
                    break;
                case "zbprintbill":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksBillPrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksBillPrint);
                    break;
                case "zbpurchaseorder":
                case "zbpotopr":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksPurchaseOrder, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksPurchaseOrder);
                    break;
                case "zbprintpurchaseorder":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksPOPrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksPOPrint);
                    break;
                case "zbpurchasereceive":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.InventoryPurchaseReceive, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.InventoryPurchaseReceive);
                    break;
                case "zbprintdc":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksDCPrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksDCPrint);
                    break;
                case "zbprintto":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksTOPrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksTOPrint);
                    break;
                case "zbprintpurchasereceive":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.InventoryPRPrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.InventoryPRPrint);
                    break;
                case "zbpurchasereceivepending":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.InventoryPurchaseReceivePending, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.InventoryPurchaseReceivePending);
                    break;
                case "zbitemgroup":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BookItemGroup, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BookItemGroup);
                    break;
                case "zbrfq":
                    // Either RFQ right opens the page, and both go into the list so that holding
                    // either one counts for IsPageAuth.
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BookRFQSales, objClientLogin, true) || IsAllowedAuthority(dtClientAuthority, eAuthority.BookRFQPurchase, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BookRFQSales);
                    dtNextPageRights.Add((int)eAuthority.BookRFQPurchase);
                    break;
                case "zbchequesetting":
                case "zbmanagechequebook":
                case "zbmanagechequeleaf":
                    // The cheque setup pages open with either cheque-printing right, the same pair
                    // IsBooksChequePrintingPermission accepts, though here the row and its expiry
                    // count rather than IsAddEdit.
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksChequePrinting, objClientLogin, true) || IsAllowedAuthority(dtClientAuthority, eAuthority.StandaloneChequePrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksChequePrinting);
                    dtNextPageRights.Add((int)eAuthority.StandaloneChequePrint);
                    break;
                case "zbwhatsapptemplate":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksWhatsApp, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksWhatsApp);
                    break;
                case "zbqcreport":
                case "zbprintqcreport_new":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksQCReport, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksQCReport);
                    break;
                case "zbcompanyprofile":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksCompanyProfile, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksCompanyProfile);
                    break;
                case "zbcompanyfacility":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksCompanyFacility, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksCompanyFacility);
                    break;
                case "zbissuereturn":
                    // The same page checks BooksInwardOutward when IssueType is JobWork and
                    // BooksIssueReturn for any other type.
                    if (IssueType == eIssueType.JobWork)
                    {
                        IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksInwardOutward, objClientLogin, true);
                        dtNextPageRights.Add((int)eAuthority.BooksInwardOutward);
                    }
                    else
                    {
                        IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksIssueReturn, objClientLogin, true);
                        dtNextPageRights.Add((int)eAuthority.BooksIssueReturn);
                    }
                    
                    break;
                case "zbinwardoutward":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksInwardOutward, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksInwardOutward);
                    break;
                case "zbprintsalesorder":
                case "zbsosticker":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksSOPrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksSOPrint);
                    break;
                case "zbprintestimate":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.BooksEstimatePrint, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.BooksEstimatePrint);
                    break;
                case "manageclient":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.SetUserAuthority, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.SetUserAuthority);
                    break;
                case "zborganization":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.ZBOrganization, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.ZBOrganization);
                    break;
                case "zbexceltemplate":
                case "excelutility":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.ExcelUtility, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.ExcelUtility);
                    break;
                case "ewaybillviewsubscription":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.EwayBillViewSubscription, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.EwayBillViewSubscription);
                    break;
                case "ewaybilllog":
                    IsValid = IsAllowedAuthority(dtClientAuthority, eAuthority.EwayBillLog, objClientLogin, true);
                    dtNextPageRights.Add((int)eAuthority.EwayBillLog);
                    break;
            }
            // IsPageAuth is only touched when the page is refused; when IsValid is true it keeps
            // the caller's value.
            if (!IsValid)
            {
                IsPageAuth = false;
                foreach (int dr in dtNextPageRights)
                {
                    // Any row for any listed authority sets IsPageAuth, whatever its expiry: with
                    // an SMSLog row that expired last week and no grace, "smslog" gives IsValid
                    // false and IsPageAuth true.
                    if (dtClientAuthority.Select(CS.eAuthority + " = " + dr.ToString()).Length > 0)
                        IsPageAuth = true;
                }
            }
        }

        #endregion



    }
}
