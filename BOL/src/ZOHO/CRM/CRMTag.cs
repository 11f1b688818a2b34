/*
 * Holds tag ids and tag names as single strings, with an empty ModuleName and URLParent fields
 * that start as empty strings.
 */
using System;
using BOL.ZOHO.CRM;
using Newtonsoft.Json;


namespace BOL.ZOHO.CRM
{
    public class CRMTag
    {      
        public String ids { get; set; }
        public String tag_names { get; set; }

        public String ModuleName = "";

        public String URLParentId = String.Empty;
        public String URLParentName = String.Empty;

    }
}
