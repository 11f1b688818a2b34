/*
 * A list of projects that also carries a page context for paging.
 */
using System.Collections.Generic;
using Utility;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class ProjectsList : List<Project>
    {
        public PageContext page_context { get; set; }
    }
}
