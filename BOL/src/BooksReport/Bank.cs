/*
 * Holds one bank-statement style row. The organization fields and Date carry
 * eCRUD.InsertSelectDeleteUpdate, while the description, amount and account fields after them
 * carry eCRUD.Select alone.
 */
using System;
using System.Data;
using System.Linq;
using Utility;

namespace BOL.BooksReport
{
    [Model("Bank", true)]
    public class Bank : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)]
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrganizationName { get; set; }

        [ModelProperty("Date", eCRUD.InsertSelectDeleteUpdate)]
        public DateTime Date { get; set; }

        [ModelProperty("Description", eCRUD.Select)]
        public string Description { get; set; }

        /// <summary>
        /// Deposits and Withdrawals are separate non-nullable doubles, each 0 on a new instance, so
        /// a 0 does not show whether a value was ever set.
        /// </summary>
        [ModelProperty("Deposits", eCRUD.Select)]
        public double Deposits { get; set; }

        [ModelProperty("Withdrawals", eCRUD.Select)]
        public double Withdrawals { get; set; }

        [ModelProperty("Account", eCRUD.Select)]
        public string Account { get; set; }
    }
}
