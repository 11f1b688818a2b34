/*
 * Holds one head row of a payment schedule. Organization, Group, PaymentDate, Party and Total are
 * tagged eCRUD.InsertSelectDeleteUpdate, while Address and Status are tagged eCRUD.Select alone.
 */
using System;
using System.Data;
using System.Linq;
using Utility;

namespace BOL.BooksReport
{
    [Model("PaymentScheduleHead", true)]
    public class PaymentScheduleHead : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)]
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrganizationName { get; set; }

        [ModelProperty("Group", eCRUD.InsertSelectDeleteUpdate)]
        public string Group { get; set; }

        /// <summary>
        /// PaymentDate is a non-nullable DateTime, so an unset date reads as DateTime.MinValue
        /// rather than null, and any check for a missing date must compare against that value.
        /// </summary>
        [ModelProperty("PaymentDate", eCRUD.InsertSelectDeleteUpdate)]
        public DateTime PaymentDate { get; set; }

        [ModelProperty("Party", eCRUD.InsertSelectDeleteUpdate)]
        public string Party { get; set; }

        [ModelProperty("Total", eCRUD.InsertSelectDeleteUpdate)]
        public double Total { get; set; }

        [ModelProperty("Address", eCRUD.Select)]
        public string Address { get; set; }

        [ModelProperty("Status", eCRUD.Select)]
        public string Status { get; set; }
    }
}
