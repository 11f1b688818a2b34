/*
 * Pairs a DataTable source with an ePage value and header text.
 */
using System.Data;

namespace BOL
{
    public class DynamicReport
    {
        public DataTable dtSource { get; set; }
        public ePage Page { get; set; }
        public string PageHeader { get; set; }
    }
}
