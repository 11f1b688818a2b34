/*
 * Models notification and custom-button data in two shapes each: a single record, and a list
 * response with its code, message and paging context. Every list constructor creates an empty item
 * list, so a caller can iterate it even when a response omits the items. Single records keep their
 * own module and object names, along with an error message and the organization's id and name.
 */
using System;
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class NotificationList
    {
        public string ModuleName = "notifications";
        public string ObjectName = "notifications";
        /// <summary>
        /// A response that leaves out "notifications" therefore yields an empty list rather than
        /// null.
        /// </summary>
        public NotificationList() { notifications = new List<ZNotification>(); }
        /// <summary>
        /// Non-nullable, so a missing code reads as 0.
        /// </summary>
        public int code { get; set; }
        public string message { get; set; }
        public List<ZNotification> notifications { get; set; }
        /// <summary>
        /// Unlike notifications, this list is not created up front and stays null when absent.
        /// </summary>
        public List<BadgeCount> badge_count { get; set; }
        public int doc_inbox_count { get; set; }
        public PageContext page_context { get; set; }
    }

    public class ZNotification
    {
        public string ModuleName = "notifications";
        public string ObjectName = "notifications";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string notification_id { get; set; }
        public string entity_id { get; set; }
        public string entity_type { get; set; }
        public string ref_id { get; set; }
        public string ref_type { get; set; }
        public string type { get; set; }
        public string sales_channel { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public string message { get; set; }
        public string url { get; set; }
        /// <summary>
        /// The date is kept as the raw string, with date_formatted holding the display form next to
        /// it.
        /// </summary>
        public string date { get; set; }
        public string date_formatted { get; set; }
        /// <summary>
        /// Non-nullable, so an absent value reads as false.
        /// </summary>
        public bool is_portal_notification { get; set; }
    }

    public class BadgeCount
    {
        public int count { get; set; }
        public string zsid { get; set; }
    }

    public class CustomButton
    {
        public string ModuleName = "settings/custombuttons";
        public string ObjectName = "custombuttons";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string custombutton_id { get; set; }
        public string name { get; set; }
        public string entity { get; set; }
        public string entity_formatted { get; set; }
        public string entity_type { get; set; }
        public string entity_type_formatted { get; set; }
        public string page_view { get; set; }
        public string shared_with { get; set; }
        public string shared_with_formatted { get; set; }
        public string action_type { get; set; }
        public string action_type_formatted { get; set; }
        public string link_url { get; set; }
        /// <summary>
        /// Parsed into DateTime values; a missing timestamp leaves DateTime.MinValue.
        /// </summary>
        public DateTime created_time { get; set; }
        public DateTime last_modified_time { get; set; }
        public string button_handle { get; set; }
    }
    public class CustomButtonList
    {
        public string ModuleName = "settings/custombuttons";
        public string ObjectName = "custombuttons";
        /// <summary>
        /// Starts with an empty button list, so a response without "custombuttons" still gives an
        /// iterable list.
        /// </summary>
        public CustomButtonList() { custombuttons = new List<CustomButton>(); }
        public string ErrorMessage { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<CustomButton> custombuttons { get; set; }
        public PageContext page_context { get; set; }
    }
}
