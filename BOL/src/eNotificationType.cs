/*
 * Notification kind codes run from 3 to 8, then SMSSend and MailSend sit apart at 101 and 102.
 */
namespace BOL {

    public enum eNotificationType {
        ClientReminder = 3,
        ClientContact = 4,
        BookRFQPurchase = 5,
        BookRFQSales = 6,
        BookRFQResponse = 7,
        ApprovalFeature = 8,
        SMSSend = 101,
        MailSend = 102,
    }
}
