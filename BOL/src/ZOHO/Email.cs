/*
 * Holds the email-compose data the service returns for a document: sender choices, recipient
 * lists, subject, body and a PDF flag. It also holds the lighter request used to send that email,
 * which carries only ids and strings. The sales order and purchase order subclasses add just a
 * ModuleName, so each combines its own module with the shared "email" sub-module and "data" object
 * key. Customer statements use one self-contained class for the compose data and a separate class
 * for sending, because they belong to the contacts module rather than an order module.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
   // Getting Email List
    public class ZBEmail
    {
        /// <summary>
        /// The sub-module and the "data" object key are inherited unchanged by SOEmail and POEmail,
        /// which only supply the module.
        /// </summary>
        public string SubModuleName = "email";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string from_email { get; set; }
        public List<BccMail> bcc_mails { get; set; }
        public string subject { get; set; }
        /// <summary>
        /// Nullable so that a response without the flag stays null instead of reading as false.
        /// </summary>
        public bool? attach_pdf { get; set; }
        public List<ToSalesperson> to_salesperson { get; set; }
        public string body { get; set; }
        public List<FromEmail> from_emails { get; set; }
        public List<ToContact> to_contacts { get; set; }
        public List<CcMailsList> cc_mails_list { get; set; }
        public string ObjectName = "data";
    }

    public class ToSalesperson
    {
        public string salesperson_name { get; set; }
        public string salesperson_id { get; set; }
        public string salesperson_email { get; set; }
     
    }
    // Sending Email
    public class ZBEmailSend
    {
        /// <summary>
        /// The send request refers to the sender by id and lists recipients and attached documents
        /// as plain strings rather than the richer objects in ZBEmail.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string from_address_id { get; set; }
        public List<string> to_mail_ids { get; set; }
        public string subject { get; set; }
        public string body { get; set; }
        public List<string> cc_mail_ids { get; set; }
        public List<string> bcc_mail_ids { get; set; }
        public bool? send_from_org_email_id { get; set; }
        public List<string> mail_documents { get; set; }
    }

    // Sales Order
    public class SOEmail : ZBEmail
    {
        /// <summary>
        /// Adds only the module; the sub-module and object key come from ZBEmail.
        /// </summary>
        public string ModuleName = "salesorders";
    }
    public class SOEmailSend : ZBEmailSend
    {
        /// <summary>
        /// ZBEmailSend has no routing fields, so each send subclass supplies both its module and
        /// its object key.
        /// </summary>
        public string ModuleName = "salesorders";
        public string ObjectName = "salesorders";
    }


    // Purchase Order
    public class POEmail : ZBEmail
    {
        public string ModuleName = "purchaseorders";
    }
    public class POEmailSend : ZBEmailSend
    {
        public string ModuleName = "purchaseorders";
        public string ObjectName = "purchaseorders";
    }

    // Customer Statement
    public class CustomerStatementSendMail
    {
        /// <summary>
        /// Statement email pairs the contacts module with a "statements/email" sub-module, and its
        /// content sits under the same "data" key as order emails.
        /// </summary>
        public string ModuleName = "contacts";
        public string SubModuleName = "statements/email";
        public string ObjectName = "data";
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string contact_name { get; set; }
        public string file_name_without_extension { get; set; }
        public string from_email { get; set; }
        public List<BccMail> bcc_mails { get; set; }
        public string subject { get; set; }
        public string file_name { get; set; }
        public string filter_by { get; set; }
        public string contact_id { get; set; }
        /// <summary>
        /// The *_str fields hold recipients as single strings, alongside the structured lists such
        /// as bcc_mails and cc_mails_list.
        /// </summary>
        public string bcc_mails_str { get; set; }
        public string body { get; set; }
        public string entity_id { get; set; }
        public List<string> emailtemplate_documents { get; set; }
        public string to_mails_str { get; set; }
        public List<CcMailsList> cc_mails_list { get; set; }
        /// <summary>
        /// Holds any error messages returned with the compose data.
        /// </summary>
        public List<string> error_list { get; set; }
        public string cc_mails_str { get; set; }
        public List<FromEmail> from_emails { get; set; }
        public List<ToContact> to_contacts { get; set; }
        public List<Emailtemplate> emailtemplates { get; set; }
        public string from_address { get; set; }
    }

    public class FromEmail
    {
        public bool? is_org_email_id { get; set; }
        public string user_name { get; set; }
        public string organization_contact_id { get; set; }
        public string email { get; set; }
        public bool? selected { get; set; }
    }

    public class Emailtemplate
    {
        public string email_template_id { get; set; }
        public string name { get; set; }
        public bool? selected { get; set; }
    }

    public class BccMail
    {
        public string user_name { get; set; }
        public string email { get; set; }
    }

    public class CcMailsList
    {
        public string user_name { get; set; }
        public string email { get; set; }
    }

    /// <summary>
    /// Has the same fields as ZBEmailSend but does not derive from it, and routes to the contacts
    /// module and object.
    /// </summary>
    public class SendMailStatement
    {
        public string ModuleName = "contacts";
        public string ObjectName = "contacts";
        public string ErrorMessage { get; set; }
        public string from_address_id { get; set; }
        public List<string> to_mail_ids { get; set; }
        public string subject { get; set; }
        public string body { get; set; }
        public List<string> cc_mail_ids { get; set; }
        public List<string> bcc_mail_ids { get; set; }
        public bool? send_from_org_email_id { get; set; }
        public List<string> mail_documents { get; set; }
    }

}
