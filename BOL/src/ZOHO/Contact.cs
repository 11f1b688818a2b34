/*
 * Defines one contact record and a small tax registration record, both plain data carriers with no
 * behavior apart from the Contact constructor. Properties use snake_case names with no renaming
 * attributes, so a name-based JSON serializer maps them to keys of the same spelling. Contact
 * nests addresses, contact persons, custom fields, bank accounts and TaxInfoList entries by
 * reference. Apart from the two address properties, every reference-typed property starts null.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class Contact
    {
        /// <summary>
        /// The three PascalCase members sit beside the record data, and nothing in this class fills
        /// them.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        public string contact_id { get; set; }
        public string place_of_contact { get; set; }
        public string contact_name { get; set; }
        public bool has_transaction { get; set; }
        public string contact_type { get; set; }
        public string primary_contact_id { get; set; }
        /// <summary>
        /// payment_terms holds the number and payment_terms_label its text, and nothing here ties
        /// the two together.
        /// </summary>
        public int payment_terms { get; set; }
        public string payment_terms_label { get; set; }
        public string currency_id { get; set; }
        public string currency_code { get; set; }
        public string currency_symbol { get; set; }
        /// <summary>
        /// Each amount with a _bcy suffix sits next to a same-named amount without it. Both are
        /// plain doubles set independently, and each defaults to 0 when absent, so a missing amount
        /// reads as zero.
        /// </summary>
        public double outstanding_receivable_amount { get; set; }
        public double outstanding_receivable_amount_bcy { get; set; }
        public double outstanding_payable_amount { get; set; }
        public double outstanding_payable_amount_bcy { get; set; }
        public double unused_credits_receivable_amount { get; set; }
        public double unused_credits_receivable_amount_bcy { get; set; }
        public double unused_credits_payable_amount { get; set; }
        public double unused_credits_payable_amount_bcy { get; set; }
        public string status { get; set; }
        public bool payment_reminder_enabled { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public Address billing_address { get; set; }
        public Address shipping_address { get; set; }
        /// <summary>
        /// Unlike the two addresses, contact_persons and the other lists are not created in the
        /// constructor. They stay null until assigned or deserialized, so check before adding
        /// items.
        /// </summary>
        public List<ContactPerson> contact_persons { get; set; }       
        public DefaultTemplates default_templates { get; set; }
        public string notes { get; set; }
        public string created_time { get; set; }
        public string last_modified_time { get; set; }
        public bool track_1099 { get; set; }
        public string tax_id_type { get; set; }
        public string tax_id_value { get; set; }
        public string email { get; set; }
        public bool snail_mail { get; set; }
        public string company_name { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string phone { get; set; }
        public string mobile { get; set; }
        public bool is_linked_with_zohocrm { get; set; }
        public string website { get; set; }
        public string contact_salutation { get; set; }
        public string source { get; set; }
        public bool is_crm_customer { get; set; }
        public int price_precision { get; set; }
        public string pricebook_id { get; set; }
        public string pricebook_name { get; set; }
        public bool associated_with_square { get; set; }
        /// <summary>
        /// Lists of object, such as cards, checks and vpa_list, accept elements of any shape.
        /// Newtonsoft.Json fills them with JObject or primitive values that must be cast before
        /// use.
        /// </summary>
        public List<object> cards { get; set; }
        public string gst_no { get; set; }
        public string pan_no { get; set; }
        public string tax_treatment { get; set; }
        public string tax_reg_no { get; set; }
        public string contact_category { get; set; }
        public string gst_treatment { get; set; }
        public string language_code { get; set; }
        public string language_code_formatted { get; set; }
        public string portal_status { get; set; }
        public bool is_client_review_asked { get; set; }
        public string customer_sub_type { get; set; }
        public string owner_id { get; set; }
        public string owner_name { get; set; }
        public string twitter { get; set; }
        public string facebook { get; set; }
        public string zcrm_account_id { get; set; }
        public string zcrm_contact_id { get; set; }
        public string zcrm_vendor_id { get; set; }
        public string crm_owner_id { get; set; }
        /// <summary>
        /// credit_limit is nullable, so an absent limit stays null and is kept apart from a limit
        /// of 0. The neighbouring amounts are plain doubles.
        /// </summary>
        public double? credit_limit { get; set; }
        public double credit_limit_formatted { get; set; }
        public double credit_limit_exceeded_amount { get; set; }
        /// <summary>
        /// exchange_rate and opening_balance_amount_bcy are strings, not numbers, so arithmetic on
        /// them needs parsing first, with the culture in mind.
        /// </summary>
        public string exchange_rate { get; set; }
        public bool can_show_customer_ob { get; set; }
        public double opening_balance_amount { get; set; }
        public string opening_balance_amount_bcy { get; set; }
        public double outstanding_ob_receivable_amount { get; set; }
        public double unused_retainer_payments { get; set; }
        public bool is_sms_enabled { get; set; }
        public bool is_client_review_settings_enabled { get; set; }
        public bool is_taxable { get; set; }
        public string tax_id { get; set; }
        public string tds_tax_id { get; set; }
        public string tax_name { get; set; }
        public double tax_percentage { get; set; }
        public string country_code { get; set; }
        public string vat_reg_no { get; set; }
        public bool ach_supported { get; set; }
        /// <summary>
        /// addresses is a separate list from billing_address and shipping_address, and nothing here
        /// copies between them.
        /// </summary>
        public List<Address> addresses { get; set; }
        public string zohopeople_client_id { get; set; }
        public bool update_existing_transactions_address { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        /// <summary>
        /// The cf_ members are plain strings stored alongside custom_fields and custom_field_hash,
        /// and nothing links them.
        /// </summary>
        public string cf_code { get; set; }
        public string designation { get; set; }
        public string department { get; set; }
        public string customer_sub_type_formatted { get; set; }
        public string source_formatted { get; set; }
        public List<Document> documents { get; set; }
        public bool is_gapps_customer { get; set; }
        public string credit_limit_exceeded_amount_formatted { get; set; }
        public bool can_show_customer_ob_formatted { get; set; }
        public bool can_show_vendor_ob { get; set; }
        public bool can_show_vendor_ob_formatted { get; set; }
        public string opening_balance_amount_formatted { get; set; }
        public string opening_balance_amount_bcy_formatted { get; set; }
        public string outstanding_ob_receivable_amount_formatted { get; set; }
        public double outstanding_ob_payable_amount { get; set; }
        public string outstanding_ob_payable_amount_formatted { get; set; }
        public string outstanding_receivable_amount_formatted { get; set; }
        public string outstanding_receivable_amount_bcy_formatted { get; set; }
        public string outstanding_payable_amount_formatted { get; set; }
        public string outstanding_payable_amount_bcy_formatted { get; set; }
        public string unused_credits_receivable_amount_formatted { get; set; }
        public string unused_credits_receivable_amount_bcy_formatted { get; set; }
        public string unused_credits_payable_amount_formatted { get; set; }
        public string unused_credits_payable_amount_bcy_formatted { get; set; }
        public string unused_retainer_payments_formatted { get; set; }
        public bool is_portal_enabled { get; set; }
        public string cf_pan_no { get; set; }
        public string cf_pan_no_unformatted { get; set; }
        public string cf_vendor_category { get; set; }
        public string cf_vendor_category_unformatted { get; set; }
        public string country_code_formatted { get; set; }
        public string place_of_contact_formatted { get; set; }
        public string tax_treatment_formatted { get; set; }
        public string contact_category_formatted { get; set; }
        public string gst_treatment_formatted { get; set; }
        public bool is_linked_with_contact { get; set; }
        public string sales_channel { get; set; }
        public int portal_receipt_count { get; set; }
        public List<TaxInfoList> tax_info_list { get; set; }
        public List<Comment> comments { get; set; }
        public bool can_add_card { get; set; }
        public bool can_add_bank_account { get; set; }
        public List<object> checks { get; set; }
        public List<BankAccount> bank_accounts { get; set; }
        public List<object> vpa_list { get; set; }
        public List<Tag> tags { get; set; }

        /// <summary>
        /// Creates both addresses up front, so code can set their fields on a new Contact without a
        /// null check. A deserializer that meets a JSON null for either key can still set it back
        /// to null.
        /// </summary>
        public Contact()
        {
            shipping_address = new Address();
            billing_address = new Address();
        }
        /// <summary>
        /// These are public fields with fixed values, kept on each instance. Newtonsoft.Json's
        /// defaults serialize public fields, so they travel with the contact's JSON.
        /// </summary>
        public string ModuleName = "contacts";
        public string ObjectName = "contact";
    }
    /// <summary>
    /// Holds one tax registration entry for a contact's tax_info_list. is_primary is a plain bool,
    /// and nothing here makes sure only one entry in the list has it set.
    /// </summary>
    public class TaxInfoList
    {
        public string tax_info_id { get; set; }
        public string tax_registration_no { get; set; }
        public string place_of_supply { get; set; }
        public string place_of_supply_formatted { get; set; }
        public bool is_primary { get; set; }
    }
}
