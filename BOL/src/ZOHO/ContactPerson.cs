/*
 * Holds a contact's primary flag, which is false unless set, and mobile and phone as unparsed
 * strings.
 */
namespace BOL.ZOHO
{
    public class ContactPerson
    {
        public bool is_primary_contact { get; set; }
        public string mobile { get; set; }
        public string phone { get; set; }
    }
}
