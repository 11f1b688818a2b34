/*
 * Declares the public classes of the BOL.ZOHO namespace, each without fields, properties or
 * methods, so an instance carries no data of its own and code using these types relies only on
 * their names and type identity, for example as type arguments or as distinct kinds of object.
 */
namespace BOL.ZOHO
{
    public class Account
    {
    }

    public class ApproversList
    {
    }

    public class BaseCurrencyAdjustment
    {
    }

    public class Comment
    {
    }

    public class CreditedInvoice
    {
    }

    public class DefaultTemplates
    {
    }

    public class Ewaybill
    {
    }

    public class GstReturnDetails
    {
    }

    public class Instrumentation
    {
    }

    public class LineItemForAnalytics
    {
    }

    public class OrderSubStatus
    {
    }

    public class Payment
    {
    }

    public class PaymentGateway
    {
    }

    public class PeopleTaskResp
    {
    }

    public class Project
    {
    }

    public class ProjectTask
    {
    }

    public class RecurringExpense
    {
    }

    public class RecurringInvoice
    {
    }

    public class Rule
    {
    }

    public class Template
    {
    }

    public class TimeEntry
    {
    }

    public class ToContact
    {
    }

    public class VendorCreditRefund
    {
    }
}
