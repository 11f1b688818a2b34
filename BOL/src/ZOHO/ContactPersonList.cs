/*
 * A contact person list with page_context. Newtonsoft.Json treats List subclasses as arrays,
 * leaving that property out.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;
namespace BOL.ZOHO
{
    public class ContactPersonList : List<ContactPerson>
    {
        public ContactPersonList()
        {
        }
        public PageContext page_context { get; set; }
    }
}
