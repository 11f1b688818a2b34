/*
 * Models a purchase receipt and a page of receipts. Purchasereceive holds the order reference,
 * customer and vendor, addresses, line items and custom fields. receive_date, created_time and
 * last_modified_time are nullable DateTime values, while date stays a string. PurchasereceiveList
 * starts with an empty list and carries a PageContext.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BOL.ZOHO
{
    public class Purchasereceive
    {
        public string ModuleName = "purchasereceives";
        public string ObjectName = "purchasereceive";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string purchaseorder_id { get; set; }
        public string purchaseorder_number { get; set; }
        /// <summary>
        /// receive_id and purchasereceive_id are separate properties, and so are receive_number and
        /// purchasereceive_number. Nothing here copies one into the other, so a reader must check
        /// whichever was filled.
        /// </summary>
        public string receive_id { get; set; }
        public string purchasereceive_id { get; set; }
        public string receive_number { get; set; }
        public string purchasereceive_number { get; set; }
        public string date { get; set; }
        public DateTime? receive_date { get; set; }
        public string customer_id { get; set; }
        public string customer_name { get; set; }
        public List<object> contact_persons { get; set; }
        public string notes { get; set; }
        public List<LineItem> line_items { get; set; }
        public Address billing_address { get; set; }
        public Address shipping_address { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public DateTime? last_modified_time { get; set; }
        public string vendor_id { get; set; }
        public string vendor_name { get; set; }
        public double quantityreceived { get; set; }
        public DateTime? created_time { get; set; }
    }
    public class PurchasereceiveList
    {
        public PurchasereceiveList()
        {
            purchasereceives = new List<Purchasereceive>();
        }
        public string ModuleName = "purchasereceives";
        public string ObjectName = "purchasereceives";
        public string ErrorMessage { get; set; }
        public List<Purchasereceive> purchasereceives { get; set; }
        public PageContext page_context { get; set; }
    }
}
