/*
 * Plain data classes that mirror JSON records for batches, warehouses, transfer orders, sales
 * orders, salespeople, taxes, units and users, plus list wrappers that hold collections of them.
 * They nest into one another: a Warehouse holds Batches, each Batches holds Storage entries, and a
 * Salesorder holds line items, warehouses, invoices, packages and more. The list wrappers create
 * their collection in the constructor and several carry a page_context alongside it, while the
 * bare List subclasses only give a collection a named type. Many record types also carry
 * ErrorMessage, OrganizationId and OrganizationName next to the record fields, plus a ModuleName
 * and ObjectName pair of fixed strings set at construction. SalesPersonList alone has accessor
 * logic, aliasing one list under two property names.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BOL.ZOHO
{
    /// <summary>
    /// One batch record. Quantities are nullable decimals, so a missing value stays null instead of
    /// reading as 0. Dates are kept as raw strings with no parsing. The same type is also nested
    /// under Warehouse.batches, so changes to its shape affect both uses.
    /// </summary>
    public class Batches
    {
        /// <summary>
        /// ErrorMessage, OrganizationId and OrganizationName are ordinary public properties.
        /// Json.NET reads and writes them like any record field, so they travel with the object
        /// whenever it is serialized.
        /// </summary>
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public String batch_in_id { set; get; }
        public String batch_number { set; get; }
        public String internal_batch_number { set; get; }
        public String external_batch_number { set; get; }
        /// <summary>
        /// in_quantity, balance_quantity and out_quantity are independent values; none is computed
        /// from the others here. They use Decimal, while the stock figures on Warehouse use Double.
        /// </summary>
        public Nullable<Decimal> in_quantity { set; get; }
        public Nullable<Decimal> balance_quantity { set; get; }
        public String warehouse_id { set; get; }
        public String source_warehouse_id { set; get; }
        public Nullable<Decimal> out_quantity { set; get; }
        public String batch_in_number { set; get; }
        public String batch_in_number_id { set; get; }
        public String batch_out_id { set; get; }
        public String expiry_date { set; get; }
        /// <summary>
        /// manufacturer_date and manufactured_date are two separate strings; setting one leaves the
        /// other untouched.
        /// </summary>
        public String manufacturer_date { set; get; }
        public String manufactured_date { set; get; }
        /// <summary>
        /// Each batch may list the storages it occupies, which gives the chain warehouse, then
        /// batch, then storage.
        /// </summary>
        public List<Storage> storages { set; get; }
        /// <summary>
        /// JsonIgnore keeps ModuleName and ObjectName out of Json.NET reading and writing for this
        /// class. The same pair of public fields on the other classes in this file has no such
        /// attribute, and Json.NET includes public fields by default.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public String ModuleName = "items/batches";
        [Newtonsoft.Json.JsonIgnore()]
        public String ObjectName = "batches";
    }


    /// <summary>
    /// The constructor creates an empty warehouses list, so a fresh instance can be iterated
    /// without a null check. A JSON null or a null passed through the setter can still replace it.
    /// ObjectName equals the name of the list property, and the same match holds for every list
    /// wrapper here that has an ObjectName.
    /// </summary>
    public class WarehouseList
    {
        public String ModuleName = "settings/warehouses";
        public String ObjectName = "warehouses";
        public WarehouseList()
        {
            this.warehouses = new List<Warehouse>();
        }
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public List<Warehouse> warehouses { set; get; }
    }

    /// <summary>
    /// The stock figures are non-nullable Double, so a warehouse read without them reports 0. By
    /// contrast, is_primary, is_primary_location, is_fba_warehouse and initial_stock_rate are
    /// nullable and keep a missing value distinguishable from false or 0.
    /// </summary>
    public class Warehouse
    {
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public String branch_id { set; get; }
        public String branch_name { set; get; }
        public String warehouse_id { set; get; }
        public String warehouse_name { set; get; }
        public String address { set; get; }
        public String address1 { set; get; }
        public String address2 { set; get; }
        public String city { set; get; }
        public String state { set; get; }
        public String state_code { set; get; }
        public String country { set; get; }
        public String zip { set; get; }
        public String phone { set; get; }
        public String email { set; get; }
        public Nullable<Boolean> is_primary { set; get; }
        public String location_id { set; get; }
        public String location_name { set; get; }
        public Nullable<Boolean> is_primary_location { set; get; }
        public String status { set; get; }
        public Nullable<Boolean> is_fba_warehouse { set; get; }
        public Double warehouse_stock_on_hand { set; get; }
        public Double warehouse_available_stock { set; get; }
        public Double warehouse_actual_available_stock { set; get; }
        public Double initial_stock { set; get; }
        public Nullable<Double> initial_stock_rate { set; get; }
        public Double warehouse_committed_stock { set; get; }
        public Double warehouse_actual_committed_stock { set; get; }
        public Double warehouse_available_for_sale_stock { set; get; }
        public Double warehouse_actual_available_for_sale_stock { set; get; }
        /// <summary>
        /// batches and serial_numbers have no initializer, so they are null until assigned or read
        /// from JSON.
        /// </summary>
        public List<Batches> batches { set; get; }
        public List<String> serial_numbers { set; get; }
        public String attention { set; get; }
        public Boolean is_warehouse_otj_enabled { set; get; }
        public String ModuleName = "settings/warehouses";
        public String ObjectName = "warehouses";
    }

    /// <summary>
    /// One transfer between two warehouses, identified by from_ and to_ ids and names. The line
    /// items and custom fields are lists left null until set. ModuleName and ObjectName are public
    /// fields without JsonIgnore, so Json.NET writes them along with the order.
    /// </summary>
    public class TransferOrder
    {

        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public String transfer_order_id { get; set; }
        public String transfer_order_number { get; set; }
        public String date { get; set; }
        public String transferred_date { get; set; }
        public String date_formatted { get; set; }
        public String description { get; set; }
        /// <summary>
        /// created_time and last_modified_time are DateTime, unlike the string timestamps on
        /// Salesorder. A new instance holds DateTime.MinValue until set, and a JSON value that
        /// cannot be read as a date fails deserialization.
        /// </summary>
        public DateTime created_time { get; set; }
        public DateTime last_modified_time { get; set; }
        /// <summary>
        /// quantity_transfer and quantity_transfer_formatted are separate properties. Changing the
        /// number does not refresh the formatted text, and the same holds for the other *_formatted
        /// pairs in this file.
        /// </summary>
        public Double quantity_transfer { get; set; }
        public String quantity_transfer_formatted { get; set; }
        public String from_warehouse_id { get; set; }
        public String from_warehouse_name { get; set; }
        public String to_warehouse_id { get; set; }
        public String to_warehouse_name { get; set; }
        public String status { get; set; }
        public String status_formatted { get; set; }
        public Nullable<Boolean> is_intransit_order { get; set; }
        public List<LineItem> line_items { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public String ModuleName = "transferorders";
        public String ObjectName = "transfer_order";

        public String OctTransferOrderId { get; set; }//Do not delete

        /// <summary>
        /// SalesOrderNo is a field initialised to String.Empty, so it is never null on a new
        /// instance. SalesOrderId is a property left null until assigned.
        /// </summary>
        public String SalesOrderNo = String.Empty;
        public String SalesOrderId { get; set; }
    }

    /// <summary>
    /// Wrapper for a page of sales orders. The constructor gives an empty salesorders list;
    /// page_context stays null until set.
    /// </summary>
    public class SalesorderList
    {
        public String ModuleName = "salesorders";
        public String ObjectName = "salesorders";
        public SalesorderList()
        {
            this.salesorders = new List<Salesorder>();

        }
        public String ErrorMessage { set; get; }
        public List<Salesorder> salesorders { set; get; }
        public PageContext page_context { set; get; }
    }

    /// <summary>
    /// Full sales order record. Money amounts are Double and most flags are non-nullable Boolean,
    /// so missing values read as 0 or false. Only is_emailed, is_discount_before_tax and
    /// can_send_in_mail are nullable. All date and time values stay strings. Every collection
    /// property starts null.
    /// </summary>
    public class Salesorder
    {
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public String salesorder_id { set; get; }
        public String customer_name { set; get; }
        public String customer_id { set; get; }
        public String gst_treatment { set; get; }
        public String gst_no { set; get; }
        public String status { set; get; }
        public String salesorder_number { set; get; }
        public String reference_number { set; get; }
        public String date { set; get; }
        public String shipment_date { set; get; }
        public String shipment_days { set; get; }
        public String currency_id { set; get; }
        public String currency_code { set; get; }
        /// <summary>
        /// total and bcy_total are stored side by side, as are the other bcy_ amounts. No
        /// conversion through exchange_rate happens in this class, so each must be set on its own.
        /// </summary>
        public Double total { set; get; }
        public Double bcy_total { set; get; }
        public String created_time { set; get; }
        public String last_modified_time { set; get; }
        public Nullable<bool> is_emailed { set; get; }
        public List<String> contact_persons { set; get; }
        public List<ContactPerson> contact_person_details { set; get; }
        public String currency_symbol { set; get; }
        public Double exchange_rate { set; get; }
        public Double discount_amount { set; get; }
        public String discount { set; get; }
        public Nullable<bool> is_discount_before_tax { set; get; }
        public String discount_type { set; get; }
        public String estimate_id { set; get; }
        public String delivery_method { set; get; }
        public String delivery_method_id { set; get; }
        public List<LineItem> line_items { set; get; }
        public Double shipping_charge { set; get; }
        public Double adjustment { set; get; }
        public String adjustment_description { set; get; }
        public Double sub_total { set; get; }
        public Double tax_total { set; get; }
        public List<Tax> taxes { get; set; }
        /// <summary>
        /// price_precision is an Int32 and defaults to 0 when not supplied.
        /// </summary>
        public Int32 price_precision { get; set; }
        public Address billing_address { get; set; }
        public Address shipping_address { get; set; }
        public String notes { get; set; }
        public String terms { get; set; }
        public List<CustomField> custom_fields { get; set; }
        public String template_id { get; set; }
        public String template_name { get; set; }
        public String template_type { get; set; }
        public String attachment_name { get; set; }
        public Nullable<bool> can_send_in_mail { get; set; }
        public String salesperson_id { get; set; }
        public String salesperson_name { get; set; }
        public String invoice_number { get; set; }
        public String invoice_date { get; set; }
        /// <summary>
        /// invoice_amount is a String while invoice_total is a Double. The two are unrelated
        /// properties, and neither is derived from the other.
        /// </summary>
        public String invoice_amount { get; set; }
        public Double invoice_total { get; set; }
        public String Period { get; set; }
        public string reason { get; set; }
        public String zcrm_potential_id { get; set; }
        public String zcrm_potential_name { get; set; }
        public Boolean is_pre_gst { get; set; }
        public String invoice_conversion_type { get; set; }
        public String color_code { get; set; }
        public String current_sub_status_id { get; set; }
        public String current_sub_status { get; set; }
        public String order_sub_status_id { get; set; }
        public String invoiced_sub_status_id { get; set; }
        public String shipped_sub_status_id { get; set; }
        public String order_sub_status { get; set; }
        public String invoiced_sub_status { get; set; }
        public String shipped_sub_status { get; set; }
        public String contact_category { get; set; }
        public String tax_treatment { get; set; }
        public String place_of_supply { get; set; }
        public String tax_specification { get; set; }
        public Boolean is_taxable { get; set; }
        public Double discount_applied_on_amount { get; set; }
        public Boolean is_inclusive_tax { get; set; }
        public String order_status { get; set; }
        public String invoiced_status { get; set; }
        public String shipped_status { get; set; }
        public String sales_channel { get; set; }
        public String account_identifier { get; set; }
        public String integration_id { get; set; }
        public Boolean is_dropshipped { get; set; }
        public Boolean is_backordered { get; set; }
        public Boolean is_manually_fulfilled { get; set; }
        public Boolean has_qty_cancelled { get; set; }
        public Boolean is_reverse_charge_applied { get; set; }
        public Boolean is_offline_payment { get; set; }
        public String created_by_email { get; set; }
        public String submitter_id { get; set; }
        public String approver_id { get; set; }
        public String submitted_date { get; set; }
        public String submitted_by { get; set; }
        public Boolean has_unconfirmed_line_item { get; set; }
        public List<Invoice> invoices { get; set; }
        public List<Purchaseorder> purchaseorders { get; set; }
        public List<Warehouse> warehouses { get; set; }
        public List<Payment> payments { get; set; }
        public List<Picklist> picklists { get; set; }
        public Boolean is_test_order { get; set; }
        public Double refundable_amount { get; set; }
        /// <summary>
        /// payment_terms is a non-nullable Int32, so a missing value is indistinguishable from a
        /// term of 0; payment_terms_label is kept as separate text.
        /// </summary>
        public Int32 payment_terms { get; set; }
        public String payment_terms_label { get; set; }
        public CustomFieldHash custom_field_hash { get; set; }
        public String page_width { get; set; }
        public String page_height { get; set; }
        public String orientation { get; set; }
        public String created_by_id { get; set; }
        public String created_date { get; set; }
        public String last_modified_by_id { get; set; }
        public String merchant_id { get; set; }
        public String merchant_name { get; set; }
        public String merchant_gst_no { get; set; }
        public Double balance { get; set; }
        public List<Document> documents { get; set; }
        public String crm_owner_id { get; set; }
        public String crm_custom_reference_id { get; set; }
        public String date_formatted { get; set; }
        public String status_formatted { get; set; }
        public String current_sub_status_formatted { get; set; }
        /// <summary>
        /// sub_statuses, order_sub_statuses, invoice_sub_statuses and shipment_sub_statuses are all
        /// typed as lists of OrderSubStatus.
        /// </summary>
        public List<OrderSubStatus> sub_statuses { get; set; }
        public String shipment_date_formatted { get; set; }
        public String gst_treatment_formatted { get; set; }
        public String tax_treatment_formatted { get; set; }
        public String place_of_supply_formatted { get; set; }
        public String discount_applied_on_amount_formatted { get; set; }
        public Boolean is_fba_shipment_created { get; set; }
        public String order_status_formatted { get; set; }
        public String invoiced_status_formatted { get; set; }
        public String paid_status { get; set; }
        public String paid_status_formatted { get; set; }
        public String submitted_date_formatted { get; set; }
        public String shipping_charge_formatted { get; set; }
        public Double bcy_shipping_charge { get; set; }
        public String adjustment_formatted { get; set; }
        public Double bcy_adjustment { get; set; }
        public Double roundoff_value { get; set; }
        public String roundoff_value_formatted { get; set; }
        public String transaction_rounding_type { get; set; }
        public String sub_total_formatted { get; set; }
        public Double bcy_sub_total { get; set; }
        public Double sub_total_inclusive_of_tax { get; set; }
        public String sub_total_inclusive_of_tax_formatted { get; set; }
        public Double sub_total_exclusive_of_discount { get; set; }
        public String sub_total_exclusive_of_discount_formatted { get; set; }
        public Double discount_total { get; set; }
        public String discount_total_formatted { get; set; }
        public Double bcy_discount_total { get; set; }
        public Double discount_percent { get; set; }
        public String tax_total_formatted { get; set; }
        public Double bcy_tax_total { get; set; }
        public String total_formatted { get; set; }
        public Double reverse_charge_tax_total { get; set; }
        public String reverse_charge_tax_total_formatted { get; set; }
        public List<Comment> comments { get; set; }
        public String template_type_formatted { get; set; }
        public String created_time_formatted { get; set; }
        public String last_modified_time_formatted { get; set; }
        public String created_date_formatted { get; set; }
        public String balance_formatted { get; set; }
        public List<ApproversList> approvers_list { get; set; }
        public List<OrderSubStatus> order_sub_statuses { get; set; }
        public List<OrderSubStatus> invoice_sub_statuses { get; set; }
        public List<OrderSubStatus> shipment_sub_statuses { get; set; }
        public List<Package> packages { get; set; }
        public List<OrderSubStatus> salesreturns { get; set; }
        public List<OrderSubStatus> refunds { get; set; }
        public String cf_so_current_status { get; set; }
        /// <summary>
        /// ModuleName matches SalesorderList, while ObjectName here is the singular "salesorder"
        /// against the wrapper's plural "salesorders".
        /// </summary>
        public String ModuleName = "salesorders";
        public String ObjectName = "salesorder";
    }

    /// <summary>
    /// Wrapper for a page of transfer orders. The constructor sets an empty transfer_orders list,
    /// and page_context is left null.
    /// </summary>
    public class TransferOrderList
    {
        public String ModuleName = "transferorders";
        public String ObjectName = "transfer_orders";
        public TransferOrderList()
        {
            this.transfer_orders = new List<TransferOrder>();
        }

        public String ErrorMessage { set; get; }
        public List<TransferOrder> transfer_orders { set; get; }
        public PageContext page_context { set; get; }
    }

    /// <summary>
    /// The constructor first assigns an empty list through data, which stores it in lstSalesPerson.
    /// It then assigns a second new list to lstSalesPerson directly, so both names end up pointing
    /// at that second list.
    /// </summary>
    public class SalesPersonList
    {
        public String ModuleName = "salespersons";
        public String ObjectName = "data";
        public SalesPersonList()
        {
            this.data = new List<SalesPerson>();
            lstSalesPerson = new List<SalesPerson>();
        }
        public String ErrorMessage { set; get; }
        /// <summary>
        /// data has no storage of its own; get and set both go through lstSalesPerson. Reading data
        /// after assigning lstSalesPerson returns that same list, and assigning data replaces
        /// lstSalesPerson.
        /// </summary>
        public List<SalesPerson> data
        {
            get
            {
                return lstSalesPerson;
            }
            set
            {
                lstSalesPerson = value;
            }
        }
        /// <summary>
        /// Since both data and lstSalesPerson are public properties, Json.NET writes the same list
        /// under two keys. On reading, whichever key comes later in the JSON decides the final
        /// list.
        /// </summary>
        public List<SalesPerson> lstSalesPerson { set; get; }
    }

    /// <summary>
    /// One salesperson record. is_active is nullable, so a missing flag stays null rather than
    /// false.
    /// </summary>
    public class SalesPerson
    {
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public String salesperson_id { set; get; }
        public String salesperson_name { set; get; }
        public String salesperson_email { set; get; }
        public String crm_reference_id { set; get; }
        public Nullable<Boolean> is_active { set; get; }
        public String ModuleName = "salespersons";
        public String ObjectName = "salesperson";
    }

    /// <summary>
    /// A List subclass with one extra property. Json.NET treats collection types as JSON arrays by
    /// default, so page_context is neither written nor read that way and has to be set in code.
    /// </summary>
    public class TaskList : List<BOL.ZOHO.ProjectTask>
    {
        /// <summary>
        /// Paging details for the tasks held in the list itself.
        /// </summary>
        public PageContext page_context { set; get; }
    }

    public class TaxAuthority
    {
        public String tax_authority_id { set; get; }
        public String tax_authority_name { set; get; }
        public String description { set; get; }
    }

    /// <summary>
    /// Adds no members, so it behaves exactly like List of TaxAuthority and only gives the
    /// collection its own type name.
    /// </summary>
    public class TaxAuthorityList : List<TaxAuthority>
    {

    }

    /// <summary>
    /// Like TaxAuthorityList, a named List of TaxExemption with no added behaviour.
    /// </summary>
    public class TaxExemptionList : List<TaxExemption>
    {

    }

    /// <summary>
    /// A tax group with its combined percentage and member taxes. tax_group_percentage is a
    /// non-nullable Double, so it reads 0 when absent. It is stored, not summed from taxes.
    /// </summary>
    public class TaxGroup
    {
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public String tax_group_id { set; get; }
        public String tax_type { set; get; }
        public String tax_group_name { set; get; }
        public Double tax_group_percentage { set; get; }
        public List<BOL.ZOHO.Tax> taxes { set; get; }
        public String ModuleName = "settings/taxgroups/editpage";
        public String ObjectName = "tax_group";
    }
    /// <summary>
    /// Shape for creating a tax group. taxes is a single String here rather than the list of Tax on
    /// TaxGroup, and the class carries no ErrorMessage, ModuleName or ObjectName.
    /// </summary>
    public class TaxGroupToCreate
    {
        public String tax_group_name { set; get; }
        public String taxes { set; get; }
    }

    /// <summary>
    /// Wrapper for taxes. The constructor gives an empty taxes list, and page_context stays null
    /// until set.
    /// </summary>
    public class TaxList
    {
        public String ModuleName = "settings/taxes";
        public String ObjectName = "taxes";
        public TaxList()
        {
            this.taxes = new List<Tax>();
        }
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public List<BOL.ZOHO.Tax> taxes { set; get; }
        public PageContext page_context { set; get; }
    }

    /// <summary>
    /// A named List of Template with no extra members.
    /// </summary>
    public class TemplateList : List<Template>
    {  
         
    }

    /// <summary>
    /// Three independent term texts, one each for invoices, estimates and credit notes. All are
    /// null until set.
    /// </summary>
    public class Terms
    {
        public String invoice_terms { get; set; }
        public String estimate_terms { get; set; }
        public String creditnote_terms { get; set; }
    }

    /// <summary>
    /// Same pattern as TaskList: under Json.NET's default array handling, page_context is not
    /// carried with the list contents.
    /// </summary>
    public class TimeEntryList : List<TimeEntry>
    {
        public PageContext page_context { set; get; }
    }

    /// <summary>
    /// Wraps a list of bank transactions. There is no constructor, so the list is null until
    /// assigned.
    /// </summary>
    public class TransactionsToBeMatched
    {
        public List<BankTransaction> transactions_to_be_matched { get; set; }
    }

    /// <summary>
    /// Wrapper for units. The constructor creates an empty units list. Its ModuleName and
    /// ObjectName strings are identical to those on Unit.
    /// </summary>
    public class UnitList
    {
        public String ModuleName = "items/editpage";
        public String ObjectName = "units";
        public UnitList()
        {
            this.units = new List<Unit>();
        }
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public List<Unit> units { set; get; }
    }
    /// <summary>
    /// One unit of measure. decimal_place is held as a String, so any numeric use has to parse it
    /// first.
    /// </summary>
    public class Unit
    {
        public String ErrorMessage { set; get; }
        public String OrganizationId { set; get; }
        public String OrganizationName { set; get; }
        public String unit_id { get; set; }
        public String unit { get; set; }
        public String uqc { get; set; }
        public String decimal_place { get; set; }
        public String status { get; set; }
        public String status_formatted { get; set; }
        public String ModuleName = "items/editpage";
        public String ObjectName = "units";
    }

    /// <summary>
    /// Groups payments and credit notes. invoice_payments and bill_payments share the Payment type,
    /// and all three lists are null until set, since there is no constructor.
    /// </summary>
    public class UseCredits
    {
        public List<Payment> invoice_payments { get; set; }
        public List<CreditNote> apply_creditnotes { get; set; }
        public List<Payment> bill_payments { get; set; }
    }

    /// <summary>
    /// Wrapper for users. The constructor gives an empty users list, and page_context stays null
    /// until set.
    /// </summary>
    public class UserList
    {
        public String ModuleName = "users";
        public String ObjectName = "users";
        public UserList()
        {
            this.users = new List<User>();

        }
        public String ErrorMessage { set; get; }
        public PageContext page_context { set; get; }
        public List<User> users { set; get; }
    }

    /// <summary>
    /// An email address with a selection flag. is_selected is a plain bool that defaults to false.
    /// </summary>
    public class EmailId
    {
        public bool is_selected { get; set; }
        public string email { get; set; }
    }

    /// <summary>
    /// Holds users the same way UserList does, but has no constructor, so users is null until
    /// assigned.
    /// </summary>
    public class UsersToAssign
    {
        public List<User> users { get; set; }
    }
}
