/*
 * Combines the fields of received and made payments in one row: identity and party fields, both
 * amount fields, then details such as mode, reference, account, paid-through bank account and
 * cheque status. The first nine properties, through PaymentMade, carry
 * eCRUD.InsertSelectDeleteUpdate; the rest carry eCRUD.Select alone.
 */
using System;
using System.Data;
using System.Linq;
using Utility;

namespace BOL.BooksReport
{
    [Model("PaymentAll", true)]
    public class PaymentAll : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)] 
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)] 
        public string OrganizationName { get; set; }
        
        [ModelProperty("ZohoPaymentId", eCRUD.InsertSelectDeleteUpdate)]
        public string ZohoPaymentId { get; set; }

        //Payment Received
        [ModelProperty("PaymentNumber", eCRUD.InsertSelectDeleteUpdate)]
        public string PaymentNumber { get; set; } //payment_number
        
        [ModelProperty("contact_id", eCRUD.InsertSelectDeleteUpdate)]
        public string contact_id { get; set; } //customer_id

        [ModelProperty("Party", eCRUD.InsertSelectDeleteUpdate)]
        public string Party { get; set; } //customer_name

        /// <summary>
        /// Date is DateTime?, so an absent payment date stays null. Reading .Value without first
        /// checking HasValue throws InvalidOperationException.
        /// </summary>
        [ModelProperty("Date", eCRUD.InsertSelectDeleteUpdate)]
        public DateTime? Date { get; set; } //payment_date

        /// <summary>
        /// Both amounts are non-nullable doubles starting at 0. A row holding only one kind of
        /// payment leaves the other at 0 rather than null unless it is set.
        /// </summary>
        [ModelProperty("PaymentReceived", eCRUD.InsertSelectDeleteUpdate)]
        public double PaymentReceived { get; set; } //amount

        [ModelProperty("PaymentMade", eCRUD.InsertSelectDeleteUpdate)]
        public double PaymentMade { get; set; } //amount

        [ModelProperty("Mode", eCRUD.Select)]
        public string Mode { get; set; } // payment_mode 

        /// <summary>
        /// Reference and ReferenceNumber are separate properties with separate attribute strings,
        /// and nothing here copies one into the other.
        /// </summary>
        [ModelProperty("Reference", eCRUD.Select)]
        public string Reference { get; set; } //reference_number

        [ModelProperty("Account", eCRUD.Select)]
        public string Account { get; set; } //account_name

        [ModelProperty("Description", eCRUD.Select)]
        public string Description { get; set; }//description

        [ModelProperty("ReferenceNumber", eCRUD.Select)]
        public string ReferenceNumber { get; set; }//reference_number        

        //Payment Made
        [ModelProperty("IsPaid", eCRUD.Select)]
        public bool IsPaid { get; set; }//is_paid              

        [ModelProperty("ZohoBankAccountId", eCRUD.Select)]
        public string ZohoBankAccountId { get; set; }//paid_through_account_id

        [ModelProperty("ZohoBankAccountName", eCRUD.Select)]
        public string ZohoBankAccountName { get; set; }//paid_through_account_name        
        
        /// <summary>
        /// ChequeStatus is free text rather than an enum, and string == in C# is ordinal and
        /// case-sensitive, so comparisons must match the stored spelling exactly.
        /// </summary>
        [ModelProperty("ChequeStatus", eCRUD.Select)]
        public string ChequeStatus { get; set; } //cheque_status
    }
}
