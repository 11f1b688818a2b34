/*
 * Holds parameters for remote requests as settable members: authentication values, paging, search
 * and filter values, date ranges, custom-field filters, and workspace or export identifiers. Every
 * property carries a ModelProperty attribute that pairs the C# member with an external key string,
 * and each is tagged "select". The key passed to the attribute, not the member name, is the text
 * the attribute carries, and several members deliberately differ from their keys. The class holds
 * data only: it does no parsing, validation, encoding or cross-checking. Members a caller never
 * sets stay null, or false for the two non-nullable booleans. Two plain fields, URLParentId and
 * URLParentName, sit outside the attribute scheme.
 */
using System;
using System.Collections.Generic;
using BOL;

namespace BOL.ZOHO
{
    /// <summary>
    /// The model name "ZPara" is a constant attribute argument, so renaming the class does not
    /// change it.
    /// </summary>
    [Model("ZPara", true)]
    public class ZPara : IModel
    {
        /// <summary>
        /// The only pre-OAuth credential slot; the OAuth-style members further down are separate,
        /// and nothing here requires either set to be filled.
        /// </summary>
        [ModelProperty("authtoken", "select")]
        public string authtoken { get; set; }

        /// <summary>
        /// Here the key and the member name are spelled the same, so renaming the property would
        /// leave the key unchanged and out of step with it.
        /// </summary>
        [ModelProperty("ZAnalyticsOrgId", "select")]
        public string ZAnalyticsOrgId { get; set; }

        [ModelProperty("organization_id", "select")]
        public string organization_id { get; set; }

        /// <summary>
        /// JSONString, inputData and data are three free-text payload slots; none is checked for
        /// valid JSON or any other format.
        /// </summary>
        [ModelProperty("JSONString", "select")]
        public string JSONString { get; set; }

        [ModelProperty("inputData", "select")]
        public string inputData { get; set; }

        [ModelProperty("data", "select")]
        public string data { get; set; }

        /// <summary>
        /// Nullable so that unset (null) differs from 0; there is no range check, so 0 or negative
        /// values are kept as given.
        /// </summary>
        [ModelProperty("per_page", "select")]
        public int? per_page { get; set; }

        [ModelProperty("page", "select")]
        public int? page { get; set; }

        /// <summary>
        /// The key is "page[offset]" with its brackets already percent-encoded as %5B and %5D;
        /// URL-encoding it again would turn each % into %25.
        /// </summary>
        [ModelProperty("page%5Boffset%5D", "select")]
        public int? page_offset_wd { get; set; }

        /// <summary>
        /// Same pre-encoded bracket form as the key above, here for "page[limit]"; both pair with
        /// the paging values rather than with page and per_page.
        /// </summary>
        [ModelProperty("page%5Blimit%5D", "select")]
        public int? page_limit_wd { get; set; }

        /// <summary>
        /// search_text and search_criteria are independent strings; setting one does not clear or
        /// combine with the other.
        /// </summary>
        [ModelProperty("search_text", "select")]
        public string search_text { get; set; }

        [ModelProperty("search_criteria", "select")]
        public string search_criteria { get; set; }

        [ModelProperty("usestate", "select")]
        public string usestate { get; set; }

        [ModelProperty("contact_type", "select")] 
        public string contact_type { get; set; }

        /// <summary>
        /// The key "customer_name_contains" is shorter than the member name, so searching the code
        /// for the key will not find this property by name.
        /// </summary>
        [ModelProperty("customer_name_contains", "select")]
        public string customer_name_contains_NOTWORKING_USE_search_criteria { get; set; }

        [ModelProperty("customview_id", "select")]
        public string customview_id { get; set; }

        [ModelProperty("customer_id", "select")]
        public string customer_id { get; set; }

        [ModelProperty("item_id", "select")]
        public string item_id { get; set; }

        [ModelProperty("sku", "select")]
        public string sku { get; set; }

        [ModelProperty("salesperson_id", "select")]
        public string salesperson_id { get; set; }

        [ModelProperty("date_start", "select")]
        public string date_start { get; set; }

        [ModelProperty("date_end", "select")]
        public string date_end { get; set; }

        [ModelProperty("reference_number_contains", "select")]
        public string reference_number_contains { get; set; }

        [ModelProperty("custom_field_contains", "select")]
        public string custom_field_contains { get; set; }

        [ModelProperty("custom_field", "select")]
        public string custom_field { get; set; }

        [ModelProperty("account_id", "select")]
        public string account_id { get; set; }

        [ModelProperty("vendor_id", "select")]
        public string vendor_id { get; set; }

        [ModelProperty("contact_id", "select")]
        public string contact_id { get; set; }

        [ModelProperty("contact_name", "select")]
        public string contact_name { get; set; }

        [ModelProperty("name", "select")]
        public string name { get; set; }

        [ModelProperty("name_contains", "select")]
        public string name_contains { get; set; }

        [ModelProperty("category_name", "select")]
        public string category_name { get; set; }

        [ModelProperty("category_id", "select")]
        public string category_id { get; set; }

        /// <summary>
        /// sort_order and sort_column are free strings; allowed values such as a direction are not
        /// enforced here.
        /// </summary>
        [ModelProperty("sort_order", "select")]
        public string sort_order { get; set; }

        [ModelProperty("sort_column", "select")]
        public string sort_column { get; set; }

        [ModelProperty("salesorder_number", "select")]
        public string salesorder_number { get; set; }

        [ModelProperty("cf_generatepo", "select")]
        public string cf_generatepo { get; set; }

        [ModelProperty("cf_productno", "select")]
        public string cf_productno { get; set; }

        [ModelProperty("cf_group", "select")] 
        public string cf_group { get; set; }

        /// <summary>
        /// The key is a numbered custom-field key while the member name is a readable label; the
        /// two are edited separately, and changing one never updates the other.
        /// </summary>
        [ModelProperty("custom_field_1307012000001669076", "select")]
        public string cf_group_Veltebex { get; set; }

        [ModelProperty("custom_field_1307012000001669082", "select")]
        public string cf_subgroup_Veltebex { get; set; }

        [ModelProperty("cf_subgroup", "select")]
        public string cf_subgroup { get; set; }

        [ModelProperty("cf_transaction_type", "select")]
        public string cf_transaction_type { get; set; }

        [ModelProperty("cf_transaction_no_contains", "select")]
        public string cf_transaction_no_contains { get; set; }

        /// <summary>
        /// Another numbered custom-field key, this time behind a generic member name.
        /// </summary>
        [ModelProperty("custom_field_2212132000000134019", "select")]
        public string cf_account_no { get; set; }

        /// <summary>
        /// Same numbered-key pattern as the entry above; two members can name similar data yet
        /// carry different keys.
        /// </summary>
        [ModelProperty("custom_field_2367941000003093003", "select")]
        public string BRIRATRA_CF_Account_No { get; set; }

        [ModelProperty("cf_size", "select")]
        public string cf_size { get; set; }

        /// <summary>
        /// A plain bool always has a value, false by default, so unlike the bool? members it cannot
        /// express "not set".
        /// </summary>
        [ModelProperty("show_transacted_out", "select")]
        public bool show_transacted_out { get; set; }

        /// <summary>
        /// Also non-nullable, so false is indistinguishable from "left unset"; compare
        /// ignore_empty_batches, which is bool?.
        /// </summary>
        [ModelProperty("include_empty_batches", "select")]
        public bool include_empty_batches { get; set; }

        [ModelProperty("AppendInURL", "select")]
        public string AppendInURL { get; set; }

        /// <summary>
        /// A public field rather than a property, with no ModelProperty attribute; it starts as
        /// String.Empty instead of null, so a null check never matches it by default.
        /// </summary>
        public string URLParentId = String.Empty;

        /// <summary>
        /// Companion to URLParentId, with the same empty-string default and no attribute.
        /// </summary>
        public string URLParentName = String.Empty;
        
        [ModelProperty("filter_by", "select")]
        public string filter_by { get; set; }
        
        [ModelProperty("estimate_number", "select")]
        public string estimate_number { get; set; }
        
        [ModelProperty("reference_number", "select")]
        public string reference_number { get; set; }

        /// <summary>
        /// client_id, client_secret, redirect_uri, code, refresh_token, access_token and grant_type
        /// match the OAuth 2.0 token-request parameter names; all are held as plain strings.
        /// </summary>
        [ModelProperty("client_id", "select")]
        public string client_id { get; set; }

        [ModelProperty("client_secret", "select")]
        public string client_secret { get; set; }

        [ModelProperty("redirect_uri", "select")]
        public string redirect_uri { get; set; }

        [ModelProperty("code", "select")]
        public string code { get; set; }

        /// <summary>
        /// refresh_token and access_token are independent slots; nothing here updates one when the
        /// other changes.
        /// </summary>
        [ModelProperty("refresh_token", "select")]
        public string refresh_token { get; set; }

        [ModelProperty("access_token", "select")]
        public string access_token { get; set; }

        [ModelProperty("grant_type", "select")]
        public string grant_type { get; set; }

        [ModelProperty("invoice_id", "select")]
        public string invoice_id { get; set; }
        
        [ModelProperty("invoice_number", "select")]
        public string invoice_number { get; set; }

        [ModelProperty("warehouse_id", "select")]
        public string warehouse_id { get; set; }

        [ModelProperty("reason", "select")]
        public string reason { get; set; }

        [ModelProperty("composite_item_id", "select")]
        public string composite_item_id { get; set; }

        [ModelProperty("status", "select")]
        public string status { get; set; }

        [ModelProperty("bill_id", "select")]
        public string bill_id { get; set; }

        [ModelProperty("payment_mode", "select")]
        public string payment_mode { get; set; }

        /// <summary>
        /// Date bounds held as strings, so the caller must supply the exact text format the
        /// receiving side expects; from and to are not compared.
        /// </summary>
        [ModelProperty("from_date", "select")]
        public string from_date { get; set; }

        [ModelProperty("to_date", "select")]
        public string to_date { get; set; }

        [ModelProperty("rule", "select")]
        public string rule { get; set; }

        [ModelProperty("select_columns", "select")]
        public string select_columns { get; set; }

        /// <summary>
        /// Nullable, so null, true and false are three distinct states, unlike the plain bools
        /// above.
        /// </summary>
        [ModelProperty("ignore_empty_batches", "select")]
        public bool? ignore_empty_batches { get; set; }

        [ModelProperty("reason_contains", "select")]
        public string reason_contains { get; set; }

        [ModelProperty("to_warehouse_id", "select")]
        public string to_warehouse_id { get; set; }

        [ModelProperty("to_warehouse_name", "select")]
        public string to_warehouse_name { get; set; }

        [ModelProperty("from_warehouse_id", "select")]
        public string from_warehouse_id { get; set; }

        [ModelProperty("from_warehouse_name", "select")]
        public string from_warehouse_name { get; set; }

        [ModelProperty("image", "select")]
        public string image { get; set; }

        /// <summary>
        /// Typed as string, not bool, so the caller supplies the literal text.
        /// </summary>
        [ModelProperty("show_actual_stock", "select")]
        public string show_actual_stock { get; set; }

        [ModelProperty("stock_on_hand_filter", "select")]
        public string stock_on_hand_filter { get; set; }

        [ModelProperty("tax_treatment", "select")]
        public string tax_treatment { get; set; }

        [ModelProperty("Stage", "select")]
        public string Stage { get; set; }

        [ModelProperty("purchaseorder_id", "select")]
        public string purchaseorder_id { get; set; }

        [ModelProperty("purchaseorder_number", "select")]
        public string purchaseorder_number { get; set; }

        /// <summary>
        /// Typed as DateTime?, unlike the string date pairs, so any text formatting happens
        /// wherever the value is read; From after To is not rejected.
        /// </summary>
        [ModelProperty("LastModifiedTimeFrom", "select")]
        public DateTime? LastModifiedTimeFrom { get; set; }

        [ModelProperty("LastModifiedTimeTo", "select")]
        public DateTime? LastModifiedTimeTo { get; set; }

        [ModelProperty("type", "select")]
        public string type { get; set; }

        /// <summary>
        /// A third string date pair alongside date_start/date_end and from_date/to_date; each pair
        /// has its own key.
        /// </summary>
        [ModelProperty("start_date", "select")]
        public string start_date { get; set; }

        [ModelProperty("end_date", "select")]
        public string end_date { get; set; }

        [ModelProperty("ModuleId", "select")]
        public string ModuleId { get; set; }

        [ModelProperty("ModuleName", "select")]
        public string ModuleName { get; set; }

        [ModelProperty("ObjectName", "select")]
        public string ObjectName { get; set; }

        [ModelProperty("field_id", "select")]
        public string field_id { get; set; }

        [ModelProperty("entity", "select")]
        public string entity { get; set; }

        [ModelProperty("zcrm_account_id", "select")]
        public string zcrm_account_id { get; set; }

        [ModelProperty("zcrm_vendor_id", "select")]
        public string zcrm_vendor_id { get; set; }

        /// <summary>
        /// Custom-field date range expressed through _start and _end suffixes on one base key.
        /// </summary>
        [ModelProperty("cf_cheque_date_start", "select")]
        public string cf_cheque_date_start { get; set; }

        [ModelProperty("cf_cheque_date_end", "select")]
        public string cf_cheque_date_end { get; set; }

        [ModelProperty("pricebook_id", "select")]
        public string pricebook_id { get; set; }

        [ModelProperty("include", "select")]
        public string include { get; set; }

        [ModelProperty("branch_id", "select")]
        public string branch_id { get; set; }

        [ModelProperty("zcrm_potential_id", "select")]
        public string zcrm_potential_id { get; set; }

        /// <summary>
        /// The _contains suffix on a numbered custom-field key marks a partial-match filter; the
        /// member name carries the readable label.
        /// </summary>
        [ModelProperty("custom_field_2212132000000070642_contains", "select")]
        public string cf_Fenvilio_po_no_contains { get; set; }

        [ModelProperty("custom_field_1881679000000088005_contains", "select")]
        public string cf_Solmefen_po_no_contains { get; set; }

        [ModelProperty("zcrm_product_id", "select")]
        public string zcrm_product_id { get; set; }

        [ModelProperty("recordId", "select")]
        public string recordId { get; set; }

        [ModelProperty("shipping_bill_id", "select")]
        public string shipping_bill_id { get; set; }

        [ModelProperty("sku_contains", "select")]
        public string sku_contains { get; set; }

        // Grace Period PO (Invoice CF)
        [ModelProperty("custom_field_1881679000011057011_start", "select")]
        public string cf_Solmefen_inv_GracePeriod_FromDate { get; set; }

        /// <summary>
        /// The _end partner of the _start key above; both share the same custom-field number and
        /// differ only in suffix.
        /// </summary>
        [ModelProperty("custom_field_1881679000011057011_end", "select")]
        public string cf_Solmefen_inv_GracePeriod_ToDate { get; set; }

        [ModelProperty("email_template_id", "select")]
        public string email_template_id { get; set; }

        [ModelProperty("salesorder_number_contains", "select")]
        public string salesorder_number_contains { get; set; }

        /// <summary>
        /// Holds several branch ids in one string; any list separator is up to the caller.
        /// </summary>
        [ModelProperty("branch_ids", "select")]
        public string branch_ids { get; set; }

        [ModelProperty("parent_id", "select")]
        public string parent_id { get; set; }

        [ModelProperty("ContentPath", "select")]
        public string ContentPath { get; set; }

        [ModelProperty("filename", "select")]
        public string filename { get; set; }

        /// <summary>
        /// bool? so that leaving it null is distinct from an explicit false.
        /// </summary>
        [ModelProperty("WorkDriveOverrideNameExist", "select")]
        public bool? WorkDriveOverrideNameExist { get; set; }

        [ModelProperty("attach_pdf", "select")]
        public bool? attach_pdf { get; set; }

        /// <summary>
        /// DateTime? bounds like LastModifiedTimeFrom/To, with no check that From precedes To.
        /// </summary>
        [ModelProperty("CreatedTimeFrom", "select")]
        public DateTime? CreatedTimeFrom { get; set; }

        [ModelProperty("CreatedTimeTo", "select")]
        public DateTime? CreatedTimeTo { get; set; }

        [ModelProperty("transaction_type", "select")]
        public string transaction_type { get; set; }

        [ModelProperty("is_tcs_request", "select")]
        public bool? is_tcs_request { get; set; }

        [ModelProperty("bill_number", "select")]
        public string bill_number { get; set; }

        /// <summary>
        /// Same key as ZACriteria.salesorder_id, so both models carry this value under identical
        /// text.
        /// </summary>
        [ModelProperty("salesorder_id", "select")]
        public string salesorder_id { get; set; }

        /// <summary>
        /// Several package ids packed into one string rather than a list.
        /// </summary>
        [ModelProperty("package_ids", "select")]
        public string package_ids { get; set; }

        [ModelProperty("is_tds_request", "select")]
        public bool? is_tds_request { get; set; }

        [ModelProperty("cf_expenses_id", "select")]
        public string cf_expenses_id { get; set; }

        [ModelProperty("batch_in_id", "select")]
        public string batch_in_id { get; set; }

        [ModelProperty("batch_id", "select")]
        public string batch_id { get; set; }

        // Custom Field: Parent PO (Retainer Invoice CF)
        [ModelProperty("custom_field_3152513000001565001", "select")]
        public string Demo3_PO_CF_Parent_PO { get; set; }

        // Custom Field: Parent PO (Retainer Invoice CF)
        [ModelProperty("custom_field_1848578000138579786", "select")]
        public string Jalvitro_PO_CF_Parent_PO { get; set; }

        // Custom Field: Cheque Date (Retainer Invoice CF)
        [ModelProperty("custom_field_2795562000114982242_start", "select")]
        public string BelnoVex_CF_Cheque_Date_Start { get; set; }

        /// <summary>
        /// End bound of the _start key above; both use the same custom-field number.
        /// </summary>
        [ModelProperty("custom_field_2795562000114982242_end", "select")]
        public string BelnoVex_CF_Cheque_Date_End { get; set; }

        // Custom Field: Customer Name (Retainer Invoice CF)
        [ModelProperty("custom_field_2795562000114982245", "select")]
        public string BelnoVex_CF_Cheque_Customer { get; set; }

        //Analytics
        [ModelProperty("Word", "select")]
        public string Word { get; set; }

        /// <summary>
        /// criteria and select_query hold query text that is not checked or escaped here.
        /// </summary>
        [ModelProperty("criteria", "select")]
        public string criteria { get; set; }

        [ModelProperty("select_query", "select")]
        public string select_query { get; set; }

        /// <summary>
        /// A further DateTime? range with no ordering check between start and end.
        /// </summary>
        [ModelProperty("Start_DateTime", "select")]
        public DateTime? Start_DateTime { get; set; }

        [ModelProperty("End_DateTime", "select")]
        public DateTime? End_DateTime { get; set; }

        [ModelProperty("sort_by", "select")]
        public string sort_by { get; set; }

        [ModelProperty("sort_by_id", "select")]
        public string sort_by_id { get; set; }

        [ModelProperty("tax_group_id", "select")]
        public string tax_group_id { get; set; }

        [ModelProperty("is_for_date_range", "select")]
        public bool? is_for_date_range { get; set; }

        /// <summary>
        /// Nullable int, so null means unset and 0 is a real value.
        /// </summary>
        [ModelProperty("response_option", "select")]
        public int? response_option { get; set; }

        [ModelProperty("searchParams", "select")]
        public string searchParams { get; set; }

        /// <summary>
        /// OwnerEmailId, WorkspaceName and ReportName are names, while WorkspaceId and the view ids
        /// below are ids; the class does not link a name to its id.
        /// </summary>
        [ModelProperty("OwnerEmailId", "select")]
        public string OwnerEmailId { get; set; }

        [ModelProperty("WorkspaceName", "select")]
        public string WorkspaceName { get; set; }

        [ModelProperty("ReportName", "select")]
        public string ReportName { get; set; }

        [ModelProperty("WorkspaceId", "select")]
        public string WorkspaceId { get; set; }

        [ModelProperty("ReportViewId", "select")]
        public string ReportViewId { get; set; }

        [ModelProperty("BulkViewId", "select")]
        public string BulkViewId { get; set; }

        /// <summary>
        /// Plain string slot for an id, with no format check.
        /// </summary>
        [ModelProperty("ExportJobId", "select")]
        public string ExportJobId { get; set; }

        /// <summary>
        /// The only collection-typed member; with no initializer it stays null until assigned, so
        /// callers must create the list before adding paths.
        /// </summary>
        [ModelProperty("lstWAFilePath", "select")]
        public List<string> lstWAFilePath { get; set; }
    }
}
