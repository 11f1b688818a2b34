/*
 * Holds one package's id with its LineItem lines, which stay null until assigned. PackageDetails
 * has no members.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class Package
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string package_id { get; set; }
        public List<LineItem> line_items { get; set; }
        public string ModuleName = "packages";
        public string ObjectName = "package";
    }

    public class PackageDetails
    {
    }
}
