/*
 * Wraps a list of addresses that the constructor creates empty, so callers can add to it at once.
 * The fixed ModuleName, ObjectName and PKFieldName strings are used as they stand.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class ContactAddresses
    {
        public ContactAddresses()
        {
            addresses = new List<Address>();
        }
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public List<Address> addresses { get; set; }
        public string ModuleName = "contacts";
        public string ObjectName = "addresses";
        public string PKFieldName = "address";
    }
}
