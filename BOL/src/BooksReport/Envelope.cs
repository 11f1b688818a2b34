/*
 * Holds a contact's name, person, postal lines, phone and mobile next to the organization's own
 * name, address, mobile, website and email. All 16 are strings tagged
 * eCRUD.InsertSelectDeleteUpdate, with attribute strings equal to the property names. Unlike the
 * other report rows, it has no organization_id.
 */
using Utility;

namespace BOL.BooksReport
{
    [Model("Envelope", true)]
    public class Envelope : IModel
    {
        [ModelProperty("ContcatName", eCRUD.InsertSelectDeleteUpdate)]
        public string ContcatName { get; set; }

        [ModelProperty("ContcatPerson", eCRUD.InsertSelectDeleteUpdate)]
        public string ContcatPerson { get; set; }

        /// <summary>
        /// ContcatFullAddress is stored independently of ContcatAddress1, ContcatAddress2, City,
        /// State and Pincode. Nothing in this class keeps them consistent, so whoever fills one
        /// must fill the others.
        /// </summary>
        [ModelProperty("ContcatFullAddress", eCRUD.InsertSelectDeleteUpdate)]
        public string ContcatFullAddress { get; set; }

        [ModelProperty("ContcatAddress1", eCRUD.InsertSelectDeleteUpdate)]
        public string ContcatAddress1 { get; set; }

        [ModelProperty("ContcatAddress2", eCRUD.InsertSelectDeleteUpdate)]
        public string ContcatAddress2 { get; set; }

        [ModelProperty("City", eCRUD.InsertSelectDeleteUpdate)]
        public string City { get; set; }

        [ModelProperty("State", eCRUD.InsertSelectDeleteUpdate)]
        public string State { get; set; }

        /// <summary>
        /// Pincode is a string, so leading zeros survive; stored as a number, "012345" would become
        /// 12345.
        /// </summary>
        [ModelProperty("Pincode", eCRUD.InsertSelectDeleteUpdate)]
        public string Pincode { get; set; }

        [ModelProperty("Country", eCRUD.InsertSelectDeleteUpdate)]
        public string Country { get; set; }

        [ModelProperty("ContcatPhone", eCRUD.InsertSelectDeleteUpdate)]
        public string ContcatPhone { get; set; }

        [ModelProperty("ContactMobile", eCRUD.InsertSelectDeleteUpdate)]
        public string ContactMobile { get; set; }

        [ModelProperty("OrgName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrgName { get; set; }

        [ModelProperty("OrgAddress", eCRUD.InsertSelectDeleteUpdate)]
        public string OrgAddress { get; set; }

        [ModelProperty("OrgMobile", eCRUD.InsertSelectDeleteUpdate)]
        public string OrgMobile { get; set; }

        [ModelProperty("OrgWebSite", eCRUD.InsertSelectDeleteUpdate)]
        public string OrgWebSite { get; set; }

        [ModelProperty("OrgEmail", eCRUD.InsertSelectDeleteUpdate)]
        public string OrgEmail { get; set; }
    }
}
