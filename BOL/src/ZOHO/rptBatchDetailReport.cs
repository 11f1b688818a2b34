/*
 * Models batch report data and derives display fields for each batch. rptBatchDetailReport holds a
 * page of rptItemBatchDetail entries, each grouping the rptBatch records of one item, and a batch
 * may list inward and outgoing transactions. rptBatch.SetValue reads the batch's own fields, so it
 * must run after they are set. It fills gaps from alternate fields and splits the manufacturer and
 * batch dates into day, month and year strings, which stay null until it runs.
 */
using System;
using System.Collections.Generic;
using Utility;

namespace BOL.ZOHO
{
    public class InwardTransaction
    {
        public string date { get; set; }
        public string transaction_id { get; set; }
        public string contact_name { get; set; }
        public string warehouse_name { get; set; }
        public string transaction_number { get; set; }
        public string batch_in_id { get; set; }
        public string contact_id { get; set; }
        public string transaction_type { get; set; }
        public double in_quantity { get; set; }
        public string warehouse_id { get; set; }
        public string status { get; set; }
    }
    public class BatchOutTransaction
    {
        public string date { get; set; }
        public string transaction_id { get; set; }
        public string contact_name { get; set; }
        public string contact_id { get; set; }
        public string transaction_type { get; set; }
        public string out_quantity_formatted { get; set; }
        public string batch_out_id { get; set; }
        public string warehouse_name { get; set; }
        public string transaction_number { get; set; }
        public string date_formatted { get; set; }
        public double out_quantity { get; set; }
        public string warehouse_id { get; set; }
        public string transaction_type_formatted { get; set; }
    }
    /// <summary>
    /// One batch row, used both under an item in the detail report and in the batch transactions
    /// report. Some facts can appear under two names, such as manufacturer_date and
    /// manufactured_date or batch_id and batch_in_id, and SetValue merges them.
    /// </summary>
    public class rptBatch
    {
        public double balance_quantity { get; set; }
        public string batch_number { get; set; }
        public string batch_id { get; set; }
        public string batch_in_id { get; set; }
        public string external_batch_number { get; set; }
        public string manufacturer_batch_number { get; set; }
        public double in_quantity { get; set; }
        public string status { get; set; }
        public string warehouse_id { get; set; }
        public string warehouse_name { get; set; }
        public string manufacturer_date { get; set; }
        public string manufactured_date { get; set; }
        public string expiry_date { get; set; }
        public string contact_id { get; set; }
        public string contact_name { get; set; }
        public string date { get; set; }
        public string units { get; set; }
        public string sku { get; set; }
        public string transaction_id { get; set; }
        public string item_id { get; set; }
        public string item_name { get; set; }
        public string transaction_type { get; set; }
        public List<InwardTransaction> inward_transactions { get; set; }
        public List<BatchOutTransaction> transactions { get; set; }
        public string transaction_number { get; set; }
        /// <summary>
        /// The _dd, _MM, _MMM, _MMMM and _YYYY members are filled only by SetValue, from
        /// manufacturer_date and date. The _YYYY ones hold a four-digit year from the yyyy format.
        /// </summary>
        public string manufacturer_date_dd { get; set; }
        public string manufacturer_date_MM { get; set; }
        public string manufacturer_date_MMM { get; set; }
        public string manufacturer_date_MMMM { get; set; }
        public string manufacturer_date_YYYY { get; set; }
        public string date_dd { get; set; }
        public string date_MM { get; set; }
        public string date_MMM { get; set; }
        public string date_MMMM { get; set; }
        public string date_YYYY { get; set; }
       
        /// <summary>
        /// Normalizes this batch in place, judging emptiness with Validation.zIsNullOrEmpty
        /// throughout. It fills an empty manufacturer_date, formats both dates, fills batch_in_id
        /// and external_batch_number from their alternates, then picks a contact. A second call
        /// gives the same result unless fields changed, because fallbacks only fill gaps and the
        /// date parts are recomputed.
        /// </summary>
        public void SetValue()
        {
            // This copy must come before the formatting below, or a batch holding only
            // manufactured_date would get no manufacturer date parts. An existing
            // manufacturer_date is never overwritten.
            if (!Validation.zIsNullOrEmpty(this.manufactured_date) && Validation.zIsNullOrEmpty(this.manufacturer_date))
            {
                this.manufacturer_date = this.manufactured_date;
            }
            if (!Validation.zIsNullOrEmpty(this.manufacturer_date))
            {
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read. For day 5 of month 7, dd gives "05" and MM gives "07",
                // while MMM and MMMM give the short and full month names in the current culture.
                manufacturer_date_dd = Convert.ToDateTime(this.manufacturer_date).ToString("dd");
                manufacturer_date_MM = Convert.ToDateTime(this.manufacturer_date).ToString("MM");
                manufacturer_date_MMM = Convert.ToDateTime(this.manufacturer_date).ToString("MMM");
                manufacturer_date_MMMM = Convert.ToDateTime(this.manufacturer_date).ToString("MMMM");
                manufacturer_date_YYYY = Convert.ToDateTime(this.manufacturer_date).ToString("yyyy");
            }
            // The same split applies to the batch's own date; a blank date leaves its five parts
            // null.
            if (!Validation.zIsNullOrEmpty(this.date))
            {
                date_dd = Convert.ToDateTime(this.date).ToString("dd");
                date_MM = Convert.ToDateTime(this.date).ToString("MM");
                date_MMM = Convert.ToDateTime(this.date).ToString("MMM");
                date_MMMM = Convert.ToDateTime(this.date).ToString("MMMM");
                date_YYYY = Convert.ToDateTime(this.date).ToString("yyyy");
            }
            // When batch_in_id is empty, batch_id is used, so readers of batch_in_id get an
            // identifier whichever member was set.
            if (Validation.zIsNullOrEmpty(this.batch_in_id))
            {
                this.batch_in_id = this.batch_id;
            }
            // Likewise, external_batch_number falls back to manufacturer_batch_number; if both are
            // empty, it stays as it was.
            if (Validation.zIsNullOrEmpty(this.external_batch_number))
            {
                this.external_batch_number = this.manufacturer_batch_number;
            }
            // Only when this batch has no contact, scan inward_transactions in order, take
            // contact_id and contact_name from the first entry with a non-empty contact_id, then
            // stop. A null or empty list, or one with no such entry, leaves the contact unset.
            if (Validation.zIsNullOrEmpty(this.contact_id))
            {
                if (this.inward_transactions != null && this.inward_transactions.Count > 0)
                {
                    for (int i = 0; i < this.inward_transactions.Count; i++)
                    {
                        // The name is copied with the id even if blank, so both always come from
                        // the same transaction.
                        if (this.inward_transactions[i].contact_id != null 
                            && !Validation.zIsNullOrEmpty(this.inward_transactions[i].contact_id))
                        {
                            this.contact_id = this.inward_transactions[i].contact_id;
                            this.contact_name = this.inward_transactions[i].contact_name;
                            break;
                        }
                    }
                }
                
            }
        }

    }
    /// <summary>
    /// Groups the batches of one item; batches starts empty, and ObjectName matches that property's
    /// name.
    /// </summary>
    public class rptItemBatchDetail
    {
        public string ObjectName = "batches";
        public rptItemBatchDetail() {
            batches = new List<rptBatch>();
        }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<rptBatch> batches { get; set; }
        public string item_id { get; set; }
        public string item_name { get; set; }
        public string sku { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// One page of the batch detail report, with a code, a message and per-item batch groups;
    /// batch_details starts as an empty list.
    /// </summary>
    public class rptBatchDetailReport
    {
        public rptBatchDetailReport()
        {
            batch_details = new List<rptItemBatchDetail>();
        }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<rptItemBatchDetail> batch_details { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "reports/batchdetails";
        public string ObjectName = "batch_details";
        
    }
}
