/*
 * Describes custom fields. CustomField holds one field's settings and value, CustomFieldList wraps
 * a page of them in a list that starts empty, and CustomFieldHash has no members.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class CustomField
    {
        public int index { get; set; }
        public bool is_active { get; set; }
        public string label { get; set; }
        public string placeholder { get; set; }
        public string field_name_formatted { get; set; }
        public string data_type { get; set; }
        /// <summary>
        /// Typed object, so it holds whatever was assigned and callers must check the runtime type
        /// before casting. value_formatted is a separate string and is not derived from it here.
        /// </summary>
        public object value { get; set; }
        public string value_formatted { get; set; }
        public List<string> lstvalues { get; set; }
    }

    public class CustomFieldList
    {
        public CustomFieldList()
        {
            fields = new List<CustomField>();
        }
        public string ErrorMessage { get; set; }
        public List<CustomField> fields { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "settings/fields";
        public string ObjectName = "fields";
    }

    public class CustomFieldHash
    {
    }
}
