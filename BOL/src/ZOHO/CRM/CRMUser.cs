/*
 * Maps one user record from the "users" array, with small nested types for customization settings,
 * role, theme tab colors, Reporting_To, profile and territory entries. CRMUser binds by matching
 * property names to JSON keys, so mixed spellings such as created_time beside Modified_Time follow
 * the payload's own keys. NormalTab and SelectedTab have the same shape but stay separate types.
 * ModuleName and ObjectName repeat the CRMUsers values.
 */
using System;
using System.Collections.Generic;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMUser
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public String country { get; set; }
        public CustomizeInfo customize_info { get; set; }
        public Role role { get; set; }
        public object signature { get; set; }
        public string city { get; set; }
        public string name_format { get; set; }
        public string language { get; set; }
        public string locale { get; set; }
        /// <summary>
        /// The non-nullable Booleans here read as false when their keys are missing, and a JSON
        /// null in any of them makes Json.NET throw.
        /// </summary>
        public bool microsoft { get; set; }
        public bool personal_account { get; set; }
        public string default_tab_group { get; set; }
        public bool Isonline { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public string street { get; set; }
        public string Currency { get; set; }
        public string alias { get; set; }
        public Theme theme { get; set; }
        public string id { get; set; }
        public string state { get; set; }
        public object fax { get; set; }
        public string country_locale { get; set; }
        public string first_name { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Reporting_To, Role and Profile each bind only a name and an id, so any further keys
        /// inside those objects are dropped.
        /// </summary>
        public ReportingTo Reporting_To { get; set; }
        public string decimal_separator { get; set; }
        public string zip { get; set; }
        public DateTime created_time { get; set; }
        public string website { get; set; }
        public DateTime Modified_Time { get; set; }
        public string time_format { get; set; }
        /// <summary>
        /// offset is an Int32, so it holds whole numbers only and reads as 0 when the key is
        /// absent.
        /// </summary>
        public int offset { get; set; }
        public Profile profile { get; set; }
        public string mobile { get; set; }
        public string last_name { get; set; }
        public string time_zone { get; set; }
        public CreatedBy created_by { get; set; }
        public string zuid { get; set; }
        public bool confirm { get; set; }
        public string full_name { get; set; }
        /// <summary>
        /// territories and Territories differ only in case: through Json.NET's exact-case match,
        /// JSON "territories" goes to this list of UserTerritory entries, and "Territories" goes to
        /// the string property below.
        /// </summary>
        public IList<UserTerritory> territories { get; set; }
        public string phone { get; set; }
        public string dob { get; set; }
        public string date_format { get; set; }
        public string status { get; set; }
        public string ZONE { get; set; }
        public string Team { get; set; }
        public string Territories { get; set; }

        public String ModuleName = "users";
        public String ObjectName = "users";   
    }

    /// <summary>
    /// One territory entry of a user; manager reads as false when its key is missing.
    /// </summary>
    public class UserTerritory
    {
        public Boolean manager { get; set; }
        public String name { get; set; }
        public String id { get; set; }
    }
    
    /// <summary>
    /// Several settings here are untyped Object values, so callers get whatever JSON value was
    /// sent, while show_home and show_detail_view are read as Booleans.
    /// </summary>
    public class CustomizeInfo
    {
        public object notes_desc { get; set; }
        public object show_right_panel { get; set; }
        public object bc_view { get; set; }
        public bool show_home { get; set; }
        public bool show_detail_view { get; set; }
        public object unpin_recent_item { get; set; }
    }

    public class Role
    {
        public string name { get; set; }
        public string id { get; set; }
    }

    public class NormalTab
    {
        public string font_color { get; set; }
        public string background { get; set; }
    }

    public class SelectedTab
    {
        public string font_color { get; set; }
        public string background { get; set; }
    }

    public class Theme
    {
        public NormalTab normal_tab { get; set; }
        public SelectedTab selected_tab { get; set; }
        public object new_background { get; set; }
        public string background { get; set; }
        public string screen { get; set; }
        public string type { get; set; }
    }

    public class ReportingTo
    {
        public string name { get; set; }
        public string id { get; set; }
    }

    public class Profile
    {
        public string name { get; set; }
        public string id { get; set; }
    }
}
