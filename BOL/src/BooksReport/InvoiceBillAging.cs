/*
 * Holds one aging row per document: party, number, due date, amount remaining, age and status.
 * Only the organization fields and Party are tagged eCRUD.InsertSelectDeleteUpdate.
 */
using System;
using System.Data;
using System.Linq;
using Utility;

namespace BOL.BooksReport
{
    [Model("InvoiceBillAging", true)]
    public class InvoiceBillAging : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)]
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrganizationName { get; set; }

        [ModelProperty("Party", eCRUD.InsertSelectDeleteUpdate)]
        public string Party { get; set; }

        [ModelProperty("DueDate", eCRUD.Select)]
        public DateTime DueDate { get; set; }

        [ModelProperty("Number", eCRUD.Select)]
        public string Number { get; set; }

        [ModelProperty("Remaining", eCRUD.Select)]
        public double Remaining { get; set; }

        [ModelProperty("Age", eCRUD.Select)]
        public int Age { get; set; }

        /// <summary>
        /// The attribute string is Status while the property is lower-case status. C# names are
        /// case-sensitive, so code must use status.
        /// </summary>
        [ModelProperty("Status", eCRUD.Select)]
        public string status { get; set; }
    }
}
