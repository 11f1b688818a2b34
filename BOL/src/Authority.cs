/*
 * Permission flags for viewing, adding or editing, and deleting, with an optional expiry date.
 */
using System;
using System.Management;
using System.Web;

namespace BOL
{
    public class Authority
    {
        public bool IsView { get; set; }
        public bool IsAddEdit { get; set; }
        public bool IsDelete { get; set; }
        public DateTime? ExpiryDate { get; set; }
    }
}
