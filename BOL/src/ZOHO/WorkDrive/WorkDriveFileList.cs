/*
 * Models the cloud drive's responses as a data list of file entries, each an id, a type and an
 * attributes object, plus an info block. There is a separate wrapper for each operation: listing,
 * folder creation, upload, download, copy and delete. Each wrapper carries ModuleName for the
 * remote endpoint and ObjectName for the data key. WorkDriveResp reads an errors array of id and
 * title pairs.
 */
using BOL.ZOHO.CRM;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BOL.ZOHO.WorkDrive
{
    /// <summary>
    /// ErrorMessage, ModuleName and ObjectName are JsonIgnore, but OrganizationId and
    /// OrganizationName are not, so those two appear in any serialized output.
    /// </summary>
    public class WorkDriveFileList
    {

        [JsonIgnore]
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<WorkDriveFiles> data { get; set; }
        public Info info { get; set; }
        [JsonIgnore]
        public string ModuleName = "files";
        [JsonIgnore]
        public string ObjectName = "data";

    }
    /// <summary>
    /// The `new` data hides the base list with a single entry, matching a response whose data is
    /// one object. Code holding the instance as WorkDriveFileList reads the base list, not this
    /// entry.
    /// </summary>
    public class WorkDriveCreateFolder : WorkDriveFileList
    {
        new public WorkDriveFiles data { get; set; }
    }
    public class WorkDriveFiles
    {
        [JsonIgnore]
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string id { get; set; }
        public string type { get; set; }

        public Attributes attributes { get; set; }
        [JsonIgnore]
        public string ModuleName = "files";
        [JsonIgnore]
        public string ObjectName = "data";
    }
    /// <summary>
    /// Entry metadata as received; non-nullable bool and numeric members read as false or 0 when
    /// the key is absent. Times appear in several forms side by side (plain strings, *_i18 strings
    /// and *_in_millisecond longs), and none is converted here.
    /// </summary>
    public class Attributes
    {
        public string modified_by_zuid { get; set; }
        public bool is_locked { get; set; }
        public int conv_engine_type { get; set; }
        public bool is_fillable_resource { get; set; }
        public bool is_published { get; set; }
        public string destination_id { get; set; }
        public string type { get; set; }
        public string created_time_i18 { get; set; }
        public long modified_time_in_millisecond { get; set; }
        public string opened_time { get; set; }
        public string status_change_time { get; set; }
        public string download_url { get; set; }
        public int comment_badge_count { get; set; }
        public string created_time { get; set; }
        public int lock_status { get; set; }
        public bool is_folder { get; set; }
        public string resource_id { get; set; }
        public int resource_type { get; set; }
        public bool is_email_in_upload { get; set; }
        public string display_attr_name { get; set; }
        public string created_by { get; set; }
        public string display_html_name { get; set; }
        /// <summary>
        /// labels and share_data are untyped, so their items come back as Newtonsoft tokens or
        /// primitives.
        /// </summary>
        public IList<object> labels { get; set; }
        public string parent_id { get; set; }
        public string name { get; set; }
        public long status_change_time_in_millisecond { get; set; }
        public string permalink { get; set; }
        public bool favorite { get; set; }
        public int new_badge_count { get; set; }
        public int status { get; set; }
        public string modified_time_i18 { get; set; }
        public string opened_time_i18 { get; set; }
        public string extn { get; set; }
        public string shortcut_link { get; set; }
        public string status_change_time_i18 { get; set; }
        public string description { get; set; }
        public long uploaded_time_in_millisecond { get; set; }
        public string thumbnail_url { get; set; }
        public string title { get; set; }
        public string modified_time { get; set; }
        public string library_id { get; set; }
        public string icon_class { get; set; }
        public long created_time_in_millisecond { get; set; }
        public string owner { get; set; }
        public string creator { get; set; }
        public string uploaded_time_i18 { get; set; }
        public bool is_external_upload { get; set; }
        public long opened_time_in_millisecond { get; set; }
        public int edit_badge_count { get; set; }
        public List<object> share_data { get; set; }
        public string uploaded_time { get; set; }
        public bool has_folders { get; set; }
        public string service_type { get; set; }
        public string display_url_name { get; set; }
        public bool is_unread { get; set; }
        public string modified_by { get; set; }
    }
    /// <summary>
    /// Upload wrapper. Unlike the listing wrapper, its ObjectName has no JsonIgnore, so it is
    /// written into the JSON when this object is serialized.
    /// </summary>
    public class WorkDriveUploadFile
    {
        [JsonIgnore]
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<WorkDriveFiles> data { get; set; }

        public Info info { get; set; }
        [JsonIgnore]
        public string ModuleName = "upload";
        public string ObjectName = "data";

    }

    /// <summary>
    /// Download wrapper: byteFile holds the file bytes, which Newtonsoft writes as a base64 string
    /// if the object is serialized. ObjectName is serialized here too.
    /// </summary>
    public class WorkDriveDownloadFile
    {
        [JsonIgnore]
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public byte[] byteFile { get; set; }

        public Info info { get; set; }
        [JsonIgnore]
        public string ModuleName = "download";
        public string ObjectName = "data";

    }
    /// <summary>
    /// Copy wrapper; URLParentId and URLParentName stay out of the JSON, unlike OrganizationId and
    /// OrganizationName.
    /// </summary>
    public class WorkDriveCopyFile
    {

        [JsonIgnore]
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        [JsonIgnore]
        public string URLParentId { get; set; }
        [JsonIgnore]
        public string URLParentName { get; set; }
        public List<WorkDriveFiles> data { get; set; }
        public Info info { get; set; }
        [JsonIgnore]
        public string ModuleName = "copy";
        [JsonIgnore]
        public string ObjectName = "data";

    }



    /// <summary>
    /// Delete wrapper; it uses the same "files" module and "data" key as the listing wrapper.
    /// </summary>
    public class WorkDriveDeleteFile
    {
        [JsonIgnore]
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<WorkDriveFiles> data { get; set; }
        public Info info { get; set; }
        [JsonIgnore]
        public string ModuleName = "files";
        [JsonIgnore]
        public string ObjectName = "data";
    }
    /// <summary>
    /// Error body: each WorkDriveErrors entry maps only id and title, and Newtonsoft's default
    /// handling drops any other keys in the entries.
    /// </summary>
    public class WorkDriveResp
    {
        public List<WorkDriveErrors> errors { get; set; }

    }

    public class WorkDriveErrors
    {
        public string id { get; set; }
        public string title { get; set; }
    }
}
