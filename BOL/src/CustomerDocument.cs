/*
 * Identity document held by a customer, linked by CustomerID and DocumentTypeID, and optionally
 * carrying the loaded Customer and DocumentType.
 */
using System;
namespace BOL
{
    public class CustomerDocument : CommonModel
    {
        public CustomerDocument()
        {

        }
        public Int64 EntityID { get; set; }
        public Int64 CustomerID { get; set; }
        public Int64 DocumentTypeID { get; set; }
        public string DocumentNumber { get; set; }
        public string IssuedBy { get; set; }
        public DateTime? IssuedDate { get; set; }
        public DateTime? ExpireDate { get; set; }
        /// <summary>
        /// A string, not a bool, so its accepted values are whatever callers write.
        /// </summary>
        public string IsActive { get; set; }
        public Guid? RowGuid { get; set; }
        //Foreign Keys
        public Customer CustomerDetails { get; set; }
        public DocumentType DocumentTypeDetails { get; set; }
    }
}
