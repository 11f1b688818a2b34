/*
 * Holds a list of CRMNote records with an Info object, and the note record itself with owner,
 * parent, content and audit fields. Both classes preset ModuleName to Notes and ObjectName to data
 * as public fields.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BOL.ZOHO.CRM
{
    public class CRMNotes
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<CRMNote> data { get; set; }
        public Info info { get; set; }


        public string ModuleName = "Notes";
        public string ObjectName = "data";
        /// <summary>
        /// URLParentId and URLParentName start as empty strings rather than null, and only the list
        /// wrapper has them, not CRMNote.
        /// </summary>
        public string URLParentId = string.Empty;
        public string URLParentName = string.Empty;
    }
    public class CRMNote
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public Owner Owner { get; set; }
        public DateTime Modified_Time { get; set; }
        public object attachments { get; set; }
        public DateTime Created_Time { get; set; }
        public ParentId Parent_Id { get; set; }
        public bool editable { get; set; }
        public string se_module { get; set; }
        public ModifiedBy Modified_By { get; set; }
        /// <summary>
        /// size and attachments are typed object, so their runtime type must be checked before any
        /// cast.
        /// </summary>
        public object size { get; set; }
        public bool voice_note { get; set; }
        public string id { get; set; }
        public CreatedBy Created_By { get; set; }
        public string Note_Title { get; set; }
        public string Note_Content { get; set; }


        public string ModuleName = "Notes";
        public string ObjectName = "data";

    }
}
