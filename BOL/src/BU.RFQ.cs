/*
 * Sends RFQ emails: request mails to vendors with per-vendor response links, and accept or reject
 * mails once an RFQ's status changes to Accepted or Rejected. Both paths read the HTML shell
 * /EmailTemplate/RFQMail.html and put a stored MailTemplate body into its ##RFQMailDetail## slot.
 * They then fill organization, client, RFQ and module placeholders through RFQReplacePlaceholder,
 * insert per-vendor item HTML at ##RFQItem##, and pass the result through RemoveHasTag before
 * SendMail. Vendor addresses come from ZU.Get, with the ZohoContact row of eStatus 1 used when
 * that returns an ErrorMessage. Resolved addresses are cached in a local list for the rest of the
 * call. GetRFQVendorResponseURL and GetRFQVendorResponseAttachmentLink build the links placed in
 * that HTML, and the MapPath calls mean the mail methods need a current HttpContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Utility;
using BOL.ZOHO;

namespace BOL
{
    public partial class BU
    {
        #region RFQ
        /// <summary>
        /// Removes from lstRFQ, the caller's own list, every RFQ whose MailTemplateId is null, zero
        /// or matches no MailTemplate, then mails each remaining RFQ to its vendor contacts. Each
        /// recipient gets one mail that lists the vendor-mail lines carrying its ZohoContactId,
        /// followed by Quote Now, Attempt Later and Regret links. Each SendMail message is appended
        /// to MailMessage, comma-separated, after whatever the caller passed in.
        /// </summary>
        public static void SendRFQMailToVendor(List<RFQ> lstRFQ, int? ClientId, string OrganizationId, ref string MailMessage)
        {
            // Template cache shared by every RFQ in the call, so a template id used by several
            // RFQs is selected once; the sending loop relies on it holding the template of every
            // RFQ that is kept.
            List<MailTemplate> lstMailTemplate = new List<MailTemplate>();
            // Iterates a copy because the body removes items from lstRFQ, and removing from a List
            // while enumerating that same List throws.
            foreach (RFQ objRFQ in lstRFQ.ToList())
            {
                // Becomes false only when the template is found, either in the cache or by a fresh
                // select; still true at the end means the RFQ is dropped.
                bool IsTemplateLoad = true;
                if (objRFQ.MailTemplateId != null && objRFQ.MailTemplateId != 0)
                {
                    // A template id already cached by an earlier RFQ is not selected again.
                    if (lstMailTemplate.Where(o => o.MailTemplateId == objRFQ.MailTemplateId).ToList().Count == 0)
                    {
                        // Only the first returned template is kept; an id that returns no row
                        // leaves IsTemplateLoad true, so the RFQ is dropped.
                        List<MailTemplate> lstMailTemp = DX.SelectList<MailTemplate>(new MailTemplate() { MailTemplateId = objRFQ.MailTemplateId });
                        if (lstMailTemp.Count > 0)
                        {
                            IsTemplateLoad = false;
                            lstMailTemplate.Add(lstMailTemp[0]);
                        }
                    }
                    else
                        IsTemplateLoad = false;
                }
                if (IsTemplateLoad) lstRFQ.Remove(objRFQ);
            }
            // When every RFQ was dropped, nothing else runs, not even the read of the HTML shell.
            if (lstRFQ.Count > 0)
            {
                // The shell is read once per call and reused as the starting text for every RFQ.
                string MailBody = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("/EmailTemplate/RFQMail.html"));
                // Organization and client rows are selected once and shared by all RFQs'
                // placeholders; a null ClientId is passed as 0.
                DataTable dtOrganization = DX.Select(new Query() { OrganizationId = OrganizationId }, eSP.qry_ZohoOrganization);
                List<Client> lstClient = DX.SelectList<Client>(new Client() { ClientId = ClientId ?? 0 });
                // lstContactId and lstContact grow together: an id is added only along with its
                // Contact, so the Contains check skips contacts already resolved.
                List<string> lstContactId = new List<string>();
                List<Contact> lstContact = new List<Contact>();
                foreach (RFQ objRFQ in lstRFQ)
                {
                    foreach (RFQVendorMail objRFQVendorMail in objRFQ.lstRFQVendorMail)
                    {
                        // Lines with a TestMailId are not looked up here; the sending loop
                        // addresses them directly.
                        if (Validation.zIsNullOrEmpty(objRFQVendorMail.TestMailId))
                        {
                            if (!lstContactId.Contains(objRFQVendorMail.ZohoContactId))
                            {
                                // An empty ErrorMessage on the returned Contact marks it as
                                // usable.
                                Contact objContact = ZU.Get<Contact>(objRFQVendorMail.ZohoContactId, OrganizationId, false, "ZBRFQ", "");
                                if (Validation.zIsNullOrEmpty(objContact.ErrorMessage))
                                {
                                    lstContactId.Add(objRFQVendorMail.ZohoContactId);
                                    lstContact.Add(objContact);
                                }
                                else
                                {
                                    // Falls back to the first ZohoContact row with this id and
                                    // eStatus 1, reduced to id and email. When neither source
                                    // gives a contact, nothing is cached, the id is tried again on
                                    // its next line, and that contact receives no mail.
                                    List<ZohoContact> lstZohoContact = DX.SelectList<ZohoContact>(new ZohoContact() { ZohoContactId = objRFQVendorMail.ZohoContactId, eStatus = 1 });
                                    if (lstZohoContact.Count > 0)
                                    {
                                        lstContactId.Add(objRFQVendorMail.ZohoContactId);
                                        lstContact.Add(new Contact() { contact_id = lstZohoContact[0].ZohoContactId, email = lstZohoContact[0].Email });
                                    }
                                }
                            }
                        }
                    }
                }
                foreach (RFQ objRFQ in lstRFQ)
                {
                    // Indexing [0] holds because the first loop kept only RFQs whose template is
                    // in lstMailTemplate.
                    MailTemplate objMailTemplate = lstMailTemplate.Where(o => o.MailTemplateId == objRFQ.MailTemplateId).ToList()[0];
                    // Each RFQ starts from the unchanged shell; MailBody itself is never modified.
                    string MailContext = MailBody;
                    // The template body goes into the shell first, so placeholders written in the
                    // template are filled by the steps that follow.
                    MailContext = MailContext.Replace("##RFQMailDetail##", objMailTemplate.MailBody);
                    string Subject = objMailTemplate.MailSubject;
                    #region##Organization & Customer Replaceholder##
                    // Placeholders are filled before the item HTML is inserted, so tag-like text
                    // inside item values is not filled by this step.
                    RFQReplacePlaceholder(objRFQ, dtOrganization, lstClient, OrganizationId, ClientId, ref Subject, ref MailContext);
                    // The subject is final at this point; the body still needs its item,
                    // delivery-date and terms tags, so it goes through RemoveHasTag later, per
                    // recipient.
                    Subject = RemoveHasTag(Subject);
                    #endregion##Organization & Customer Replaceholder##
                    #region##Sending Mail to Each Vendor##
                    // Real contacts are deduplicated by ZohoContactId and included only when the
                    // contact cache resolved them. Every test line adds its own entry, so two test
                    // lines for one contact produce two mails.
                    List<string> lstRFQVendorEmailedContact = new List<string>();
                    List<Contact> lstRFQVendorEmailedContactDetail = new List<Contact>();
                    foreach (RFQVendorMail objRFQVendorMail in objRFQ.lstRFQVendorMail)
                    {
                        if (Validation.zIsNullOrEmpty(objRFQVendorMail.TestMailId))
                        {
                            if (!lstRFQVendorEmailedContact.Contains(objRFQVendorMail.ZohoContactId))
                            {
                                List<Contact> lstContactDetail = lstContact.Where(o => o.contact_id == objRFQVendorMail.ZohoContactId).ToList();
                                if (lstContactDetail.Count > 0)
                                {
                                    lstRFQVendorEmailedContactDetail.Add(lstContactDetail[0]);
                                    lstRFQVendorEmailedContact.Add(objRFQVendorMail.ZohoContactId);
                                }
                            }
                        }
                        else
                        {
                            // The test entry keeps the line's ZohoContactId so the line filter
                            // below still matches that contact's lines.
                            lstRFQVendorEmailedContactDetail.Add(new Contact() { contact_id = objRFQVendorMail.ZohoContactId, email = objRFQVendorMail.TestMailId });
                        }
                    }
                    // Example: contact C has line A and line B, and B has a TestMailId. This gives
                    // two recipients, C's own email and B's test address, and both mails list A
                    // and B because the filter is by contact id.
                    foreach (Contact objContact in lstRFQVendorEmailedContactDetail)
                    {
                        //OneLink
                        string RFQOneLink = "<table style='width: 100%; margin-top: 15px;border-collapse: collapse;'>";
                        // Holds this recipient's delivery dates for ##RFQItemDeliveryDate##: two
                        // dated lines give "d1, d2" in CS.ddMMyyyy format, and no dated line
                        // leaves it empty.
                        string DeliveryDate = "";
                        List<RFQVendorMail> lstRFQVendorMail = objRFQ.lstRFQVendorMail.Where(o => o.ZohoContactId == objContact.contact_id).ToList();
                        foreach (RFQVendorMail objRFQVendorMail in lstRFQVendorMail)
                        {
                            RFQOneLink += "<tr><td><div class='divProperty'>";
                            // Quantity and delivery date are shown only when they have a value;
                            // custom fields with an empty Value are left out.
                            if (objRFQVendorMail.Quantity.HasValue)
                                RFQOneLink += "<div class='divItemCFDetail'><strong>Qty:</strong>" + objRFQVendorMail.Quantity + "</div>";
                            if (objRFQVendorMail.DeliveryDate.HasValue)
                            {
                                RFQOneLink += "<div class='divItemCFDetail'><strong>Delivery Date:</strong>" + objRFQVendorMail.DeliveryDate.Value.ToString(CS.ddMMyyyy) + "</div>";
                                DeliveryDate += (Validation.zIsNullOrEmpty(DeliveryDate) ? "" : ", ") + objRFQVendorMail.DeliveryDate.Value.ToString(CS.ddMMyyyy);
                            }
                            foreach (RFQItemCF objRFQItemCF in objRFQVendorMail.lstRFQItemCF)
                            {
                                if (!Validation.zIsNullOrEmpty(objRFQItemCF.Value))
                                {
                                    RFQOneLink += "<div class='divItemCFDetail'><strong>" + objRFQItemCF.Name + ":</strong>" + objRFQItemCF.Value + "</div>";
                                }
                            }
                            RFQOneLink += "</div></td></tr>";
                        }
                        RFQOneLink += "</table>";
                        // The three links differ only in the eVendorResponse value, and each one
                        // carries this RFQ's id and the recipient's contact id.
                        string RFQAcceptUrl = GetRFQVendorResponseURL((int)objRFQ.RFQId, objContact.contact_id, eVendorResponse.Accepted);
                        string RFQAttemptLaterUrl = GetRFQVendorResponseURL((int)objRFQ.RFQId, objContact.contact_id, eVendorResponse.AttemptLater);
                        string RFQRefusedUrl = GetRFQVendorResponseURL((int)objRFQ.RFQId, objContact.contact_id, eVendorResponse.Refused);
                        RFQOneLink += "<table style='width: 100%; margin-top: 15px;border-collapse: collapse;'>";
                        RFQOneLink += "<tr><td style='padding-bottom: 10px;padding-top: 5px;text-align:center;'>";
                        RFQOneLink += "<a href='" + RFQAcceptUrl + "' target='_blank' class='btnURLStyle' style='background-color: #19994f; border-color: #19994f;'>Quote Now</a>";
                        RFQOneLink += "<a href='" + RFQAttemptLaterUrl + "' target='_blank' class='btnURLStyle' style='background-color: #1a84c4; border-color: #1a84c4;'>Attempt Later</a>";
                        RFQOneLink += "<a href='" + RFQRefusedUrl + "' target='_blank' class='btnURLStyle' style='background-color: #c82538; border-color: #c82538;'>Regret</a>";
                        RFQOneLink += "</td></tr>";
                        RFQOneLink += "</table>";
                        // The replacement goes into a new string, so MailContext keeps its
                        // ##RFQItem## tag for the next recipient.
                        string MailDetail = MailContext.Replace("##RFQItem##", RFQOneLink);
                        MailDetail = MailDetail.Replace("##RFQItemDeliveryDate##", DeliveryDate);
                        // Terms are selected only when the tag is present, once per recipient;
                        // with no ZohoRFQ row the tag stays in place until RemoveHasTag.
                        if (MailDetail.Contains("##RFQTermsAndCondition##"))
                        {
                            DataTable dtZohoRFQ = DX.Select(new ZohoRFQ() { RFQId = objRFQ.RFQId });
                            if (dtZohoRFQ.Rows.Count > 0)
                            {
                                MailDetail = MailDetail.Replace("##RFQTermsAndCondition##", dtZohoRFQ.Rows[0][CS.TermsAndCondition].ToString());
                            }
                        }
                        // Runs after every replacement, so it sees the final body.
                        MailDetail = RemoveHasTag(MailDetail);
                        #region##Checking Previous Mail Testing Or Print##
                        // A recipient without an email gets no mail and adds nothing to
                        // MailMessage.
                        if (!Validation.zIsNullOrEmpty(objContact.email))
                        {
                            string SendMessage = string.Empty;
                            string ImagePath = "";
                            // Attachments are the FileAttachment rows with ComponentId equal to
                            // this RFQId and eAttachmentType 1, selected again for each recipient.
                            FileAttachment objFileAttachmentSearch = new FileAttachment();
                            objFileAttachmentSearch.ComponentId = objRFQ.RFQId;
                            objFileAttachmentSearch.eAttachmentType = 1;
                            DataTable dtFileAttachment = DX.Select(objFileAttachmentSearch);
                            // Sorts by SerialNo. CopyToDataTable throws on an empty row set, so an
                            // empty result is replaced by an empty clone with the same columns.
                            dtFileAttachment = dtFileAttachment.Rows.Count > 0 ? dtFileAttachment.Select("", CS.SerialNo).CopyToDataTable() : dtFileAttachment.Clone();
                            foreach (DataRow dr in dtFileAttachment.Rows)
                            {
                                string imgPath = GetFilePath(false, ePhotoSize.Original, eFolder.ComponentAttachment, dr[CS.FileAttachmentId].ToString(), dr[CS.Extension].ToString());
                                // Paths containing "systemimages" in any letter case are skipped.
                                // The rest are mapped to physical paths, with ".." replaced by
                                // "~", and each is followed by "#"; two files give "p1#p2#".
                                if (!imgPath.ToLower().Contains("systemimages"))
                                {
                                    string physicalImagePath = HttpContext.Current.Server.MapPath(imgPath.Replace("..", "~"));
                                    ImagePath += physicalImagePath + "#";
                                }
                            }
                            // The subject is the same for every recipient of this RFQ, while the
                            // body and attachment list are built for this recipient.
                            SendMail(objContact.email, Subject, MailDetail, ImagePath, true, ref SendMessage, OrganizationId, eMailBoxFor.RFQ, "");
                            // Example: when MailMessage starts empty and the sends return m1 and
                            // then m2, it ends as "m1, m2".
                            if (!Validation.zIsNullOrEmpty(SendMessage))
                                MailMessage = (Validation.zIsNullOrEmpty(MailMessage) ? "" : MailMessage + ", ") + SendMessage;
                        }
                        #endregion##Checking Previous Mail Testing Or Print##
                    }
                    #endregion##Sending Mail to Each Vendor##
                }
            }
        }
        /// <summary>
        /// Compares the status in dtOldZohoRFQ row 0 with the status now returned by qry_RFQ, and
        /// acts only when it changed to Accepted or Rejected. It sends a summary notification to
        /// each client id in lstClient that has add/edit rights on BookRFQSales. It then mails
        /// vendors with eAccepted 1 using the approved template and vendors with eAccepted 2 using
        /// the rejection template, each only when the RFQ row holds a nonzero template id. Both
        /// mail blocks run for either new status. Both tables need at least one row.
        /// </summary>
        public static void SendRFQApprovedNotifyAndMail(DataTable dtOldZohoRFQ, int RFQId, List<RFQItem> lstRFQItem, Client objClient, List<int> lstClient)
        {
            // zToInt gives a nullable value here, and the cast to int needs it to have a value, so
            // both rows are expected to hold a status.
            int OldStatus = (int)Validation.zToInt(dtOldZohoRFQ.Rows[0][CS.RFQStatus]);
            DataTable dtRFQPropForChange = DX.Select(new Query() { RFQId = RFQId }, eSP.qry_RFQ);
            int RFQStatus = (int)Validation.zToInt(dtRFQPropForChange.Rows[0][CS.RFQStatus]);
            if (OldStatus != RFQStatus && (RFQStatus == (int)eRFQStatus.Accepted || RFQStatus == (int)eRFQStatus.Rejected))
            {
                // Collects one text summary of all items, used only in the notification message.
                string Vendor = string.Empty;
                foreach (RFQItem objRFQItem in lstRFQItem)
                {
                    #region RFQ Item Property
                    string strProperty = "";
                    foreach (RFQItemCF objRFQItemCF in objRFQItem.lstRFQItemCF)
                    {
                        if (!Validation.zIsNullOrEmpty(objRFQItemCF.Value))
                            strProperty += (Validation.zIsNullOrEmpty(strProperty) ? "" : " | ") + objRFQItemCF.Name + ": " + objRFQItemCF.Value;
                    }
                    #endregion RFQ Item Property
                    #region RFQ Item Vendor
                    // Example: an item with fields Color=Red and Size=L, Quantity 5 and one
                    // accepted vendor with DeliveryDay 3 adds "Color: Red | Size: L X 5 [3 Days]";
                    // the next item follows after ", ".
                    Vendor += (Validation.zIsNullOrEmpty(Vendor) ? "" : ", ") + strProperty;
                    if (objRFQItem.Quantity != null) Vendor += " X " + objRFQItem.Quantity.ToString();
                    foreach (RFQItemVendor objRFQItemVendor in objRFQItem.lstRFQItemVendor)
                    {
                        // Each accepted vendor whose DeliveryDay is a decimal adds its own
                        // bracket, so two such vendors give two brackets on the same item.
                        if (objRFQItemVendor.eAccepted == (int)AcceptedRejectedEnum.Accepted && Validation.zIsDecimal(objRFQItemVendor.DeliveryDay, false))
                            Vendor = Vendor + " [" + objRFQItemVendor.DeliveryDay.ToString() + " Days]";
                    }
                    #endregion RFQ Item Vendor
                }
                // Built once and shared by every notification below.
                string Message = "#" + dtRFQPropForChange.Rows[0][CS.FullRFQNumber].ToString() + ": RFQ Confirmrd by " + objClient.ClientName + ": " + Vendor;
                foreach (int item in lstClient)
                {
                    // Rights are checked separately for each client id; clients without add/edit
                    // rights get no notification.
                    if (GetAuthority(eAuthority.BookRFQSales, (int)item).IsAddEdit)
                    {
                        BU.CrateNotification((int)item, (int)RFQId, eComponantType.ZohoRFQ, eNotificationType.BookRFQSales, Message);
                    }
                }
                #region Accepted Mail Template
                // A missing template id becomes 0, which skips every accepted mail.
                int AcceptedMailTemplateId = (int)(Validation.zToInt(dtRFQPropForChange.Rows[0][CS.ApprovedMailTemplateId]) ?? 0);
                if (AcceptedMailTemplateId != 0)
                {
                    List<MailTemplate> lstMailTemplate = DX.SelectList<MailTemplate>(new MailTemplate() { MailTemplateId = AcceptedMailTemplateId });
                    if (lstMailTemplate.Count > 0)
                    {
                        // The shell and template are combined once; each send replaces ##RFQItem##
                        // in a new string, so MailBody keeps the tag for the next vendor.
                        string MailBody = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("/EmailTemplate/RFQMail.html"));
                        MailBody = MailBody.Replace("##RFQMailDetail##", lstMailTemplate[0].MailBody);
                        string Subject = lstMailTemplate[0].MailSubject;
                        string strMailTo = string.Empty;

                        // RFQReplacePlaceholder reads only the first client in a list, so
                        // objClient is wrapped in a one-item list.
                        List<Client> lstClientGet = new List<Client>();
                        lstClientGet.Add(objClient);
                        string OrganizationId = dtRFQPropForChange.Rows[0][CS.OrganizationId].ToString();
                        DataTable dtOrganization = DX.Select(new Query() { OrganizationId = OrganizationId }, eSP.qry_ZohoOrganization);
                        // A partial RFQ holding the fields RFQReplacePlaceholder reads: number,
                        // date, module and module id. ModuleId becomes "" when the column is
                        // empty, which skips the module placeholders.
                        RFQ UpdatedRFQ = new RFQ()
                        {
                            RFQId = RFQId,
                            FullRFQNumber = dtRFQPropForChange.Rows[0][CS.FullRFQNumber].ToString(),
                            RFQDate = Validation.zToDate(dtRFQPropForChange.Rows[0][CS.RFQDate]),
                            eModule = Validation.zToInt(dtRFQPropForChange.Rows[0][CS.eModule]),
                            ModuleId = Validation.zIsNullOrEmpty(dtRFQPropForChange.Rows[0][CS.ModuleId]) ? "" : dtRFQPropForChange.Rows[0][CS.ModuleId].ToString(),
                        };
                        #region##Organization & Replaceholder##
                        RFQReplacePlaceholder(UpdatedRFQ, dtOrganization, lstClientGet, OrganizationId, objClient.ClientId, ref Subject, ref MailBody);
                        Subject = RemoveHasTag(Subject);
                        #endregion##Organization & Replaceholder##
                        // Contact cache used only by this block; the rejection block builds its
                        // own and may look the same contacts up again.
                        List<Contact> lstContact = new List<Contact>();
                        foreach (RFQItem objRFQItem in lstRFQItem)
                        {
                            foreach (RFQItemVendor objRFQItemVendor in objRFQItem.lstRFQItemVendor)
                            {
                                // Sends go per item and per vendor, so a vendor accepted on two
                                // items receives two mails, each describing one item.
                                if (objRFQItemVendor.eAccepted == 1 && !Validation.zIsNullOrEmpty(objRFQItemVendor.ZohoContactId))
                                {
                                    string strMail = "";
                                    List<Contact> lstContactEmail = lstContact.Where(o => o.contact_id == objRFQItemVendor.ZohoContactId).ToList();
                                    if (lstContactEmail.Count > 0)
                                    {
                                        strMail = lstContactEmail[0].email;
                                    }
                                    else
                                    {
                                        // Same lookup as in SendRFQMailToVendor: ZU.Get first,
                                        // then the ZohoContact row with eStatus 1. Contacts that
                                        // fail both are not cached.
                                        Contact objContact = ZU.Get<Contact>(objRFQItemVendor.ZohoContactId, OrganizationId, false, "ZBRFQ", "");
                                        if (Validation.zIsNullOrEmpty(objContact.ErrorMessage))
                                        {
                                            strMail = objContact.email;
                                            lstContact.Add(objContact);
                                        }
                                        else
                                        {
                                            List<ZohoContact> lstZohoContact = DX.SelectList<ZohoContact>(new ZohoContact() { ZohoContactId = objRFQItemVendor.ZohoContactId, eStatus = 1 });
                                            if (lstZohoContact.Count > 0)
                                            {
                                                strMail = lstZohoContact[0].Email;
                                                lstContact.Add(new Contact() { contact_id = lstZohoContact[0].ZohoContactId, email = lstZohoContact[0].Email });
                                            }
                                        }
                                    }
                                    // A vendor with no resolved address is skipped, and nothing
                                    // reports it.
                                    if (!Validation.zIsNullOrEmpty(strMail))
                                    {
                                        string ItemToReplace = "<table style='width: 100%;border-collapse: collapse;'>";
                                        ItemToReplace += "<tr><td><div class='divProperty'>";
                                        // The item block shows quantity when set, custom fields
                                        // with values, and then the category parameters under a
                                        // divider.
                                        if (objRFQItem.Quantity != null) ItemToReplace += "<div class='divItemCFDetail'><strong>Qty:</strong><div>" + objRFQItem.Quantity.ToString() + "</div></div>";
                                        foreach (RFQItemCF objRFQItemCF in objRFQItem.lstRFQItemCF)
                                        {
                                            if (!Validation.zIsNullOrEmpty(objRFQItemCF.Value))
                                            {
                                                ItemToReplace += "<div class='divItemCFDetail'><strong>" + objRFQItemCF.Name + ":</strong><div>" + objRFQItemCF.Value + "</div></div>";
                                            }
                                        }
                                        if (objRFQItem.lstRFQItemCategoryPara.Count > 0)
                                        {
                                            ItemToReplace += "<div style='width:100%;float: left;'>";
                                            ItemToReplace += "<hr style='margin-top: 10px;margin-bottom: 10px; border-top: 1px solid #efbd1b;' />";
                                            foreach (RFQItemCategoryPara objRFQItemCategoryPara in objRFQItem.lstRFQItemCategoryPara)
                                            {
                                                string Value = objRFQItemCategoryPara.ParaValue;
                                                // An attachment parameter becomes a link built from
                                                // ItemParaValueId, with ParaValue as the caption and
                                                // its extension. Other parameters get UnitName
                                                // appended when both are non-empty, so 10 and mm
                                                // give "10 mm".
                                                if (objRFQItemCategoryPara.eFieldDataType == (int)eFieldDataType.attachment)
                                                {
                                                    Value = GetRFQVendorResponseAttachmentLink(objRFQItemCategoryPara.ItemParaValueId, objRFQItemCategoryPara.ParaValue, System.IO.Path.GetExtension(objRFQItemCategoryPara.ParaValue));
                                                }
                                                else if (!Validation.zIsNullOrEmpty(Value) && !Validation.zIsNullOrEmpty(objRFQItemCategoryPara.UnitName)) Value += " " + objRFQItemCategoryPara.UnitName;
                                                ItemToReplace += "<div class='divItemCFDetail'><strong>" + objRFQItemCategoryPara.ParaName + ":</strong><div>" + Value + "</div></div>";
                                            }
                                            ItemToReplace += "</div>";
                                        }
                                        ItemToReplace += "</div></td></tr>";
                                        ItemToReplace += "</table>";
                                        string MailContext = MailBody.Replace("##RFQItem##", ItemToReplace);
                                        MailContext = RemoveHasTag(MailContext);
                                        // strMailTo receives SendMail's message and is cleared
                                        // before each send; it is not passed back to the caller.
                                        strMailTo = string.Empty;
                                        SendMail(strMail, Subject, MailContext, string.Empty, true, ref strMailTo, OrganizationId, eMailBoxFor.RFQ, "");
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion Accepted Mail Template

                #region Rejected Mail Template
                // Mirrors the accepted block, using RejectionMailTemplateId and vendors with
                // eAccepted 2; a missing id becomes 0 and skips it.
                int RejectMailTemplateId = (int)(Validation.zToInt(dtRFQPropForChange.Rows[0][CS.RejectionMailTemplateId]) ?? 0);
                if (RejectMailTemplateId != 0)
                {
                    List<MailTemplate> lstMailTemplate = DX.SelectList<MailTemplate>(new MailTemplate() { MailTemplateId = RejectMailTemplateId });
                    if (lstMailTemplate.Count > 0)
                    {
                        string MailBody = System.IO.File.ReadAllText(HttpContext.Current.Server.MapPath("/EmailTemplate/RFQMail.html"));
                        MailBody = MailBody.Replace("##RFQMailDetail##", lstMailTemplate[0].MailBody);
                        string Subject = lstMailTemplate[0].MailSubject;
                        string strMailTo = string.Empty;

                        List<Client> lstClientGet = new List<Client>();
                        lstClientGet.Add(objClient);
                        string OrganizationId = dtRFQPropForChange.Rows[0][CS.OrganizationId].ToString();
                        DataTable dtOrganization = DX.Select(new Query() { OrganizationId = OrganizationId }, eSP.qry_ZohoOrganization);
                        RFQ UpdatedRFQ = new RFQ()
                        {
                            RFQId = RFQId,
                            FullRFQNumber = dtRFQPropForChange.Rows[0][CS.FullRFQNumber].ToString(),
                            RFQDate = Validation.zToDate(dtRFQPropForChange.Rows[0][CS.RFQDate]),
                            eModule = Validation.zToInt(dtRFQPropForChange.Rows[0][CS.eModule]),
                            ModuleId = Validation.zIsNullOrEmpty(dtRFQPropForChange.Rows[0][CS.ModuleId]) ? "" : dtRFQPropForChange.Rows[0][CS.ModuleId].ToString(),
                        };
                        #region##Organization & Replaceholder##
                        RFQReplacePlaceholder(UpdatedRFQ, dtOrganization, lstClientGet, OrganizationId, objClient.ClientId, ref Subject, ref MailBody);
                        Subject = RemoveHasTag(Subject);
                        #endregion##Organization & Replaceholder##
                        List<Contact> lstContact = new List<Contact>();
                        foreach (RFQItem objRFQItem in lstRFQItem)
                        {
                            foreach (RFQItemVendor objRFQItemVendor in objRFQItem.lstRFQItemVendor)
                            {
                                // Apart from this filter and the template, the lookup, item HTML
                                // and send steps are the same as in the accepted block.
                                if (objRFQItemVendor.eAccepted == 2 && !Validation.zIsNullOrEmpty(objRFQItemVendor.ZohoContactId))
                                {
                                    string strMail = "";
                                    List<Contact> lstContactEmail = lstContact.Where(o => o.contact_id == objRFQItemVendor.ZohoContactId).ToList();
                                    if (lstContactEmail.Count > 0)
                                    {
                                        strMail = lstContactEmail[0].email;
                                    }
                                    else
                                    {
                                        Contact objContact = ZU.Get<Contact>(objRFQItemVendor.ZohoContactId, OrganizationId, false, "ZBRFQ", "");
                                        if (Validation.zIsNullOrEmpty(objContact.ErrorMessage))
                                        {
                                            strMail = objContact.email;
                                            lstContact.Add(objContact);
                                        }
                                        else
                                        {
                                            List<ZohoContact> lstZohoContact = DX.SelectList<ZohoContact>(new ZohoContact() { ZohoContactId = objRFQItemVendor.ZohoContactId, eStatus = 1 });
                                            if (lstZohoContact.Count > 0)
                                            {
                                                strMail = lstZohoContact[0].Email;
                                                lstContact.Add(new Contact() { contact_id = lstZohoContact[0].ZohoContactId, email = lstZohoContact[0].Email });
                                            }
                                        }
                                    }
                                    if (!Validation.zIsNullOrEmpty(strMail))
                                    {
                                        string ItemToReplace = "<table style='width: 100%;border-collapse: collapse;'>";
                                        ItemToReplace += "<tr><td><div class='divProperty'>";
                                        if (objRFQItem.Quantity != null) ItemToReplace += "<div class='divItemCFDetail'><strong>Qty:</strong><div>" + objRFQItem.Quantity.ToString() + "</div></div>";
                                        foreach (RFQItemCF objRFQItemCF in objRFQItem.lstRFQItemCF)
                                        {
                                            if (!Validation.zIsNullOrEmpty(objRFQItemCF.Value))
                                            {
                                                ItemToReplace += "<div class='divItemCFDetail'><strong>" + objRFQItemCF.Name + ":</strong><div>" + objRFQItemCF.Value + "</div></div>";
                                            }
                                        }
                                        if (objRFQItem.lstRFQItemCategoryPara.Count > 0)
                                        {
                                            ItemToReplace += "<div style='width:100%;float: left;'>";
                                            ItemToReplace += "<hr style='margin-top: 10px;margin-bottom: 10px; border-top: 1px solid #efbd1b;' />";
                                            foreach (RFQItemCategoryPara objRFQItemCategoryPara in objRFQItem.lstRFQItemCategoryPara)
                                            {
                                                string Value = objRFQItemCategoryPara.ParaValue;
                                                if (objRFQItemCategoryPara.eFieldDataType == (int)eFieldDataType.attachment)
                                                {
                                                    Value = GetRFQVendorResponseAttachmentLink(objRFQItemCategoryPara.ItemParaValueId, objRFQItemCategoryPara.ParaValue, System.IO.Path.GetExtension(objRFQItemCategoryPara.ParaValue));
                                                }
                                                else if (!Validation.zIsNullOrEmpty(Value) && !Validation.zIsNullOrEmpty(objRFQItemCategoryPara.UnitName)) Value += " " + objRFQItemCategoryPara.UnitName;
                                                ItemToReplace += "<div class='divItemCFDetail'><strong>" + objRFQItemCategoryPara.ParaName + ":</strong><div>" + Value + "</div></div>";
                                            }
                                            ItemToReplace += "</div>";
                                        }
                                        ItemToReplace += "</div></td></tr>";
                                        ItemToReplace += "</table>";
                                        string MailContext = MailBody.Replace("##RFQItem##", ItemToReplace);
                                        MailContext = RemoveHasTag(MailContext);
                                        strMailTo = string.Empty;
                                        SendMail(strMail, Subject, MailContext, string.Empty, true, ref strMailTo, OrganizationId, eMailBoxFor.RFQ, "");
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion Rejected Mail Template
            }

        }
        /// <summary>
        /// Replaces placeholders in both MailSubject and MailBody, in this order: organization name
        /// and address from the first row of dtOrganization, client name and mobile from the first
        /// client, RFQ number and date, then module fields. Organization and client tags become
        /// empty strings when their source has no row, so they never survive this method. Module
        /// tags stay as they are when the module step is skipped or reports an error.
        /// </summary>
        public static void RFQReplacePlaceholder(RFQ objRFQ, DataTable dtOrganization, List<Client> lstClient, string OrganizationId, int? ClientId, ref string MailSubject, ref string MailBody)
        {
            if (dtOrganization.Rows.Count > 0)
            {
                #region##Organization##
                MailBody = MailBody.Replace("##OrgName##", dtOrganization.Rows[0][CS.OrganizationName].ToString());
                MailBody = MailBody.Replace("##OrgAddress##", dtOrganization.Rows[0][CS.FullAddress].ToString());

                MailSubject = MailSubject.Replace("##OrgName##", dtOrganization.Rows[0][CS.OrganizationName].ToString());
                MailSubject = MailSubject.Replace("##OrgAddress##", dtOrganization.Rows[0][CS.FullAddress].ToString());
                #endregion##Organization##
            }
            else
            {
                #region##Organization##
                MailBody = MailBody.Replace("##OrgName##", "");
                MailBody = MailBody.Replace("##OrgAddress##", "");
                MailSubject = MailSubject.Replace("##OrgName##", "");
                MailSubject = MailSubject.Replace("##OrgAddress##", "");
                #endregion##Organization##
            }
            if (lstClient.Count > 0)
            {
                #region##Customer##
                MailBody = MailBody.Replace("##ClientName##", lstClient[0].ClientName);
                MailBody = MailBody.Replace("##ClientMobileNo##", lstClient[0].MobileNo);
                MailSubject = MailSubject.Replace("##ClientName##", lstClient[0].ClientName);
                MailSubject = MailSubject.Replace("##ClientMobileNo##", lstClient[0].MobileNo);
                #endregion##Customer##
            }
            else
            {
                #region##Customer##
                MailBody = MailBody.Replace("##ClientName##", "");
                MailBody = MailBody.Replace("##ClientMobileNo##", "");
                MailSubject = MailSubject.Replace("##ClientName##", "");
                MailSubject = MailSubject.Replace("##ClientMobileNo##", "");
                #endregion##Customer##
            }

            #region##RFQ Replaceholder##
            MailBody = MailBody.Replace("##RFQNumber##", objRFQ.FullRFQNumber);
            // A null RFQDate gives an empty string, not a date.
            MailBody = MailBody.Replace("##RFQDate##", objRFQ.RFQDate.HasValue ? objRFQ.RFQDate.Value.ToString(CS.ddMMyyyy) : "");
            MailSubject = MailSubject.Replace("##RFQNumber##", objRFQ.FullRFQNumber);
            MailSubject = MailSubject.Replace("##RFQDate##", objRFQ.RFQDate.HasValue ? objRFQ.RFQDate.Value.ToString(CS.ddMMyyyy) : "");
            #endregion##RFQ Replaceholder##

            // Module fields are used only when both eModule and ModuleId are set.
            if (objRFQ.eModule.HasValue && !Validation.zIsNullOrEmpty(objRFQ.ModuleId))
            {
                // The returned token is checked for an ErrorMessage entry before it is used.
                var jToken = ZU.GetZBModuleDetail(objRFQ.ModuleId, (eModule)objRFQ.eModule, OrganizationId, "", "", ClientId, eZohoApp.ZohoBooks);
                object ErrorMessage = "";
                // If reading ErrorMessage throws, the exception is swallowed and ErrorMessage
                // stays empty, so the token is then treated as usable.
                try
                {
                    ErrorMessage = ZU.Getobject(jToken, "ErrorMessage");
                }
                catch { }
                if (Validation.zIsNullOrEmpty(ErrorMessage))
                {
                    string strReplaceException = "";
                    DataTable dtInvoice = new DataTable();
                    // One empty row is added first so that Rows[0] exists for the ReplaceHashTag
                    // calls below.
                    dtInvoice.Rows.Add();
                    // The column prefix is the TableName description attribute of the eModule
                    // value plus an underscore, passed to ZU.ObjToDatatable.
                    string TableName = GetEnumDescriptionValue((eModule)objRFQ.eModule, (int)eAttributeType.TableName);
                    ZU.ObjToDatatable(jToken, TableName + "_", ref dtInvoice, ref strReplaceException);

                    #region Replace Email Content
                    // The same single row is applied to the body and then to the subject, with
                    // "##" as the delimiter.
                    ReplaceHashTag(dtInvoice.Rows[0], ref MailBody, "##");
                    ReplaceHashTag(dtInvoice.Rows[0], ref MailSubject, "##");
                    #endregion Replace Email Content
                }
            }
        }

        /// <summary>
        /// Builds a link on BU.AddOnURL to ZBRFQVendorResponse.aspx. The parameter names CS.RFQId,
        /// CS.ZohoContactId and CS.Status, and their values, each pass through CC.Encrypt, and the
        /// status value is the numeric eVendorResponse.
        /// </summary>
        public static string GetRFQVendorResponseURL(int RFQId, string ZohoContactId, eVendorResponse VendorResponse)
        {
            return BU.AddOnURL + "ZBRFQVendorResponse.aspx?" + CC.Encrypt(CS.RFQId) + "=" + CC.Encrypt(RFQId) + "&" + CC.Encrypt(CS.ZohoContactId) + "=" + CC.Encrypt(ZohoContactId) + "&" + CC.Encrypt(CS.Status) + "=" + CC.Encrypt((int)VendorResponse);
        }
        /// <summary>
        /// Returns "" for a null or zero ItemParaValueId, so no link is shown. Otherwise it returns
        /// an anchor that opens in a new window, with the caption "Attachment" when Caption is
        /// empty and the extension ".jpg" when Extention is empty.
        /// </summary>
        public static string GetRFQVendorResponseAttachmentLink(int? ItemParaValueId, string Caption, string Extention)
        {
            if (ItemParaValueId == null || ItemParaValueId == 0) return "";
            Caption = Validation.zIsNullOrEmpty(Caption) ? "Attachment" : Caption;
            var URI = GetFileURI(false, ePhotoSize.Original, eFolder.RFQVendorResponse, ItemParaValueId.ToString(), Validation.zIsNullOrEmpty(Extention) ? ".jpg" : Extention);
            return "<a href='" + URI + "' target='_blank'>" + Caption + "</a>";
        }
        #endregion
    }
}
