/*
 * Customer account model with personal and contact data, audit fields from CommonModel, and
 * optional collections of documents and transactions.
 */
using System;
using System.Collections.Generic;
namespace BOL
{
    public class Customer : CommonModel
    {
        /// <summary>
        /// Leaves every list and DocumentDetails null, so callers must create a list before adding
        /// to it.
        /// </summary>
        public Customer()
        {
            
        }
        /// <summary>
        /// A long, the same type as AccountNo, FromAccount and ToAccount on the transaction
        /// classes.
        /// </summary>
        public long CustomerID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string PlaceOfBirth { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerAddress { get; set; }
        public Guid? RowGuid { get; set; }
        //Foreign keys
        public CustomerDocument DocumentDetails { get; set; }
        public List<CustomerDocument> DocumentsList { get; set; }
        //Other Transactions List
        public List<Deposit> DepositsList { get; set; }
        public List<Withdrawal> WithdrawalsList { get; set; }
        public List<Transfer> TransfersList { get; set; }
    }
}
