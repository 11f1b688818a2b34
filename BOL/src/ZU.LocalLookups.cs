/*
 * Resolves Zoho item, contact and chart-of-account ids from local tables first and the Zoho API
 * second, writing API results back so later lookups stay local. It also keeps per-organisation
 * settings in BookNameValue, supplies default WhatsApp notification texts with their matching
 * placeholder lists, counts sent WhatsApp messages, and checks a client's WhatsApp permission. It
 * keeps one marker file per client with pending WhatsApp messages. Database access goes through DX
 * and API calls go through GetList, and the chart-of-accounts cache is an in-memory list swapped
 * whole under a lock.
 */
using Newtonsoft.Json;
using NReco.PdfGenerator;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Utility;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// Tries up to two local queries, then the API. Returns an empty string when name and SKU
        /// are both missing or nothing matches. Among several local matches the last row wins. From
        /// the API, the first item left after filtering wins and is cached through UpsertItem.
        /// </summary>
        public static string GetItemIdFromName(string ItemName, string SKU, string OrgId, string AuthToken, eZohoApp ZohoApp = eZohoApp.ZohoBooks, int? ClientId = null)
        {
            // With neither a name nor a SKU there is nothing to search on, so no query runs.
            if (Validation.zIsNullOrEmpty(ItemName) && Validation.zIsNullOrEmpty(SKU)) return "";
            string ZohoItemId = "";
            // Only active rows (eStatus 1) of this organisation are considered. Name and SKU join
            // the filter only when given, so with both supplied the first query must match both.
            ZohoItem objZohoItem = new ZohoItem() { OrganizationId = OrgId, eStatus = 1 };
            if (!Validation.zIsNullOrEmpty(ItemName)) { objZohoItem.ItemName = ItemName; }
            if (!Validation.zIsNullOrEmpty(SKU)) { objZohoItem.SKU = SKU; }
            List<ZohoItem> lstZohoItem = DX.SelectList<ZohoItem>(objZohoItem);

            // When the combined name-and-SKU query finds nothing, the SKU alone is retried, which
            // finds an item whose stored name differs.
            if (lstZohoItem.Count == 0 && !Validation.zIsNullOrEmpty(SKU))
            {
                lstZohoItem = DX.SelectList<ZohoItem>(new ZohoItem() { SKU = SKU, OrganizationId = OrgId, eStatus = 1 });
            }
            if (lstZohoItem.Count == 0 && !Validation.zIsNullOrEmpty(ItemName) && Validation.zIsNullOrEmpty(SKU))
            {
                lstZohoItem = DX.SelectList<ZohoItem>(new ZohoItem() { ItemName = ItemName, OrganizationId = OrgId, eStatus = 1 });
            }
            if (lstZohoItem.Count == 0)
            {
                BOL.ZOHO.ZPara objPara = new BOL.ZOHO.ZPara();
                if (!Validation.zIsNullOrEmpty(ItemName)) { objPara.name_contains = ItemName; }
                if (!Validation.zIsNullOrEmpty(SKU)) { objPara.sku = SKU; }
                // Name and SKU are sent as API filters, asking for page 1 and up to 5000 items.
                // name_contains is a loose match, so the results are narrowed below.
                List<BOL.ZOHO.LineItem> lstLineItem = GetList<BOL.ZOHO.ItemList>(objPara, OrgId, false, "GetItemIdFromName", AuthToken, 1, 5000, ZohoApp, true, ClientId).items;
                if (!Validation.zIsNullOrEmpty(ItemName))
                {
                    // The API name must equal ItemName ignoring case.
                    lstLineItem = lstLineItem.Where(o => o.name.ToLower() == ItemName.ToLower()).ToList();
                }
                if (!Validation.zIsNullOrEmpty(SKU))
                {
                    // The SKU filter only narrows. If no item has that SKU, the name matches are
                    // kept, so an item with the right name but another SKU can still be returned.
                    var _temp = lstLineItem.Where(o => o.sku.ToLower() == SKU.ToLower()).ToList();
                    if (_temp.Count > 0) lstLineItem = _temp;
                }
                if (lstLineItem.Count > 0)
                {
                    ZohoItemId = lstLineItem[0].item_id;
                    // Caching the chosen item lets the next lookup by the same name or SKU be
                    // answered from the local table.
                    UpsertItem(lstLineItem[0]);
                }
            }
            else if (lstZohoItem.Count > 0) ZohoItemId = lstZohoItem[lstZohoItem.Count - 1].ZohoItemId;
            return ZohoItemId;
        }
        /// <summary>
        /// Both overloads map an API object to a ZohoItem. An empty OrgId means the object's own
        /// OrganizationId is used.
        /// </summary>
        public static void UpsertItem(BOL.ZOHO.CompositeItem objCompositeItem, string OrgId = "")
        {
            UpsertItem(new ZohoItem() { ItemName = objCompositeItem.name, SKU = objCompositeItem.sku, OrganizationId = Validation.zIsNullOrEmpty(OrgId) ? objCompositeItem.OrganizationId : OrgId, ZohoItemId = objCompositeItem.composite_item_id, eStatus = 1 });
        }
        public static void UpsertItem(BOL.ZOHO.LineItem objLineItem, string OrgId = "")
        {
            UpsertItem(new ZohoItem() { ItemName = objLineItem.name, SKU = objLineItem.sku, OrganizationId = Validation.zIsNullOrEmpty(OrgId) ? objLineItem.OrganizationId : OrgId, ZohoItemId = objLineItem.item_id, eStatus = 1 });
        }
        /// <summary>
        /// Matches on ZohoItemId alone. An existing row's ItemId is copied in so that row is
        /// updated rather than a second one inserted. The write goes through the DX async methods.
        /// </summary>
        public static void UpsertItem(ZohoItem objZohoItem)
        {
            List<ZohoItem> lstZohoItem = DX.SelectList<ZohoItem>(new ZohoItem() { ZohoItemId = objZohoItem.ZohoItemId });
            if (lstZohoItem.Count > 0)
            {
                objZohoItem.ItemId = lstZohoItem[0].ItemId;
                DX.UpdateAsync(objZohoItem);
            }
            else DX.InsertAsync(objZohoItem);
        }
        /// <summary>
        /// Returns the stored Zoho id when a local row has this name in the organisation. Otherwise
        /// it searches the API, caches every contact returned, and picks the id whose contact or
        /// company name equals ContactName ignoring case. When several match, the last in API order
        /// wins. When none match, an empty string is returned, though the contacts are still
        /// cached.
        /// </summary>
        public static string GetContactIdFromName(string ContactName, string OrgId, string AuthToken, eZohoApp ZohoApp = eZohoApp.ZohoBooks)
        {
            string ZohoContactId = "";
            List<ZohoContact> lstZohoContact = DX.SelectList<ZohoContact>(new ZohoContact { ContactName = ContactName, OrganizationId = OrgId });
            if (lstZohoContact.Count == 0)
            {
                // The API search uses ContactName as free text, page 1, up to 5000 contacts.
                List<BOL.ZOHO.Contact> lstContact = GetList<BOL.ZOHO.ContactList>(new BOL.ZOHO.ZPara() { search_text = ContactName }, OrgId, false, "GetContactIdFromName", AuthToken, 1, 5000, ZohoApp, true).contacts;
                if (lstContact.Count > 0)
                {
                    foreach (BOL.ZOHO.Contact objContact in lstContact)
                    {
                        // A contact without a contact name is stored under its company name, so
                        // the local name lookup can still find it.
                        ZohoContact obj = new ZohoContact() { OrganizationId = objContact.OrganizationId, ContactName = Validation.zIsNullOrEmpty(objContact.contact_name) ? objContact.company_name : objContact.contact_name, ZohoContactId = objContact.contact_id, eStatus = 1 };
                        // Existing rows are matched on Zoho contact id and organisation, and the
                        // local ContactId is reused so the row is updated instead of duplicated.
                        lstZohoContact = DX.SelectList<ZohoContact>(new ZohoContact() { ZohoContactId = objContact.contact_id, OrganizationId = objContact.OrganizationId });
                        if (lstZohoContact.Count > 0) { obj.ContactId = lstZohoContact[0].ContactId; DX.UpdateAsync(obj); }
                        else { DX.Insert(obj); }
                        if (string.Equals(objContact.contact_name, ContactName, StringComparison.OrdinalIgnoreCase) || string.Equals(objContact.company_name, ContactName, StringComparison.OrdinalIgnoreCase)) ZohoContactId = objContact.contact_id;
                    }
                }
            }
            else ZohoContactId = lstZohoContact[0].ZohoContactId;
            return ZohoContactId;
        }
        /// <summary>
        /// Reads the setting value for the name, value id, organisation and client. The second
        /// object names the BookValue column to return. When nothing is stored, a default is
        /// computed and, if non-empty, saved, so a later call finds it in the table.
        /// </summary>
        public static string GetBookNameValue(eBookNameValue BookNameId, string BookValueId, string OrgId, int? ClientId)
        {
            System.Data.DataTable dt = DX.Select(new BookNameValue { BookNameId = (int)BookNameId, BookValueId = BookValueId, OrgId = OrgId, ClientId = ClientId }, new BookNameValue { BookValue = string.Empty });
            if (dt.Rows.Count > 0) return dt.Rows[0][CS.BookValue].ToString();
            else
            {
                string BookName = GetDefaultBookNameValue(BookNameId, OrgId);
                if (!Validation.zIsNullOrEmpty(BookName)) SetBookNameValue(BookNameId, "", BookName, OrgId, ClientId);
                return BookName;
            }
        }
        /// <summary>
        /// Upserts the setting keyed on BookNameId, BookValueId, OrgId and ClientId, reading
        /// BookNameValueId to update an existing row. Returns false if any step throws.
        /// </summary>
        public static bool SetBookNameValue(eBookNameValue BookNameId, string BookValueId, string BookValue, string OrgId, int? ClientId)
        {
            try
            {
                System.Data.DataTable dt = DX.Select(new BookNameValue { BookNameId = (int)BookNameId, BookValueId = BookValueId, OrgId = OrgId, ClientId = ClientId }, new BookNameValue { BookNameValueId = 0 });
                BookNameValue obj = new BookNameValue { BookNameId = (int)BookNameId, BookValueId = BookValueId, OrgId = OrgId, BookValue = BookValue, ClientId = ClientId };
                if (dt.Rows.Count > 0) { obj.BookNameValueId = Validation.zToInt(dt.Rows[0][CS.BookNameValueId]); DX.Update(obj); }
                else { DX.Insert(obj); }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Only ItemAccountId has a default: the id of the first account named exactly "Cost of
        /// Goods Sold" in the organisation's chart of accounts. Any other setting, a failed API
        /// call or a missing account gives an empty string.
        /// </summary>
        public static string GetDefaultBookNameValue(eBookNameValue NameValue, string OrgId)
        {
            string result = string.Empty;
            switch (NameValue)
            {
                case eBookNameValue.ItemAccountId:
                    try
                    {
                        // The chart is fetched with an empty auth token and no client id.
                        List<BOL.ZOHO.ChartOfAccount> lstZohoResponse = GetList<BOL.ZOHO.ChartOfAccountList>(new BOL.ZOHO.ZPara(), OrgId, false, "", string.Empty, 1, 5000, eZohoApp.ZohoBooks, true).chartofaccounts;
                        List<BOL.ZOHO.ChartOfAccount> lstCOGS = lstZohoResponse.Where(O => O.account_name == "Cost of Goods Sold").ToList();
                        // Indexing throws when no such account exists, and the catch turns that
                        // into the empty result.
                        result = lstCOGS[0].account_id;
                    }
                    catch { }
                    break;
            }
            return result;
        }
        /// <summary>
        /// An active stored text for the organisation, module and notification id wins. Otherwise
        /// the built-in default for the module is returned.
        /// </summary>
        public static ZohoNotificationText GetNotificationText(string OrgId, eModule Module, int? ZohoNotificationId)
        {
            List<ZohoNotificationText> lstZohoNotificationText = DX.SelectList<ZohoNotificationText>(new ZohoNotificationText { ZohoNotificationId = ZohoNotificationId, OrganizationId = OrgId, eModule = (int)Module, eStatus = 1 });
            if (lstZohoNotificationText.Count > 0) return lstZohoNotificationText[0];
            return ZU.GetDefaultNotificationText(Module);
        }
        /// <summary>
        /// Default texts put ##&lt;prefix&gt;_&lt;field&gt;## placeholders inside *...* markers.
        /// eWhatsAppSendTo is 1 for customer-side modules and 2 for vendor-side ones. A module not
        /// listed returns an object with no text and no recipient kind set.
        /// </summary>
        public static ZohoNotificationText GetDefaultNotificationText(eModule Module)
        {
            ZohoNotificationText obj = new ZohoNotificationText();
            switch (Module)
            {
                case eModule.customer:
                    obj.NotificationText = "Welcome Aboard Dear *##CU_contact_name##*,\nThank you for becoming our valuable customer.\nWe appreciate you for choosing us as your business partner!";
                    obj.eWhatsAppSendTo = 1;
                    break;
                case eModule.invoices:
                    obj.NotificationText = "Dear *##Inv_customer_name##*,\nThank you for the Business,\nYour invoice *##Inv_invoice_number##* is created for the amount of INR *##Inv_total##* on *##Inv_date##*.\nClick on the link below to view, print or download the invoice.\nFor the good business we request you to pay the due on time.\n\n##Inv_Link##";
                    obj.eWhatsAppSendTo = 1;
                    break;
                case eModule.quotes:
                    obj.NotificationText = "Dear *##Est_customer_name##*,\nFind the requested Estimate of Number *##Est_estimate_number##* shared in the link below.\nNote that the price mentioned in the estimate is valid till *##Est_expiry_date##*\nTo receive the goods/service on time make sure to accept the Quote and share us the SO with reference to estimate.\n\n##Est_Link##";
                    obj.eWhatsAppSendTo = 1;
                    break;
                case eModule.salesorders:
                    obj.NotificationText = "Dear *##SO_customer_name##*\nThank you for the order.\nPlease take the note of Sales Order *##SO_salesorder_number##* raised against the PO.\nWe request to pay the amount as mentioned in the Salesorder.\nWe will raise the invoice once the order is fulfilled and Payments have been clear from your end.\nIt was great doing business with you.";
                    obj.eWhatsAppSendTo = 1;
                    break;
                case eModule.paymentsreceived:
                    obj.NotificationText = "You Just Made Our Day.\nDear *##Rec_customer_name##*,\nTotal Amount of *##Rec_currency_symbol####Rec_amount##* Is Received For Invoice *##Rec_InvoiceNo##*.\nThank You For Your Payment.";
                    obj.eWhatsAppSendTo = 1;
                    break;
                case eModule.creditnotes:
                    obj.NotificationText = "Dear *##CN_customer_name##*\nCredit has been issued with the amount of *##CN_total##* against the Invoice Number *##CN_invoice_number##*\nPlease make a note of the Credit No *##CN_creditnote_number##* for the reference.\n\nThank You.\nLooking Forward to do Business With You in the Future.";
                    obj.eWhatsAppSendTo = 1;
                    break;
                case eModule.vendors:
                    obj.NotificationText = "Welcome Aboard Dear *##VE_contact_name##*,\nThank you for becoming our valuable vendor.\nWe would like to be your business partner!";
                    obj.eWhatsAppSendTo = 2;
                    break;
                case eModule.purchaseorders:
                    obj.NotificationText = "Dear *##PO_vendor_name##*\nPlease take the note of Purchase Order *##PO_purchaseorder_number##* raised.\nWe request to fulfill the order as soon as possible.\nIt was great doing business with you.";
                    obj.eWhatsAppSendTo = 2;
                    break;
                case eModule.paymentsmade:
                    obj.NotificationText = "Dear *##Pay_vendor_name##*,\nWe have made payment of *##Pay_currency_symbol####Pay_amount##*.\nPlease confirm the same from your end.\nIt was nice doing business with you.";
                    obj.eWhatsAppSendTo = 2;
                    break;
                case eModule.bills:
                    obj.NotificationText = "Dear *##Bill_vendor_name##*\nWe have received Bill *##Bill_bill_number##* with the amount *##Bill_total##*.\nIt was great doing business with you.";
                    obj.eWhatsAppSendTo = 2;
                    break;
                case eModule.vendorcredits:
                    obj.NotificationText = "Dear *##VC_vendor_name##*\nVendor Credit *##VC_vendor_credit_number##* is received with the amount of *##VC_total##* against the Bill Number *##VC_bill_number##*.\n\nThank You.\nLooking Forward to do Business With You in the Future.";
                    obj.eWhatsAppSendTo = 2;
                    break;
                case eModule.deliverychallans:
                    obj.NotificationText = "Dear *##DC_customer_name##*,\nYour Delivery Challans *##DC_deliverychallan_number##* is created on *##DC_date##*.";
                    obj.eWhatsAppSendTo = 1;
                    break;
            }
            return obj;
        }
        /// <summary>
        /// Lists the placeholders a user may put in a template for the module, each with a display
        /// name. Document modules build the prefix from the module's ShortName enum description as
        /// "##" + short name + "_". Customer, vendor and both payment modules use fixed prefixes
        /// instead. Modules not listed give an empty list.
        /// </summary>
        public static List<NameValue> GetWhatsAppPlaceHolder(eModule Module)
        {
            List<NameValue> lstPlaceHolder = new List<NameValue>();
            string preFix = "##" + BU.GetEnumDescriptionValue(Module, (int)eEnumType.ShortName) + "_";
            switch (Module)
            {
                case eModule.customer:
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = "##CU_contact_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "GST No", Value = "##CU_gst_no##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Receivable Amount", Value = "##CU_outstanding_receivable_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Final Receivable Amount", Value = "##CU_final_receivable_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Id", Value = "##CU_contact_id##" });
                    break;
                case eModule.vendors:
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Name", Value = "##VE_contact_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "GST No", Value = "##VE_gst_no##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payable Amount", Value = "##VE_outstanding_payable_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Id", Value = "##VE_contact_id##" });
                    break;
                case eModule.invoices:
                    lstPlaceHolder.Add(new NameValue { Name = "Invoice No", Value = preFix + "invoice_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Invoice Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Invoice due_date", Value = preFix + "due_date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = preFix + "customer_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Discount Amount", Value = preFix + "discount_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Link", Value = preFix + "Link##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Invoice Id", Value = preFix + "invoice_id##" });
                    // Invoices also offer the customer's receivable amount, which keeps the fixed
                    // customer prefix rather than preFix.
                    lstPlaceHolder.Add(new NameValue { Name = "Receivable Amount", Value = "##CU_outstanding_receivable_amount##" });
                    break;
                case eModule.quotes:
                    lstPlaceHolder.Add(new NameValue { Name = "Estimate No", Value = preFix + "estimate_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Estimate Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Expiry Date", Value = preFix + "expiry_date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = preFix + "customer_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Discount Amount", Value = preFix + "discount_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Link", Value = preFix + "Link##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Estimate Id", Value = preFix + "estimate_id##" });
                    break;
                case eModule.salesorders:
                    lstPlaceHolder.Add(new NameValue { Name = "Salesorder No", Value = preFix + "salesorder_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Salesorder Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = preFix + "customer_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Discount Amount", Value = preFix + "discount_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Salesorder Id", Value = preFix + "salesorder_id##" });
                    break;
                case eModule.paymentsreceived:
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = "##Rec_customer_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Number", Value = "##Rec_payment_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Date", Value = "##Rec_date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Reference Number", Value = "##Rec_reference_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Currency Symbol", Value = "##Rec_currency_symbol##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount", Value = "##Rec_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Mode", Value = "##Rec_payment_mode##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Invoice Number", Value = "##Rec_InvoiceNo##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Description", Value = "##Rec_description##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Id", Value = "##Rec_payment_id##" });
                    break;
                case eModule.creditnotes:
                    lstPlaceHolder.Add(new NameValue { Name = "CreditNote No", Value = preFix + "creditnote_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "CreditNote Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = preFix + "customer_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Discount Amount", Value = preFix + "discount_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Creditnote Id", Value = preFix + "creditnote_id##" });
                    break;
                case eModule.purchaseorders:
                    lstPlaceHolder.Add(new NameValue { Name = "Purchaseorder No", Value = preFix + "purchaseorder_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Purchaseorder Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Name", Value = preFix + "vendor_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Discount Amount", Value = preFix + "discount_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Terms", Value = preFix + "payment_terms_label##" });
                    // Purchase orders show delivery_customer_name under the display name Customer
                    // Name.
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = preFix + "delivery_customer_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Purchaseorder Id", Value = preFix + "purchaseorder_id##" });
                    break;
                case eModule.paymentsmade:
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Name", Value = "##Pay_vendor_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount", Value = "##Pay_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Number", Value = "##Pay_payment_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Currency Symbol", Value = "##Pay_currency_symbol##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Reference Number", Value = "##Pay_reference_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Mode", Value = "##Pay_payment_mode##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Bill Number", Value = "##Pay_BillNo##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Id", Value = "##Pay_payment_id##" });
                    break;
                case eModule.bills:
                    lstPlaceHolder.Add(new NameValue { Name = "Bill No", Value = preFix + "bill_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Bill Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Name", Value = preFix + "vendor_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Discount Amount", Value = preFix + "discount_amount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Payment Terms", Value = preFix + "payment_terms_label##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Bill Id", Value = preFix + "bill_id##" });
                    break;
                case eModule.vendorcredits:
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Credit Number", Value = preFix + "vendor_credit_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Credit Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Order Number", Value = preFix + "reference_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Name", Value = preFix + "vendor_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Bill No", Value = preFix + "bill_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Vendor Credit Id", Value = preFix + "vendor_credit_id##" });
                    break;
                case eModule.deliverychallans:
                    lstPlaceHolder.Add(new NameValue { Name = "Delivery Challans Number", Value = preFix + "deliverychallan_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Delivery Challans Date", Value = preFix + "date##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Reference Number", Value = preFix + "reference_number##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Customer Name", Value = preFix + "customer_name##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Invoice Number", Value = preFix + "InvoiceNo##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Currency Symbol", Value = preFix + "currency_symbol##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Sub Total", Value = preFix + "sub_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Total Amount", Value = preFix + "total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Tax Amount", Value = preFix + "tax_total##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Discount Amount", Value = preFix + "discount##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Amount In Words", Value = preFix + "AmountInWord##" });
                    lstPlaceHolder.Add(new NameValue { Name = "Delivery Challan Id", Value = preFix + "deliverychallan_id##" });
                    break;
            }
            return lstPlaceHolder;
        }
        /// <summary>
        /// The count runs on a new thread so the caller does not wait for the database round trip.
        /// </summary>
        public static void IncreaseWhatsAppSentCount(string OrgId, eModule Module)
        {
            new System.Threading.Thread(() => IncreaseWhatsAppSentCountThread(OrgId, Module)).Start();
        }
        /// <summary>
        /// Serialises the read-then-write of SentCount within this process. Without it, two sends
        /// for the same module could read the same count and one increment would be lost.
        /// </summary>
        private static readonly object objWhatsAppSentCountLock = new object();
        /// <summary>
        /// Raises the count of the first row for the organisation and module by one. Rows are
        /// matched regardless of status or notification id. With no row, one is created with a
        /// count of 1. An empty OrgId is ignored.
        /// </summary>
        public static void IncreaseWhatsAppSentCountThread(string OrgId, eModule Module)
        {
            if (Validation.zIsNullOrEmpty(OrgId)) return;
            lock (objWhatsAppSentCountLock)
            {
            ZohoNotificationText objN = new ZohoNotificationText { OrganizationId = OrgId, eModule = (int)Module };
            List<ZohoNotificationText> lstN = DX.SelectList<ZohoNotificationText>(objN);
            if (lstN.Count == 0)
            {
                // The new row gets the module's default text and recipient kind, so it is a usable
                // notification row and not only a counter.
                ZohoNotificationText objDefault = GetDefaultNotificationText(Module);
                objN.NotificationText = objDefault.NotificationText; objN.eWhatsAppSendTo = objDefault.eWhatsAppSendTo;
                objN.SentCount = 1;
                DX.Insert(objN);
            }
            else
            {
                // Updating through the found id keeps one row per organisation and module instead
                // of adding another.
                objN.ZohoNotificationId = lstN[0].ZohoNotificationId;
                objN.SentCount = lstN[0].SentCount + 1;
                DX.Update(objN);
            }
            }
        }
        /// <summary>
        /// Returns true only for an existing client with eStatus 1 whose EnableAccess authority
        /// rows grant BooksWhatsApp. Otherwise ErrorMsg gets the reason: eStatus 3 is reported as a
        /// missing client, and any other status but 1 as a disabled account.
        /// </summary>
        public static bool IsAllowedWAAuthority(int ClientId, ref string ErrorMsg)
        {
            List<Client> lstClient = DX.SelectList<Client>(new Client { ClientId = ClientId });
            if (lstClient.Count == 0 || lstClient[0].eStatus == 3)
            {
                ErrorMsg = "Provided Client does not Exits.";
                return false;
            }
            else if (lstClient[0].eStatus != 1)
            {
                ErrorMsg = "Oops, Your Account Disabled. Please Contact Service Provider.";
                return false;
            }
            // Selects the eAuthority and ExpiryDate columns of the client's viewable EnableAccess
            // rows. With no rows, the generic no-permission message is kept.
            System.Data.DataTable dtClientAuthority = DX.Select(new ClientAuthority() { ClientId = ClientId, eAuthority = (int)eAuthority.EnableAccess, IsAllowView = true }, new ClientAuthority { eAuthority = 0, ExpiryDate = DateTime.Now });
            // BU.IsAllowedAuthority checks the authority rows against this login model built from
            // the client row.
            var logModel = new ClientLogin { ClientId = lstClient[0].ClientId.Value, ClientName = lstClient[0].ClientName, DesignationId = lstClient[0].DesignationId.Value, eDisplayReport = lstClient[0].eDisplayReport, LastDisplayReport = lstClient[0].LastDisplayReport };
            bool allowed = false;
            string message = "You have no Permission for this Software.";
            if (dtClientAuthority.Rows.Count > 0)
            {
                bool WhatsApp = false;
                WhatsApp = BU.IsAllowedAuthority(dtClientAuthority, eAuthority.BooksWhatsApp, logModel, true);
                if (!WhatsApp) message = "You are not Authorized to access this feature";
                allowed = WhatsApp;
            }
            if (!allowed) { ErrorMsg = message; return false; }
            return true;
        }
        /// <summary>
        /// Keeps one &lt;ClientId&gt;.txt marker for each client that
        /// qry_Pending_WhatsAppMsg_Client reports as having pending messages. A newly pending
        /// client gets a file holding the current time in CS.ddMMyyyyHHmmss format. An existing
        /// file is left alone, so it keeps the time the client was first seen pending. Files of
        /// clients no longer pending are deleted.
        /// </summary>
        public static void CheckPendingWA()
        {
            // The folder sits under the web application's root and is created on first use.
            string ort = Path.Combine(System.Web.HttpRuntime.AppDomainAppPath, "Upload/" + eFolder.WhatsAppMsgFile + "/PendingWAClientId/");
            if (!Directory.Exists(ort)) Directory.CreateDirectory(ort);
            List<string> lstFile = Directory.GetFiles(ort, "*.txt", SearchOption.TopDirectoryOnly).ToList();
            System.Data.DataTable dtPendingClient = DX.Select(new Query(), eSP.qry_Pending_WhatsAppMsg_Client);
            for (int i = 0; i < dtPendingClient.Rows.Count; i++)
            {
                // Rows with an empty ClientId are skipped.
                if (!Validation.zIsNullOrEmpty(dtPendingClient.Rows[i][CS.ClientId]))
                {
                    string FileName = dtPendingClient.Rows[i][CS.ClientId].ToString() + ".txt";
                    // GetFiles returns paths that start with ort, which ends in "/", so a match on
                    // "/" + FileName finds the marker. Each matched file is taken out of lstFile,
                    // so only stale markers reach the delete loop.
                    var StartedAt = lstFile.Where(o => o.EndsWith("/" + FileName)).ToList();
                    if (StartedAt.Count == 0) File.WriteAllText(ort + FileName, DateTime.Now.ToString(CS.ddMMyyyyHHmmss));
                    else lstFile.Remove(StartedAt[0]);
                }
            }
            // Whatever remains in lstFile belongs to a client missing from the pending list.
            foreach (string item in lstFile)
            {
                FileInfo objFile = new FileInfo(item);
                if (File.Exists(ort + objFile.Name)) File.Delete(ort + objFile.Name);
            }
        }
        private static readonly object objChartOfAccountLocalLock = new object();
        /// <summary>
        /// Serves the organisation's accounts from the in-memory cache, and on a miss loads them
        /// from the API (page 0, up to 5000) and stores them. Two callers that miss at once both
        /// call the API, and the later replacement simply overwrites the earlier. An empty API
        /// result caches nothing for the organisation, so the next call asks the API again.
        /// </summary>
        public static List<BOL.ZOHO.ChartOfAccount> GetChartOfAccountLocalList(string OrgId, eZohoApp ZohoApp = eZohoApp.ZohoBooks, int? ClientId = null)
        {
            List<BOL.ZOHO.ChartOfAccount> lstCOA = lstChartOfAccountLocal.Where(o => o.OrganizationId == OrgId).ToList();
            if (lstCOA.Count > 0) return lstCOA;
            List<BOL.ZOHO.ChartOfAccount> lstAPI = GetList<BOL.ZOHO.ChartOfAccountList>(new BOL.ZOHO.ZPara(), OrgId, false, "ZU.GetAccountId", "", 0, 5000, ZohoApp, true, ClientId).chartofaccounts;
            ReplaceChartOfAccountLocal(OrgId, lstAPI);
            return lstAPI;
        }
        // The cached list is never changed once published: a new list replaces it, so readers need no lock.
        private static void ReplaceChartOfAccountLocal(string OrgId, List<BOL.ZOHO.ChartOfAccount> lstOrgCOA)
        {
            lock (objChartOfAccountLocalLock)
            {
                // Builds a fresh list of the other organisations' accounts plus the new ones, then
                // swaps the reference. Readers see either the old list or the new one, never a
                // half-built one.
                List<BOL.ZOHO.ChartOfAccount> lstNew = lstChartOfAccountLocal.Where(o => o.OrganizationId != OrgId).ToList();
                lstNew.AddRange(lstOrgCOA);
                lstChartOfAccountLocal = lstNew;
            }
        }

    }
}
