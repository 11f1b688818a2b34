/*
 * Holds a page of categories; the constructor creates an empty list, so the categories are never
 * null before or after reading a response.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class CategoryList
    {
        public string ModuleName = "categories";
        public string ObjectName = "categories";

        public CategoryList() { categories = new List<Category>(); }
        public List<Category> categories { get; set; }
        public PageContext page_context { get; set; }
    }
}
