/*
 * Turns a list of records into a DataTable and reduces it to a fixed set of common column names.
 * It renames each recognized source field according to the voucher type and removes every column
 * it does not recognize, so callers get the same names (Date, Total, VoucherNumber, ZID,
 * ContactName and so on) whatever the record type.
 */
using System.Data;
using System.Collections.Generic;
using Utility;
using BOL;

namespace ZBtoTally.Api.Tally
{
    public static class VoucherMapper
    {
        /// <summary>
        /// The source field a common name comes from depends on VoucherType. The same field can be
        /// kept for one type and dropped for another, such as amount, which is kept for Receipt and
        /// dropped for Sales.
        /// </summary>
        public static DataTable LstToVoucherDt<T>(List<T> lstModule, eVoucherType VoucherType)
        {
            List<string> lstDateColumns = new List<string>();
            DataTable dt = ZU.lsttoDataTable(lstModule, ref lstDateColumns);

            // After RemoveAt, the decrement makes the loop look at the index again, where the next
            // column now sits. For [date, foo, total], foo at index 1 is removed, i drops back to
            // 0, then moves to 1, which is now total.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // A failing rename is swallowed per column. DataColumnCollection throws
                // DuplicateNameException when a name is already taken, so for an Expense with both
                // account_id and vendor_id the second rename fails and that column stays as
                // vendor_id.
                try
                {
                    #region [Columns]
                    // The date field is matched for every type, journal_date only for journal
                    // vouchers. For other types journal_date matches no branch and is removed.
                    if (dt.Columns[i].ColumnName == CS.date || (VoucherType == eVoucherType.JournalVoucher && dt.Columns[i].ColumnName == CS.journal_date))
                    {
                        dt.Columns[i].ColumnName = dt.Columns[i].Caption = CS.Date;
                    }
                    else if (((VoucherType == eVoucherType.Payment || VoucherType == eVoucherType.Purchases || VoucherType == eVoucherType.Sales || VoucherType == eVoucherType.CreditNote || VoucherType == eVoucherType.JournalVoucher || VoucherType == eVoucherType.VendorCredit || VoucherType == eVoucherType.Estimate)
                        && dt.Columns[i].ColumnName == CS.total) || ((VoucherType == eVoucherType.PaymentMade || VoucherType == eVoucherType.Receipt || VoucherType == eVoucherType.CreditNoteRefund || VoucherType == eVoucherType.Expense || VoucherType == eVoucherType.BankTransaction) && dt.Columns[i].ColumnName == CS.amount))
                    {
                        // Total comes from total for one group of types and from amount for the
                        // other. For any type in neither group, such as Item, both fields fall
                        // through to removal. Only Date and Total also set Caption.
                        dt.Columns[i].ColumnName = dt.Columns[i].Caption = CS.Total;
                    }
                    else if (dt.Columns[i].ColumnName == CS.invoice_number || dt.Columns[i].ColumnName == CS.bill_number
                        || dt.Columns[i].ColumnName == CS.payment_number || dt.Columns[i].ColumnName == CS.creditnote_number
                        || dt.Columns[i].ColumnName == CS.vendor_credit_number || dt.Columns[i].ColumnName == CS.entry_number
                        || dt.Columns[i].ColumnName == CS.estimate_number)
                    {
                        // Document-number fields become VoucherNumber for every voucher type.
                        dt.Columns[i].ColumnName = CS.VoucherNumber;
                    }
                    else if (dt.Columns[i].ColumnName == CS.VoucherType)
                    {
                        // This branch leaves the name unchanged; matching it keeps the column out
                        // of the final removal branch.
                        dt.Columns[i].ColumnName = CS.VoucherType;
                    }
                    else if (VoucherType == eVoucherType.Item && dt.Columns[i].ColumnName == CS.name)
                    {
                        // The item branches below apply only to Item records, except created_time,
                        // which is also kept for Estimate and Contact.
                        dt.Columns[i].ColumnName = CS.ItemName;
                    }
                    else if ((VoucherType == eVoucherType.Item || VoucherType == eVoucherType.Estimate || VoucherType == eVoucherType.Contact) && dt.Columns[i].ColumnName == CS.created_time)
                    {
                        dt.Columns[i].ColumnName = CS.CreatedTime;
                    }
                    else if (VoucherType == eVoucherType.Item && dt.Columns[i].ColumnName == CS.sku)
                    {
                        dt.Columns[i].ColumnName = CS.SKU;
                    }
                    else if (dt.Columns[i].ColumnName == CS.invoice_id || dt.Columns[i].ColumnName == CS.bill_id || dt.Columns[i].ColumnName == CS.payment_id
                         || dt.Columns[i].ColumnName == CS.creditnote_id || dt.Columns[i].ColumnName == CS.vendor_credit_id || dt.Columns[i].ColumnName == CS.journal_id
                          || dt.Columns[i].ColumnName == CS.expense_id || dt.Columns[i].ColumnName == CS.transaction_id
                          || dt.Columns[i].ColumnName == CS.item_id || dt.Columns[i].ColumnName == CS.contact_id || dt.Columns[i].ColumnName == CS.estimate_id)
                    {
                        // Every record id field becomes ZID, including contact_id for Contact
                        // records.
                        dt.Columns[i].ColumnName = CS.ZID;
                    }
                    else if (VoucherType == eVoucherType.Expense
                    && (dt.Columns[i].ColumnName == CS.account_id || dt.Columns[i].ColumnName == CS.vendor_id || dt.Columns[i].ColumnName == CS.customer_id))
                    {
                        // For any type other than Expense, these three id fields are removed.
                        dt.Columns[i].ColumnName = CS.ContactId;
                    }
                    else if ((VoucherType == eVoucherType.Expense || VoucherType == eVoucherType.CreditNoteRefund)
                        && dt.Columns[i].ColumnName == CS.account_name)
                    {
                        dt.Columns[i].ColumnName = CS.ContactName;
                    }
                    else if (((VoucherType == eVoucherType.Payment || VoucherType == eVoucherType.PaymentMade || VoucherType == eVoucherType.Receipt ||
                        VoucherType == eVoucherType.Purchases || VoucherType == eVoucherType.Sales || VoucherType == eVoucherType.CreditNote || VoucherType == eVoucherType.VendorCredit
                        || VoucherType == eVoucherType.Estimate)
                      && (dt.Columns[i].ColumnName == CS.customer_name || dt.Columns[i].ColumnName == CS.vendor_name))
                      || ((VoucherType == eVoucherType.Contact) && dt.Columns[i].ColumnName == CS.contact_name))
                    {
                        // Customer or vendor names are kept for the listed voucher types,
                        // contact_name only for Contact.
                        dt.Columns[i].ColumnName = CS.ContactName;
                    }
                    else if (dt.Columns[i].ColumnName == CS.last_modified_time)
                    {
                        dt.Columns[i].ColumnName = CS.LastModified;
                    }
                    else if (dt.Columns[i].ColumnName == CS.status)
                    {
                        dt.Columns[i].ColumnName = CS.Status;
                    }
                    else if (dt.Columns[i].ColumnName == CS.branch_name || dt.Columns[i].ColumnName == CS.location_name)
                    {
                        // The first of branch_name or location_name becomes BranchName, and any
                        // later one is removed, because Contains then finds BranchName.
                        if (dt.Columns.Contains(CS.BranchName))
                        {
                            dt.Columns.RemoveAt(i);
                            i--;
                        }
                        else
                            dt.Columns[i].ColumnName = CS.BranchName;
                    }
                    else if (dt.Columns[i].ColumnName == CS.reference_number)
                    {
                        dt.Columns[i].ColumnName = CS.Reference;
                    }
                    else
                    {
                        // Any column that matched no branch is removed.
                        dt.Columns.RemoveAt(i);
                        i--;
                    }
                    #endregion [Columns]
                }
                catch 
                { 
                }
            }
            // The returned table keeps its rows and holds only the renamed columns, plus any whose
            // rename threw.
            return dt;
        }
    }
}
