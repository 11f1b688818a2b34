/*
 * Holds a page of packages, its page context and an error message; packages starts as an empty
 * list, so iterating needs no null check unless reassigned.
 */
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;


namespace BOL.ZOHO
{
    public class PackageList
    {
        public string ErrorMessage { get; set; }

        public string ModuleName = "packages";
        public string ObjectName = "packages";

        public PackageList()
        {
            this.packages = new List<Package>();
        }

        public List<Package> packages { get; set; }

        public PageContext page_context { get; set; }
    }
}
