/*
 * Holds one credit-note row in a single flat class with no nested collections, mixing header
 * values (party, number, posting date, totals) with per-item values (item, quantity, item amounts,
 * discount). Party, Number, DatePosted, Total and the organization fields carry
 * eCRUD.InsertSelectDeleteUpdate; every other field carries eCRUD.Select alone. Each attribute
 * string equals its property name.
 */
using System;
using System.Data;
using System.Linq;
using Utility;

namespace BOL.BooksReport
{
    [Model("CreditNote", true)]
    public class CreditNote : IModel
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

        [ModelProperty("DatePosted", eCRUD.InsertSelectDeleteUpdate)]
        public DateTime DatePosted { get; set; }

        /// <summary>
        /// Amounts here are doubles, so sums carry binary rounding: 0.1 + 0.2 gives
        /// 0.30000000000000004. Round totals before comparing them rather than using ==.
        /// </summary>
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

        /// <summary>
        /// DiscountAmount and DiscountPerc are decimal while the other amounts are double. C# has
        /// no implicit conversion between the two, so an expression such as Total - DiscountAmount
        /// needs an explicit cast.
        /// </summary>
        [ModelProperty("DiscountAmount", eCRUD.Select)]
        public decimal DiscountAmount { get; set; }

        [ModelProperty("DiscountPerc", eCRUD.Select)]
        public decimal DiscountPerc { get; set; }

        [ModelProperty("Status", eCRUD.Select)]
        public string Status { get; set; }

        [ModelProperty("Balance", eCRUD.Select)]
        public double Balance { get; set; }

        [ModelProperty("Module", eCRUD.Select)]
        public eModule Module { get; set; }

        [ModelProperty("Reference", eCRUD.Select)]
        public string Reference { get; set; }

        [ModelProperty("Doc", eCRUD.Select)]
        public string Doc { get; set; }

        /// <summary>
        /// Age is int?, so a missing age stays null rather than 0. InvoiceBillAging keeps Age as a
        /// plain int, so copying across needs a default, e.g. Age ?? 0.
        /// </summary>
        [ModelProperty("Age", eCRUD.Select)]
        public int? Age { get; set; }

        [ModelProperty("CrNote", eCRUD.Select)]
        public double CrNote { get; set; }
    }
}
