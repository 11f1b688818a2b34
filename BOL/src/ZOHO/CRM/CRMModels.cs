/*
 * Declares CRM types. Only Info holds data, a more_records flag that defaults to false; the other
 * four have no members.
 */
namespace BOL.ZOHO.CRM
{
    public class Info
    {
        public bool more_records { get; set; }
    }

    public class Approval
    {
    }

    public class CRMContact
    {
    }

    public class CRMErrorList
    {
    }

    public class ProductDetail
    {
    }
}
