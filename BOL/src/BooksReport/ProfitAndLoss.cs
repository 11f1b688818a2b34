/*
 * Holds one account line of a profit and loss report: organization, the account's id, name, code
 * and tax type, and two doubles, amount and balance. All eight are tagged
 * eCRUD.InsertSelectDeleteUpdate with attribute strings equal to the property names.
 */
using Utility;

namespace BOL.BooksReport
{
    [Model("ProfitAndLoss", true)]
    public class ProfitAndLoss : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)]
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrganizationName { get; set; }

        [ModelProperty("account_id", eCRUD.InsertSelectDeleteUpdate)]
        public string account_id { get; set; }

        [ModelProperty("account_name", eCRUD.InsertSelectDeleteUpdate)]
        public string account_name { get; set; }

        [ModelProperty("account_code", eCRUD.InsertSelectDeleteUpdate)]
        public string account_code { get; set; }

        [ModelProperty("account_tax_type", eCRUD.InsertSelectDeleteUpdate)]
        public string account_tax_type { get; set; }

        /// <summary>
        /// amount and balance are stored side by side, and nothing in the class derives one from
        /// the other.
        /// </summary>
        [ModelProperty("amount", eCRUD.InsertSelectDeleteUpdate)]
        public double amount { get; set; }

        [ModelProperty("balance", eCRUD.InsertSelectDeleteUpdate)]
        public double balance { get; set; }
    }
}
