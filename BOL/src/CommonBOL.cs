/*
 * Defines two int-backed enums: a two-state value numbered from 1, and a list of report pages
 * numbered 5 to 32 whose display titles are attached with System.ComponentModel.Description. The
 * titles are stored apart from the member names and can only be read by reflection on the enum
 * fields. Editing a title leaves the member name unchanged, and renaming a member leaves its title
 * unchanged.
 */
namespace BOL {
    /// <summary>
    /// Numbering starts at 1, so default(ePOStatus) and any field never assigned hold 0, which
    /// matches neither member. A test for the first state must compare against 1 and cannot rely on
    /// the default value.
    /// </summary>
    public enum ePOStatus {
        No = 1,
        Yes = 2
    }

    /// <summary>
    /// Values run without gaps from 5 to 32, and no number is shared, so each value maps to one
    /// name. Casting 1 to 4 gives an unnamed value with no Description. Some titles differ from
    /// their member names: 25's title says Jobwork while its member name says Mill, and 31's title
    /// is a single word.
    /// </summary>
    public enum ePage {
        [System.ComponentModel.Description("Sales Order Summary")]
        SalesOrderSummary = 5,

        [System.ComponentModel.Description("Invocie Summary")]
        invoiceSummary = 6,

        [System.ComponentModel.Description("Outstanding")]
        Outstanding = 7,

        [System.ComponentModel.Description("Sales Order Detail")]
        SalesOrderDetail = 8,

        [System.ComponentModel.Description("Invocie Detail")]
        invoiceDetail = 9,

        [System.ComponentModel.Description("Bill Summary")]
        BillSummary = 10,

        [System.ComponentModel.Description("Bill Detail")]
        BillDetail = 11,

        [System.ComponentModel.Description("Sales Order Pending")]
        SalesOrderPending = 12,

        [System.ComponentModel.Description("Purchase Order Detail")]
        PurchaseOrderDetail = 13,

        [System.ComponentModel.Description("Purchase Order Summary")]
        PurchaseOrderSummary = 14,

        [System.ComponentModel.Description("Purchase Order Pending")]
        PurchaseOrderPending = 15,

        [System.ComponentModel.Description("Payment Summary")]
        PaymentSummary = 16,

        [System.ComponentModel.Description("Inward Supply (Purchase)")]
        InwardSupply = 17,

        [System.ComponentModel.Description("Outward Supply (Sales)")]
        OutwardSupply = 18,

        [System.ComponentModel.Description("Item Stock")]
        ItemStock = 19,

        [System.ComponentModel.Description("Sales Comparosion")]
        SalesComparosion = 20,

        [System.ComponentModel.Description("Mill Issue Stock Status")]
        MillIssueStockStatus = 21,

        [System.ComponentModel.Description("Purchase Receives")]
        PurchaseReceives = 22,

        [System.ComponentModel.Description("Pending Receive")]
        PendingReceive = 23,

        [System.ComponentModel.Description("Customer Statement")]
        CustomerStatement = 24,

        [System.ComponentModel.Description("Jobwork Inward Stock Status")]
        MillInwardStockStatus = 25,

        [System.ComponentModel.Description("Jobwork Issue Stock Status")]
        JobworkIssueStockStatus = 26,

        [System.ComponentModel.Description("Tax Summary")]
        TaxSummary = 27,

        [System.ComponentModel.Description("Invoice Price History")]
        InvoicePriceHistory = 28,

        [System.ComponentModel.Description("Bundle Cost Detail")]
        BundleCostDetail = 29,

        [System.ComponentModel.Description("Bank Transaction")]
        BankTransaction = 30,

        [System.ComponentModel.Description("Packages")]
        Package_List = 31,

        [System.ComponentModel.Description("Cheque Report")]
        ChequeReport = 32,
    }
}
