/*
 * Holds one category's id, name and parent_category_id as strings, together with organization and
 * error strings and fixed default module names.
 */
namespace BOL.ZOHO
{
    public class Category
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string category_id { get; set; }
        public string name { get; set; }
        public string parent_category_id { get; set; }
        public string ModuleName = "categories";
        public string ObjectName = "category";
    }
}
