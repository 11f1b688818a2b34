/*
 * Holds one page of contacts with its page_context. The list starts empty rather than null, and
 * ModuleName and ObjectName are fixed strings.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class ContactList
    {
        public ContactList()
        {
            contacts = new List<Contact>();
        }
        public string ErrorMessage { get; set; }
        public List<Contact> contacts { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "contacts";
        public string ObjectName = "contacts";
    }
    
}
