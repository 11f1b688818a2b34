/*
 * Holds one invoice or bill row for reports, flattening header values, per-item values, payment
 * figures and a tax breakdown into a single class. The organization fields, Party, Number, Date
 * and Total carry eCRUD.InsertSelectDeleteUpdate; every other field is tagged eCRUD.Select alone.
 * Attribute strings equal the property names except for the three tax amounts, whose attributes
 * drop the Amt suffix.
 */
using System;
using System.Data;
using System.Linq;
using Utility;

namespace BOL.BooksReport
{
    [Model("InvoiceBill", true)]
    public class InvoiceBill : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)] 
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)] 
        public string OrganizationName { get; set; }

        [ModelProperty("Party", eCRUD.InsertSelectDeleteUpdate)]
        public string Party { get; set; }

        [ModelProperty("Address", eCRUD.Select)]
        public string Address { get; set; }

        [ModelProperty("Mobile", eCRUD.Select)]
        public string Mobile { get; set; }

        [ModelProperty("Number", eCRUD.InsertSelectDeleteUpdate)]
        public string Number { get; set; }

        [ModelProperty("Date", eCRUD.InsertSelectDeleteUpdate)]
        public DateTime Date { get; set; }

        [ModelProperty("Total", eCRUD.InsertSelectDeleteUpdate)]
        public double Total { get; set; }

        [ModelProperty("Adjustment", eCRUD.Select)]
        public double Adjustment { get; set; }

        [ModelProperty("SubTotal", eCRUD.Select)]
        public double SubTotal { get; set; }

        [ModelProperty("Taxable", eCRUD.Select)]
        public double Taxable { get; set; }

        [ModelProperty("TaxTotal", eCRUD.Select)]
        public double TaxTotal { get; set; }

        [ModelProperty("Item", eCRUD.Select)]
        public string Item { get; set; }

        [ModelProperty("Description", eCRUD.Select)]
        public string Description { get; set; }

        [ModelProperty("Quantity", eCRUD.Select)]
        public double Quantity { get; set; }

        [ModelProperty("Unit", eCRUD.Select)]
        public string Unit { get; set; }

        [ModelProperty("ItemTotal", eCRUD.Select)]
        public double ItemTotal { get; set; }

        [ModelProperty("ItemTax", eCRUD.Select)]
        public double ItemTax { get; set; }

        [ModelProperty("ItemAmount", eCRUD.Select)]
        public double ItemAmount { get; set; }

        [ModelProperty("DiscountAmount", eCRUD.Select)]
        public decimal DiscountAmount { get; set; }

        [ModelProperty("DiscountPerc", eCRUD.Select)]
        public decimal DiscountPerc { get; set; }

        [ModelProperty("Status", eCRUD.Select)]
        public string Status { get; set; }

        /// <summary>
        /// DueDate is a string here, while InvoiceBillAging stores DueDate as a DateTime. Comparing
        /// or aging it needs parsing first, and the caller must handle an empty or unparsable
        /// value.
        /// </summary>
        [ModelProperty("DueDate", eCRUD.Select)]
        public string DueDate { get; set; }

        /// <summary>
        /// Paid, Remaining and PaymentReceived are independent doubles; nothing here ties Remaining
        /// to Total minus Paid. For example, Total 1000 and Paid 400 leave Remaining at 0 unless
        /// someone sets it to 600.
        /// </summary>
        [ModelProperty("Paid", eCRUD.Select)]
        public double Paid { get; set; }

        [ModelProperty("Remaining", eCRUD.Select)]
        public double Remaining { get; set; }

        [ModelProperty("PaymentReceived", eCRUD.Select)]
        public double PaymentReceived { get; set; }

        [ModelProperty("Module", eCRUD.Select)]
        public eModule Module { get; set; }

        [ModelProperty("Reference", eCRUD.Select)]
        public string Reference { get; set; }

        [ModelProperty("Doc", eCRUD.Select)]
        public string Doc { get; set; }

        /// <summary>
        /// Age is int?, so rows without a computed age stay null, whereas InvoiceBillAging uses a
        /// non-nullable int for the same name.
        /// </summary>
        [ModelProperty("Age", eCRUD.Select)]
        public int? Age { get; set; }

        [ModelProperty("CrNote", eCRUD.Select)]
        public double CrNote { get; set; }

        [ModelProperty("Account", eCRUD.Select)]
        public string Account { get; set; }

        //FOR GST
        [ModelProperty("GSTIN", eCRUD.Select)]
        public string GSTIN { get; set; }

        [ModelProperty("TaxName", eCRUD.Select)]
        public string TaxName { get; set; }

        /// <summary>
        /// The attribute string SGST differs from the property name SGSTAmt, and CGST and IGST
        /// below differ in the same way. Keep the two names apart when adding or renaming tax
        /// fields.
        /// </summary>
        [ModelProperty("SGST", eCRUD.Select)]
        public double SGSTAmt { get; set; }

        [ModelProperty("CGST", eCRUD.Select)]
        public double CGSTAmt { get; set; }

        [ModelProperty("IGST", eCRUD.Select)]
        public double IGSTAmt { get; set; }

        [ModelProperty("PlaceOfSupply", eCRUD.Select)]
        public string PlaceOfSupply { get; set; }

        [ModelProperty("SalesPerson", eCRUD.Select)]
        public string SalesPerson { get; set; }
    }
}
