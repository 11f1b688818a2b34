/*
 * Models reporting tags in two shapes. ReportingTag holds its options as a list of TagOption and
 * uses nullable flags. ReportingTagForList, the row type inside ReportingTagList, holds
 * tag_options as one string and uses plain bools that read false when unset. Nothing here maps one
 * shape to the other, so moving data between them needs explicit conversion.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BOL.ZOHO
{
    public class ReportingTag
    {
        public string ModuleName = "settings/tags";
        public string ObjectName = "reporting_tag";
        public string ErrorMessage { get; set;}
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string tag_id { get; set; }
        public string tag_name { get; set; }
        public string associated_with { get; set; }
        public bool? is_active { get; set; }
        public bool? is_tag_mandatory { get; set; }
        public string status { get; set; }
        /// <summary>
        /// tag_options is null until assigned, and each TagOption carries its own is_active and
        /// status.
        /// </summary>
        public List<TagOption> tag_options { get; set; }
    }
    public class ReportingTagForList
    {
        public string ModuleName = "settings/tags";
        public string ObjectName = "reporting_tag";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string tag_id { get; set; }
        public string tag_name { get; set; }
        public string associated_with { get; set; }
        public bool is_active { get; set; }
        public bool is_tag_mandatory { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Here tag_options is a single string, not a list, so it cannot hold TagOption objects.
        /// </summary>
        public string tag_options { get; set; }
    }
    public class TagOption
    {
        public string tag_option_id { get; set; }
        public string tag_option_name { get; set; }
        public bool is_active { get; set; }
        public string status { get; set; }
    }
    public class ReportingTagList
    {
        public ReportingTagList()
        {
            reporting_tags = new List<ReportingTagForList>();
        }
        public string ModuleName = "settings/tags";
        public string ObjectName = "reporting_tags";
        public string ErrorMessage { get; set; }
        public List<ReportingTagForList> reporting_tags { get; set; }
        public PageContext page_context { get; set; }
    }
}
