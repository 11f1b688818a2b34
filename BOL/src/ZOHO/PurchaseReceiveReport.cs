/*
 * Holds one page of a purchase receive report: a code and message, the Purchasereceive rows and a
 * PageContext. The constructor starts the row list empty.
 */
using System.Collections.Generic;

namespace BOL.ZOHO    
{
    public class PurchaseReceiveReport
    {
        public PurchaseReceiveReport()
        {
            purchasereceives = new List<Purchasereceive>();
        }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public List<Purchasereceive> purchasereceives { get; set; }
        public PageContext page_context { get; set; }
        public string ModuleName = "reports/purchasereceives";
        public string ObjectName = "purchasereceives";
    }

    
}
