/*
 * Carries sales order notes and terms with organization identifiers and an error message.
 */
using Utility;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class Preferences
    {
        public string ErrorMessage { get; set; }

        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        /// <summary>
        /// These fields lack JsonIgnore, so Json.NET writes their fixed values into serialized
        /// output.
        /// </summary>
        public string ModuleName = "settings/preferences/salesorders";
        public string ObjectName = "preferences_salesorder";

        public string notes { get; set; }
        public string terms { get; set; }


        public Preferences()
        {

        }

    }
}
