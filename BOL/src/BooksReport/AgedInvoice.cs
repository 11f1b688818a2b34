/*
 * Holds one row of aged-invoice report data as string properties. Each property has a
 * ModelProperty attribute whose string matches the property name. The organization, customer and
 * Party fields carry eCRUD.InsertSelectDeleteUpdate, while Address, City, Mobile and ChequeStatus
 * carry eCRUD.Select alone.
 */
using System.Data;
using System.Linq;
using Utility;

namespace BOL.BooksReport
{
    [Model("AgedInvoice", true)]
    public class AgedInvoice : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)]
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrganizationName { get; set; }

        [ModelProperty("customer_id", eCRUD.InsertSelectDeleteUpdate)]
        public string customer_id { get; set; }

        [ModelProperty("customer_name", eCRUD.InsertSelectDeleteUpdate)]
        public string customer_name { get; set; }

        [ModelProperty("Party", eCRUD.InsertSelectDeleteUpdate)]
        public string Party { get; set; }

        /// <summary>
        /// From here to the end of the class, every field is tagged eCRUD.Select only, unlike the
        /// identifying fields above.
        /// </summary>
        [ModelProperty("Address", eCRUD.Select)]
        public string Address { get; set; }

        [ModelProperty("City", eCRUD.Select)]
        public string City { get; set; }

        [ModelProperty("Mobile", eCRUD.Select)]
        public string Mobile { get; set; }

        [ModelProperty("ChequeStatus", eCRUD.Select)]
        public string ChequeStatus { get; set; }
    }
}
