/*
 * Maps one territory record from the "territories" array, holding its manager as a name and id and
 * its parent only as parent_id text. criteria is untyped, so it carries whatever JSON the payload
 * sends, while created_time and modified_time are non-nullable and cannot take null.
 */
using System;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class Territory
    {
        public String ErrorMessage { get; set; }
        public String OrganizationId { get; set; }
        public String OrganizationName { get; set; }
        public DateTime created_time { get; set; }
        public DateTime modified_time { get; set; }
        public Manager manager { get; set; }
        public String parent_id { get; set; }
        public Object criteria { get; set; }
        public String name { get; set; }
        public ModifiedBy modified_by { get; set; }
        public String description { get; set; }
        public String id { get; set; }
        public CreatedBy created_by { get; set; }

        public String ModuleName = "settings/territories";
        public String ObjectName = "territories";   
    }

    public class Manager
    {
        public String name { get; set; }
        public String id { get; set; }
    }          
}
