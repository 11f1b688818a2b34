/*
 * Builds the column layout for one report by calling CustomReport.AddColumnToGridHelper once per
 * column. Each call gets a GridHelper that holds the column name, and optionally a title, sort
 * position, alignment, grouping, visibility and summary settings. The Report value picks which
 * switch case runs. Each case lists that report's columns in the order they are passed on. If
 * IsLoadDefaultReport is true, the table is first swapped for an empty copy with the same schema.
 * The same flag then goes to every add call, so the callee sees the caller's flag unchanged. The
 * alignment, yes/no and summary codes are plain local ints shared by all cases.
 */
using System.Data;

namespace BOL
{
    public partial class BU
    {
        /// <summary>
        /// Returns nothing; the only output goes through dtGridHelper and through whatever
        /// AddColumnToGridHelper does with it. dtGridHelper is passed by ref twice: once into this
        /// method, so the caller's variable sees the clone made below, and again into each add
        /// call. Any table that callee puts in that variable therefore also reaches the caller.
        /// Report only picks the case here, but it is also passed into every add call.
        /// </summary>
        public static void SetDefaultReportFormat(ref DataTable dtGridHelper, ePage Report, bool IsLoadDefaultReport)
        {
            // DataTable.Clone copies the columns and constraints but no rows, so a default load
            // starts from an empty table with the caller's schema. The caller's original table
            // object is not touched; only the ref variable is pointed at the new table. If the
            // flag is false, the incoming table and its rows go to the add calls as they are. A
            // null table with the flag true throws NullReferenceException here, before any column
            // is added.
            if (IsLoadDefaultReport) dtGridHelper = dtGridHelper.Clone();

            // Alignment codes are stored as plain numbers, not an enum: left is 0, right is 1 and
            // centre is 2. An entry that sets eAlignment = eRight therefore stores 1 in that
            // property. Whatever reads these rows must use the same mapping. An entry that does
            // not set eAlignment keeps whatever value GridHelper gives the property on its own.
            int eCenter = 2;
            int eLeft = 0;
            int eRight = 1;

            // Yes is 1 and no is 2, so 0 means neither. A flag left out of an initializer is not
            // the same as one set to eNo: it keeps GridHelper's own value, and this method never
            // sets it. For example, the customer entry in the pending sales case sets eGroup = eNo
            // and stores 2, while most other columns leave eGroup unset.
            int eYes = 1;
            int eNo = 2;

            // Summary codes: sum is 1, average is 2 and count is 3. Only the Number columns of the
            // outward and inward supply cases use count. Columns without eSummary keep
            // GridHelper's own value. These codes share numbers with the alignment and yes/no
            // codes, so a stored 1 means sum, right or yes depending on which property holds it.
            int eSum = 1;
            int eAverage = 2;
            int eCount = 3;

            switch (Report)
            {
                // Three nested groups: customer with GroupSrNo 1, item series with 2 and unit with
                // 3. All three sit on HeaderRow 1, and only the customer group sets eGroupSummary.
                // The visible columns are order number, date, rate, quantity, item total, item tax
                // and item amount. Total, adjustment, subtotal, tax total, description and amount
                // are added hidden.
                case ePage.SalesOrderDetail:
                    // Traced values for this entry: SortOrder 1, eGroup 1 (yes), eShowColumn 2
                    // (no), GroupSrNo 1, HeaderRow 1 and eGroupSummary 1 (yes). Its eAlignment and
                    // eSummary are left out and keep GridHelper's own values.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.customer_name, SortOrder = 1, ColumnTitle = "Customer", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.cf_Series, SortOrder = 2, ColumnTitle = "Item", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // SortOrder is 13 even though this is the third column passed in, so SortOrder
                    // is a separate value from call order. The two can differ within one case.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unit, SortOrder = 13, ColumnTitle = "Unit", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.salesorder_number, SortOrder = 3, ColumnTitle = "SO_No" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The date column is the only entry in this case with eSummaryTitle set. Every
                    // case that uses eSummaryTitle sets it on one column at most, usually a date
                    // or due-days column.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 4, ColumnTitle = "Date", eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Rate is averaged, not summed. It stores eAlignment 1 (right) and eSummary 2
                    // (average). The quantity and amount columns below store eSummary 1 (sum).
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.rate, SortOrder = 5, ColumnTitle = "Rate", eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity, SortOrder = 6, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.item_total, SortOrder = 7, ColumnTitle = "ItemTotal", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.ItemTax and CS.ItemAmount are mixed-case members, while their neighbours
                    // are lower-case members such as CS.item_total. The name passed is exactly the
                    // member given here.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, SortOrder = 8, ColumnTitle = "TaxAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, SortOrder = 9, ColumnTitle = "ItemAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Total is hidden but still carries centre alignment (2). Alignment and
                    // summary codes are stored on hidden entries as well as visible ones.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 10, ColumnTitle = "Total", eAlignment = eCenter, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.adjustment, SortOrder = 11, ColumnTitle = "Adj", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Subtotal, tax total and description are hidden yet carry eSummary 2
                    // (average), and description is left-aligned (0). Amount, hidden as well,
                    // carries sum (1).
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.sub_total, SortOrder = 12, ColumnTitle = "SubTotal", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_total, SortOrder = 14, ColumnTitle = "TotalTax", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.description, SortOrder = 15, ColumnTitle = "Desc", eShowColumn = eNo, eAlignment = eLeft, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.amount, SortOrder = 16, ColumnTitle = "Amount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // The pending layout groups by item series first (GroupSrNo 1) and keeps customer
                // as a visible, ungrouped column. Only the first three entries set ColumnSrNo (1,
                // 2, 3); the rest keep GridHelper's own value for it.
                case ePage.SalesOrderPending:
                    // Traced values: ColumnSrNo 1, SortOrder 1, eGroup 1, eShowColumn 2, GroupSrNo
                    // 1, HeaderRow 1. Unlike the detail case's first group, this entry leaves
                    // eGroupSummary unset.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.cf_Series, ColumnSrNo = 1, SortOrder = 1, ColumnTitle = "Item", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Customer sets eGroup 2 (no) and eShowColumn 1 (yes) explicitly, and gives no
                    // GroupSrNo or HeaderRow. Because of this, the group numbers in this case are
                    // 1 and 3, with no entry using GroupSrNo 2.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.customer_name, ColumnSrNo = 2, SortOrder = 2, ColumnTitle = "Customer", eGroup = eNo, eShowColumn = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unit, ColumnSrNo = 3, SortOrder = 13, ColumnTitle = "Unit", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.salesorder_number, SortOrder = 3, ColumnTitle = "SO_No" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 4, ColumnTitle = "Date", eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.rate, SortOrder = 5, ColumnTitle = "Rate", eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity, SortOrder = 7, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The delivered and pending quantity columns come from CS.Odelivered_quantity
                    // and CS.Opending_quantity. Both are visible, right-aligned (1) and summed
                    // (1). Only the two pending layouts use these members.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Odelivered_quantity, SortOrder = 8, ColumnTitle = "Delivered", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Opending_quantity, SortOrder = 9, ColumnTitle = "Pending", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Item total, item tax and item amount are hidden here with eShowColumn 2, but
                    // they keep their sum codes. In the detail layout above, the same three
                    // members are visible.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.item_total, SortOrder = 10, ColumnTitle = "ItemTotal", eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, SortOrder = 11, ColumnTitle = "TaxAmount", eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, SortOrder = 12, ColumnTitle = "ItemAmount", eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Total, adjustment, subtotal, tax total, description and amount are hidden,
                    // with the same alignment and summary codes as in the detail layout. Their
                    // SortOrder values run from 13 to 18 here.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 13, ColumnTitle = "Total", eAlignment = eCenter, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.adjustment, SortOrder = 14, ColumnTitle = "Adj", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.sub_total, SortOrder = 15, ColumnTitle = "SubTotal", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_total, SortOrder = 16, ColumnTitle = "TotalTax", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.description, SortOrder = 17, ColumnTitle = "Desc", eShowColumn = eNo, eAlignment = eLeft, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.amount, SortOrder = 18, ColumnTitle = "Amount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Only the two pending layouts add the invoice number, and it is hidden
                    // (eShowColumn 2) with no alignment or summary set.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.invoice_number, SortOrder = 19, ColumnTitle = "Invoice", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // The summary layout has four entries. The customer group has a group summary,
                // followed by visible order number, date and total. Date carries the summary
                // title, and total is the only summed column.
                case ePage.SalesOrderSummary:
                    // This hidden grouping entry still sets centre alignment (2). It shares
                    // GroupSrNo 1, HeaderRow 1 and eGroupSummary 1 with the detail layout's
                    // customer group.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.customer_name, SortOrder = 1, ColumnTitle = "Customer", eAlignment = eCenter, eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.salesorder_number, SortOrder = 2, ColumnTitle = "SO_No", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 3, ColumnTitle = "Date", eAlignment = eCenter, eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Total is visible, right-aligned (1) and summed (1) here. In the detail and
                    // pending layouts the same CS.total member is hidden and centre-aligned with
                    // no summary.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 4, ColumnTitle = "Total", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // The invoice layout uses mixed-case members such as CS.Party, CS.Date and
                // CS.Number. C# identifiers are case-sensitive, so CS.Date is a different member
                // from the CS.date used by the order layouts. Four entries group: party, mobile,
                // address and item.
                case ePage.invoiceDetail:
                    // Party opens group 1 on HeaderRow 1 and is the only group entry here that
                    // sets eGroupSummary to yes (1). Mobile and address set it to no (2)
                    // explicitly.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Party, SortOrder = 1, ColumnTitle = "Customer", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Mobile, SortOrder = 2, ColumnTitle = "Mobile", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Address uses HeaderRow 2 while party and mobile use HeaderRow 1. The header
                    // values of one layout can therefore span more than one row.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Address, SortOrder = 3, ColumnTitle = "Address", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 2, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Date, invoice number and doc are visible and centre-aligned (2), with no
                    // summary set. Their SortOrder values are 2, 3 and 4.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Date, SortOrder = 2, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Number, SortOrder = 3, ColumnTitle = "Invoice_No", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Doc, SortOrder = 4, ColumnTitle = "Doc", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Item is added after the visible date, number and doc columns. It sets
                    // GroupSrNo 2 and HeaderRow 1, the same pair the mobile entry uses.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Item, SortOrder = 2, ColumnTitle = "Item", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Qty is passed before Rate, with SortOrder 6 against Rate's 5. Qty is summed
                    // (1) and Rate is averaged (2).
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Qty, SortOrder = 6, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Rate, SortOrder = 5, ColumnTitle = "Rate", eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTotal, SortOrder = 7, ColumnTitle = "ItemTotal", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The discount percentage is right-aligned but sets no eSummary. The discount
                    // amount below it is summed.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.DiscountPerc, SortOrder = 8, ColumnTitle = "DiscPerc", eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.DiscountAmount, SortOrder = 9, ColumnTitle = "DiscAmt", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTotal, SortOrder = 10, ColumnTitle = "ItemTotal", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, SortOrder = 11, ColumnTitle = "TaxAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, SortOrder = 12, ColumnTitle = "ItemAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The title is the same CS.SalesPerson value used as the column name, so a
                    // change to that member changes both the name and the title of this hidden
                    // column.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SalesPerson, SortOrder = 13, ColumnTitle = CS.SalesPerson, eGroup = eNo, eShowColumn = eNo, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Tax percentage and tax name are hidden. They set eGroup, eShowColumn and
                    // eGroupSummary to no (2) explicitly rather than leaving them unset.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_percentage, SortOrder = 14, ColumnTitle = "Tax", eGroup = eNo, eShowColumn = eNo, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_name, SortOrder = 15, ColumnTitle = "GST", eGroup = eNo, eShowColumn = eNo, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // The invoice summary repeats the party, mobile and address groups of the invoice
                // detail layout, with the same GroupSrNo and HeaderRow values. It then adds
                // per-invoice age, total, payment, credit and due columns.
                case ePage.invoiceSummary:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Party, SortOrder = 1, ColumnTitle = "Customer", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Mobile, SortOrder = 2, ColumnTitle = "Mobile", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Address, SortOrder = 3, ColumnTitle = "Address", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 2, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Date, SortOrder = 2, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Number, SortOrder = 3, ColumnTitle = "Invoice_No", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Doc, SortOrder = 4, ColumnTitle = "Doc", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Age, status, due date and due days are centre-aligned (2). Due days is the
                    // only column here that carries the summary title.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Age, SortOrder = 5, ColumnTitle = "Age", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Total is right-aligned but sets no eSummary. Paid, remaining, receipt and
                    // credit note below it are each summed (1).
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 6, ColumnTitle = "Total", eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Paid, SortOrder = 7, ColumnTitle = "Paid", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Remaining, SortOrder = 8, ColumnTitle = "Remaining", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.PaymentReceived is titled "Receipt" here but "Received" in the payment
                    // summary layout. The title is set per report, not per member.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PaymentReceived, SortOrder = 9, ColumnTitle = "Receipt", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CrNote, SortOrder = 10, ColumnTitle = "CrNote", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Status, SortOrder = 10, ColumnTitle = "Status", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.DueDate, SortOrder = 11, ColumnTitle = "DueDate", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.DueDays, SortOrder = 12, ColumnTitle = "DueDays", eAlignment = eCenter, eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.Adjustment is a different identifier from the lower-case CS.adjustment
                    // used by the order and bill layouts.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Adjustment, SortOrder = 13, ColumnTitle = "Adj", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SalesPerson, SortOrder = 13, ColumnTitle = CS.SalesPerson, eGroup = eNo, eShowColumn = eNo, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // Six flat columns: no entry sets eGroup, eShowColumn or SortOrder beyond 1 to 6.
                // Contact and mobile leave alignment and summary unset, and the four amount
                // columns are each summed and right-aligned.
                case ePage.Outstanding:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.contact_name, SortOrder = 1, ColumnTitle = "Contact" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.mobile, SortOrder = 2, ColumnTitle = "Mobile" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // This entry stores eSummary 1 and eAlignment 1. Both are 1 but come from
                    // separate code sets, so 1 here means sum in one property and right in the
                    // other.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.outstanding_receivable_amount, SortOrder = 3, ColumnTitle = "Receivable", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unused_credits_receivable_amount, SortOrder = 4, ColumnTitle = "Customer_Cr", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.outstanding_payable_amount, SortOrder = 5, ColumnTitle = "Payable", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unused_credits_payable_amount, SortOrder = 6, ColumnTitle = "Vendor_Cr", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // The bill layout groups by vendor (1), item series (2), GST number (2) and unit
                // (3), all hidden on HeaderRow 1. Only vendor sets the group summary.
                case ePage.BillDetail:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.vendor_name, SortOrder = 1, ColumnTitle = "Vendor", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.cf_Series, SortOrder = 2, ColumnTitle = "Item", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The GST number entry uses the same SortOrder 2 and GroupSrNo 2 as the item
                    // series entry just before it.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.gst_no, SortOrder = 2, ColumnTitle = "GSTIN", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unit, SortOrder = 13, ColumnTitle = "Unit", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The bill number takes the place of the order number used in the order
                    // layouts. It sets no alignment or summary.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.bill_number, SortOrder = 3, ColumnTitle = "Bill_No" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 4, ColumnTitle = "Date", eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.rate, SortOrder = 5, ColumnTitle = "Rate", eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity, SortOrder = 6, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.item_total, SortOrder = 7, ColumnTitle = "ItemTotal", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, SortOrder = 8, ColumnTitle = "TaxAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The tax percentage is visible and right-aligned with no summary set. It
                    // shares SortOrder 8 with the tax amount column above it.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_percentage, SortOrder = 8, ColumnTitle = "Tax", eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, SortOrder = 9, ColumnTitle = "ItemAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The hidden columns here match the order detail layout apart from the
                    // adjustment entry, which is not added in this case.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 10, ColumnTitle = "Total", eAlignment = eCenter, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.sub_total, SortOrder = 12, ColumnTitle = "SubTotal", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_total, SortOrder = 14, ColumnTitle = "TotalTax", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.description, SortOrder = 15, ColumnTitle = "Desc", eShowColumn = eNo, eAlignment = eLeft, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.amount, SortOrder = 16, ColumnTitle = "Amount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // Nine entries in this order: vendor group with group summary, then bill number,
                // date, status, due date, due days, total, balance and adjustment. Due days
                // carries the summary title; the date column does not set it.
                case ePage.BillSummary:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.vendor_name, SortOrder = 1, ColumnTitle = "Vendor", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.bill_number, SortOrder = 2, ColumnTitle = "Bill_No", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 3, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Status, due date and due days use the lower-case CS.status, CS.due_date and
                    // CS.due_days. They are not the mixed-case members used in the invoice
                    // summary.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.status, SortOrder = 7, ColumnTitle = "Status", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.due_date, SortOrder = 8, ColumnTitle = "Due_Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.due_days, SortOrder = 9, ColumnTitle = "Due_Days", eAlignment = eCenter, eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Total sets eShowColumn 1 (yes) explicitly. It is right-aligned and summed.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 10, ColumnTitle = "Total", eAlignment = eRight, eSummary = eSum, eShowColumn = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.balance is shown under the title "Remaining" and is summed. The
                    // adjustment entry after it is hidden with SortOrder 11, the same SortOrder as
                    // the balance entry.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.balance, SortOrder = 11, ColumnTitle = "Remaining", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.adjustment, SortOrder = 11, ColumnTitle = "Adj", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // The purchase order layout follows the sales order detail layout entry for entry.
                // Vendor takes the place of customer, CS.PurchaseOrder_number takes the place of
                // the sales order number, and a hidden received-quantity column is added.
                case ePage.PurchaseOrderDetail:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.vendor_name, SortOrder = 1, ColumnTitle = "Vendor", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.cf_Series, SortOrder = 2, ColumnTitle = "Item", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unit, SortOrder = 13, ColumnTitle = "Unit", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PurchaseOrder_number, SortOrder = 3, ColumnTitle = "PO_No" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 4, ColumnTitle = "Date", eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.rate, SortOrder = 5, ColumnTitle = "Rate", eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity, SortOrder = 6, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.item_total, SortOrder = 7, ColumnTitle = "ItemTotal", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, SortOrder = 8, ColumnTitle = "TaxAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, SortOrder = 9, ColumnTitle = "ItemAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 10, ColumnTitle = "Total", eAlignment = eCenter, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.adjustment, SortOrder = 11, ColumnTitle = "Adj", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.sub_total, SortOrder = 12, ColumnTitle = "SubTotal", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_total, SortOrder = 14, ColumnTitle = "TotalTax", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The received quantity sets no SortOrder, unlike every other entry in this
                    // case. Its SortOrder keeps GridHelper's own value. It is hidden,
                    // right-aligned and summed.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity_received, ColumnTitle = "Received", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.description, SortOrder = 15, ColumnTitle = "Desc", eShowColumn = eNo, eAlignment = eLeft, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.amount, SortOrder = 16, ColumnTitle = "Amount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // The pending purchase order layout follows the pending sales order layout. Vendor
                // is the visible ungrouped column, and item series and unit are groups 1 and 3.
                case ePage.PurchaseOrderPending:
                    // Traced values: ColumnSrNo 1, SortOrder 1, eGroup 1, eShowColumn 2, GroupSrNo
                    // 1, HeaderRow 1. These are the same as the sales pending item entry.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.cf_Series, ColumnSrNo = 1, SortOrder = 1, ColumnTitle = "Item", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.vendor_name, ColumnSrNo = 2, SortOrder = 2, ColumnTitle = "Vendor", eGroup = eNo, eShowColumn = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unit, ColumnSrNo = 3, SortOrder = 13, ColumnTitle = "Unit", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PurchaseOrder_number, SortOrder = 3, ColumnTitle = "PO_No" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 4, ColumnTitle = "Date", eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.rate, SortOrder = 5, ColumnTitle = "Rate", eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity, SortOrder = 7, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The same CS.Odelivered_quantity and CS.Opending_quantity members as the
                    // sales pending layout are used here, under the same titles.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Odelivered_quantity, SortOrder = 8, ColumnTitle = "Delivered", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Opending_quantity, SortOrder = 9, ColumnTitle = "Pending", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.item_total, SortOrder = 10, ColumnTitle = "ItemTotal", eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, SortOrder = 11, ColumnTitle = "TaxAmount", eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, SortOrder = 12, ColumnTitle = "ItemAmount", eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 13, ColumnTitle = "Total", eAlignment = eCenter, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.adjustment, SortOrder = 14, ColumnTitle = "Adj", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.sub_total, SortOrder = 15, ColumnTitle = "SubTotal", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_total, SortOrder = 16, ColumnTitle = "TotalTax", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.description, SortOrder = 17, ColumnTitle = "Desc", eShowColumn = eNo, eAlignment = eLeft, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.amount, SortOrder = 18, ColumnTitle = "Amount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // As in the sales pending layout, the invoice number is added last and hidden,
                    // with SortOrder 19.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.invoice_number, SortOrder = 19, ColumnTitle = "Invoice", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // The purchase order summary follows the sales order summary, with vendor as the
                // group and the PO number as the document column. Total is the only summed column.
                case ePage.PurchaseOrderSummary:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.vendor_name, SortOrder = 1, ColumnTitle = "Vendor", eAlignment = eCenter, eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PurchaseOrder_number, SortOrder = 2, ColumnTitle = "PO_No", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 3, ColumnTitle = "Date", eAlignment = eCenter, eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, SortOrder = 4, ColumnTitle = "Total", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // No entry in this case sets SortOrder, so every column keeps GridHelper's own
                // value. Vendor is the only group. Item and unit are plain visible columns here
                // rather than groups.
                case ePage.PendingReceive:
                    // The vendor group sets GroupSrNo 1, HeaderRow 1 and group summary yes, but
                    // unlike most first groups it sets no SortOrder.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.vendor_name, ColumnTitle = "Vendor", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1, eGroupSummary = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PurchaseOrder_number, ColumnTitle = "PO_No" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, ColumnTitle = "Date", eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Item series and unit are passed with only a name and title. Visibility,
                    // alignment and summary keep GridHelper's own values.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.cf_Series, ColumnTitle = "Item" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.unit, ColumnTitle = "Unit" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.quantity_received, ColumnTitle = "Received", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.pendingQuantity is a different member from the CS.Opending_quantity used
                    // by the pending order layouts, though both are titled "Pending".
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.pendingQuantity, ColumnTitle = "Pending", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The description is visible and left-aligned (0) with no summary. In the
                    // order detail layouts the same member is hidden and carries an average code.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.description, ColumnTitle = "Desc", eAlignment = eLeft }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.rate, ColumnTitle = "Rate", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.item_total, ColumnTitle = "ItemTotal", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, ColumnTitle = "TaxAmount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, ColumnTitle = "ItemAmount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.total, ColumnTitle = "Total", eShowColumn = eNo, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.adjustment, ColumnTitle = "Adj", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The subtotal is hidden and right-aligned but sets no eSummary here. Tax
                    // total after it keeps the average code (2).
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.sub_total, ColumnTitle = "SubTotal", eShowColumn = eNo, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_total, ColumnTitle = "TotalTax", eShowColumn = eNo, eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.amount, ColumnTitle = "Amount", eShowColumn = eNo, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // The payment layout is flat with ten entries. Date is first and carries the
                // summary title, and only the received and paid amounts are summed.
                case ePage.PaymentSummary:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.date, SortOrder = 1, ColumnTitle = "Date", eAlignment = eCenter, eSummaryTitle = eYes }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PaymentNumber, SortOrder = 2, ColumnTitle = "No", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The party column is centre-aligned (2) here, while the outward and inward
                    // supply layouts leave CS.Party's alignment unset.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Party, SortOrder = 3, ColumnTitle = "Party", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PaymentReceived, SortOrder = 4, ColumnTitle = "Received", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PaymentMade, SortOrder = 5, ColumnTitle = "Paid", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Account, SortOrder = 6, ColumnTitle = "Account" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Mode, SortOrder = 7, ColumnTitle = "Mode" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.Reference is titled "Doc" here and CS.ReferenceNumber is titled "Ref".
                    // These two and the account, mode and description entries set no alignment.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Reference, SortOrder = 8, ColumnTitle = "Doc" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ReferenceNumber, SortOrder = 9, ColumnTitle = "Ref" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Description, SortOrder = 10, ColumnTitle = "Desc" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // The outward supply layout is flat with eleven entries: date, party and GST
                // number text columns, an invoice count, and summed quantity, taxable and tax
                // columns. SortOrder numbers run from 0 to 10.
                case ePage.OutwardSupply:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Date, SortOrder = 2, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Party, SortOrder = 3, ColumnTitle = "Party" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.GSTIN, SortOrder = 4, ColumnTitle = "GSTIN" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // This column stores eSummary 3 (count), not sum. Only this entry and the bill
                    // column of the inward layout use the count code.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Number, SortOrder = 1, ColumnTitle = "Invoice", eSummary = eCount }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Quantity has SortOrder 0, below the invoice number's 1, even though it is
                    // passed later. It is summed and right-aligned.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Quantity, SortOrder = 0, ColumnTitle = "Qty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Taxable, SortOrder = 5, ColumnTitle = "Taxable", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // SGST, CGST and IGST are separate columns, each summed and right-aligned,
                    // with the tax total and grand total after them.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SGST, SortOrder = 6, ColumnTitle = "SGST", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CGST, SortOrder = 7, ColumnTitle = "CGST", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.IGST, SortOrder = 8, ColumnTitle = "IGST", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TaxTotal, SortOrder = 9, ColumnTitle = "TaxTotal", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Total, SortOrder = 10, ColumnTitle = "Total", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // All twelve entries pass SortOrder 0. The layout matches outward supply, with the
                // number titled "Bill" and an extra summed discount amount column.
                case ePage.InwardSupply:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Date, SortOrder = 0, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Party, SortOrder = 0, ColumnTitle = "Party" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.GSTIN, SortOrder = 0, ColumnTitle = "GSTIN" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Like the invoice column of the outward layout, the bill number uses the
                    // count code (3), not sum.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Number, SortOrder = 0, ColumnTitle = "Bill", eSummary = eCount }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Quantity, SortOrder = 0, ColumnTitle = "Qty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Taxable, SortOrder = 0, ColumnTitle = "Taxable", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The discount amount is the one column the inward layout adds over the
                    // outward one. It is summed and right-aligned.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.DiscountAmount, SortOrder = 0, ColumnTitle = "DiscountAmt", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SGST, SortOrder = 0, ColumnTitle = "SGST", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CGST, SortOrder = 0, ColumnTitle = "CGST", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.IGST, SortOrder = 0, ColumnTitle = "IGST", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TaxTotal, SortOrder = 0, ColumnTitle = "TaxTotal", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Total, SortOrder = 0, ColumnTitle = "Total", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // Twelve entries. One hidden group titled "Mill" sets no GroupSrNo or HeaderRow.
                // Date, challan and bill are centre-aligned text columns, and eight piece and
                // quantity totals are each summed and right-aligned.
                case ePage.MillIssueStockStatus:
                    // This grouping entry sets only eGroup, eShowColumn and centre alignment.
                    // GroupSrNo, HeaderRow and eGroupSummary keep GridHelper's own values.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ContactName, ColumnTitle = "Mill", eShowColumn = eNo, eGroup = eYes, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.IssueDate, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ChallanNo, ColumnTitle = "Challan", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.BillNo, ColumnTitle = "Bill", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Issued pieces and quantity come first, then the returned pieces, returned
                    // quantity, received quantity and short, then the pending pieces and quantity.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalPiece, ColumnTitle = "IssPcs", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalQuantity, ColumnTitle = "IssQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnPiece, ColumnTitle = "RetPcs", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnQuantity, ColumnTitle = "RetQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnRecQuantity, ColumnTitle = "RecQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnShort, ColumnTitle = "Short", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.TotalPendignPiece and CS.TotalPendignQuantity are used under these exact
                    // names. The jobwork and inward stock layouts refer to the same quantity
                    // member.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalPendignPiece, ColumnTitle = "RemPcs", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalPendignQuantity, ColumnTitle = "RemQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;

                // No entry in this case sets ColumnTitle, so every title keeps GridHelper's own
                // value. Sales person and receive date are hidden groups. These are the only two
                // entries in the method that set eNewPageAfter, both to yes (1).
                case ePage.PurchaseReceives:
                    // This grouping entry sets eNewPageAfter = eYes (1) and centre alignment, with
                    // no GroupSrNo or HeaderRow. The receive date entry below sets the same flags.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SalesPerson, eShowColumn = eNo, eGroup = eYes, eNewPageAfter = eYes, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PRDate, eShowColumn = eNo, eGroup = eYes, eNewPageAfter = eYes, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The trailing comma inside the initializer braces is legal C# and sets
                    // nothing extra. The entry sets only the column name.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CustomerName, }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SONumber, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The sales order date sets eShowColumn 1 (yes) explicitly. Other visible
                    // columns here leave it unset.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SODate, eShowColumn = eYes, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemName }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Description }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Unit, }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The ordered and received quantities are right-aligned but set no summary, so
                    // no column in this layout carries a sum or average code.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SOQty, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PRQty, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PRNumber, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PONumber, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The total received quantity, PO date and PO quantity are added hidden, after
                    // the visible columns.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalRecQty, eAlignment = eRight, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PODate, eAlignment = eCenter, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.POQty, eAlignment = eRight, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // Grouped by customer (hidden), with no titles, sort orders or group numbers set.
                // The visible columns are date, number, credit, debit, reference and sales person.
                // Credit and debit are summed.
                case ePage.CustomerStatement:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Customer, eGroup = eYes, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Date, }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.No }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Cr, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Dr, eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Reference, }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SalesPerson, }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The amount and the sales order, invoice, credit note and payment groups of
                    // date, number and amount are all hidden. Within those groups, only the amount
                    // columns set right alignment.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Amount, eAlignment = eRight, eSummary = eSum, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SO_Date, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SO_No, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The SO, invoice and credit note amounts are summed (1) even though they are
                    // hidden.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SO_Amount, eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Inv_Date, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Inv_No, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Inv_Amount, eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CN_Date, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CN_No, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CN_Amount, eAlignment = eRight, eShowColumn = eNo, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Pay_Date, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Pay_No, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The paid amount is hidden and right-aligned but sets no eSummary, unlike the
                    // other three document amounts above it.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Paid_Amount, eAlignment = eRight, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Doc, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // Eight entries. One hidden group on CS.ContactName titled "Vepari", then inward
                // date, challan and five quantity columns. No entry in this case sets eAlignment
                // or eSummary.
                case ePage.MillInwardStockStatus:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ContactName, ColumnTitle = "Vepari", eGroup = eYes, eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The inward date sets no title. It keeps GridHelper's own value for the
                    // title, as the PurchaseReceives entries do.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.InwardDate }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ChallanNo, ColumnTitle = "Challan" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalQuantity, ColumnTitle = "InwardQty" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.TotalReturnQuantity is titled "FinishQty" here but "RetQty" in the issue
                    // layouts, so the same member can carry a different title in each report.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnQuantity, ColumnTitle = "FinishQty" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnRecQuantity, ColumnTitle = "RecQty" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnShort, ColumnTitle = "Short" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalPendignQuantity, ColumnTitle = "RemQty" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // Nine entries. This matches the mill issue layout without the three piece
                // columns. The group is again titled "Mill", and five quantity totals are summed
                // and right-aligned.
                case ePage.JobworkIssueStockStatus:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ContactName, ColumnTitle = "Mill", eShowColumn = eNo, eGroup = eYes, eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.IssueDate, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ChallanNo, ColumnTitle = "Challan", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.BillNo, ColumnTitle = "Bill", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalQuantity, ColumnTitle = "IssQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnQuantity, ColumnTitle = "RetQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnRecQuantity, ColumnTitle = "RecQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalReturnShort, ColumnTitle = "Short", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalPendignQuantity, ColumnTitle = "RemQty", eSummary = eSum, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // Three hidden groups: party (1) and mobile (2) on HeaderRow 1, and item (3) on
                // HeaderRow 2. None of them sets eGroupSummary. Only the first five entries set
                // SortOrder.
                case ePage.InvoicePriceHistory:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Party, SortOrder = 1, ColumnTitle = "Customer", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Mobile, SortOrder = 2, ColumnTitle = "Mobile", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The item group uses GroupSrNo 3 and HeaderRow 2, placing it below party and
                    // mobile. In the invoice detail layout, item shares group 2 with mobile
                    // instead.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Item, SortOrder = 2, ColumnTitle = "Item", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 2 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Date, SortOrder = 2, ColumnTitle = "Date", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Number, SortOrder = 3, ColumnTitle = "Invoice_No", eAlignment = eCenter }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // From here on no entry sets SortOrder. Quantity is summed, rate averaged, and
                    // the discount percentage has no summary.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Qty, ColumnTitle = "Qty", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Rate, ColumnTitle = "Rate", eAlignment = eRight, eSummary = eAverage }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTotal, ColumnTitle = "ItemTotal", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.DiscountPerc, ColumnTitle = "DiscPerc", eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.DiscountAmount, ColumnTitle = "DiscAmt", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTotal, ColumnTitle = "ItemTotal", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemTax, ColumnTitle = "TaxAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemAmount, ColumnTitle = "ItemAmount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Subtotal, tax total and total take their titles from the same CS members
                    // used as their names. They are right-aligned with no summary.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SubTotal, ColumnTitle = CS.SubTotal, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TaxTotal, ColumnTitle = CS.TaxTotal, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Total, ColumnTitle = CS.Total, eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Sales person, tax percentage and tax name are hidden. They set the group,
                    // visibility and group summary flags to no (2) explicitly.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SalesPerson, ColumnTitle = CS.SalesPerson, eGroup = eNo, eShowColumn = eNo, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_percentage, ColumnTitle = "Tax", eGroup = eNo, eShowColumn = eNo, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.tax_name, ColumnTitle = "GST", eGroup = eNo, eShowColumn = eNo, eGroupSummary = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // Six hidden groups numbered 1 to 6. Component item, bundle number and bundle
                // quantity are on HeaderRow 1, and total cost, date and component SKU are on
                // HeaderRow 2. No entry in this case sets a summary code.
                case ePage.BundleCostDetail:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CItem, SortOrder = 1, ColumnTitle = "CItem", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.BundleNo, SortOrder = 2, ColumnTitle = "BundleNo", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 2, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.BundleQty, SortOrder = 2, ColumnTitle = "BundleQty", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 3, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // Total cost starts HeaderRow 2 with GroupSrNo 4. The date and CSKU entries
                    // after it continue with 5 and 6.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.TotalCost, SortOrder = 3, ColumnTitle = "TotalCost", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 4, HeaderRow = 2 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Date, SortOrder = 3, ColumnTitle = "Date", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 5, HeaderRow = 2 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CSKU, SortOrder = 3, ColumnTitle = "CSKU", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 6, HeaderRow = 2 }, Report, ref dtGridHelper, IsLoadDefaultReport);

                    // The visible columns after the groups are item, quantity, unit, cost, item
                    // cost and SKU. Quantity, cost and item cost are right-aligned (1).
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Item, ColumnTitle = "Item" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Qty, ColumnTitle = "Qty", eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Unit, ColumnTitle = "Unit" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Cost, ColumnTitle = "Cost", eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ItemCost, ColumnTitle = "ItemCost", eAlignment = eRight }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SKU, ColumnTitle = "SKU" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The component unit is hidden with SortOrder 2 and sets no group flag, so it
                    // is not one of the group headers above.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.CUnit, SortOrder = 2, ColumnTitle = "CUnit", eShowColumn = eNo }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    break;
                // Grouped by CS.SettingName, titled "Bank", on group 1 and HeaderRow 1. Nine
                // visible cheque and payee detail columns follow, then six hidden columns. Amount
                // is the only summed column.
                case ePage.ChequeReport:
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SettingName, ColumnTitle = "Bank", eGroup = eYes, eShowColumn = eNo, GroupSrNo = 1, HeaderRow = 1 }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The cheque number is the only visible column besides the amount that sets a
                    // SortOrder, here 1.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ChequeNumber, SortOrder = 1, ColumnTitle = "Cheque_No" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.strChequeDate, ColumnTitle = "Cheque_date" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.PayeeName, ColumnTitle = "Supplier_Name" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.AccountHolderName, ColumnTitle = "Account_Holder_Name" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SupplierBankName, ColumnTitle = "Supplier_Bank_Name" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SupplierAccountNo, ColumnTitle = "Supplier_Account_No." }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SupplierBankIFSCCode, ColumnTitle = "Supplier_Bank_IFSC_Code" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The amount is titled "Total_Amount", right-aligned (1) and summed (1), with
                    // SortOrder 9.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Amount, SortOrder = 9, ColumnTitle = "Total_Amount", eAlignment = eRight, eSummary = eSum }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.AuthorisedSignatory, ColumnTitle = "Authorised_Signatory" }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // The hidden trailing columns are all left-aligned (0). Contact name and
                    // description set titles, and subtag and FromTodate set none.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.contact_name, ColumnTitle = "contact_name", eShowColumn = eNo, eAlignment = eLeft }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.Description, ColumnTitle = "Desc", eShowColumn = eNo, eAlignment = eLeft }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.ChequeStatus, ColumnTitle = "Desc", eShowColumn = eNo, eAlignment = eLeft }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.SettingName, ColumnTitle = "Bank", eShowColumn = eNo, eAlignment = eLeft }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // CS.subtag and CS.FromTodate are passed with only a name, hidden flag and
                    // left alignment. They are the last two columns of the cheque layout.
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.subtag, eShowColumn = eNo, eAlignment = eLeft }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    CustomReport.AddColumnToGridHelper(new GridHelper { ColumnName = CS.FromTodate, eShowColumn = eNo, eAlignment = eLeft }, Report, ref dtGridHelper, IsLoadDefaultReport);
                    // This break ends the last case. Nothing follows the switch, so the method
                    // returns with dtGridHelper as the add calls left it.
                    break;
            }
        }
    }
}
