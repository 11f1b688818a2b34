/*
 * Holds one row of four strings: organization id and name plus Tax_Head and Item_Head. All are
 * tagged eCRUD.InsertSelectDeleteUpdate with attribute strings equal to the property names.
 */
using Utility;

namespace BOL.BooksReport
{
    [Model("GSTR3B", true)]
    public class GSTR3B : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)]
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrganizationName { get; set; }

        [ModelProperty("Tax_Head", eCRUD.InsertSelectDeleteUpdate)]
        public string Tax_Head { get; set; }

        [ModelProperty("Item_Head", eCRUD.InsertSelectDeleteUpdate)]
        public string Item_Head { get; set; }
    }
}
