/*
 * Holds CRM record shapes. CRMAccount carries an account's owner, addresses, audit and tax fields,
 * and CRMErrors holds a code, message and status. The small name-and-id classes, plus Details,
 * LineTax and ParentId, are reused as nested parts of CRMNote and CRMQuote.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BOL.ZOHO.CRM
{
    public class CRMAccount
    {
        /// <summary>
        /// These three values sit on the same object as the account's own fields, so one instance
        /// carries both.
        /// </summary>
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }

        public Owner Owner { get; set; }
        /// <summary>
        /// Fields typed object, such as Ownership, Account_Type and Record_Image, hold whatever was
        /// assigned, so callers must test the runtime type before casting.
        /// </summary>
        public object Ownership { get; set; }
        public string Description { get; set; }
        public string currency_symbol { get; set; }
        public object Account_Type { get; set; }
        public string Rating { get; set; }
        /// <summary>
        /// SIC_Code, Employees and Annual_Revenue are non-nullable int, so each is 0 on a new
        /// instance and 0 cannot be told apart from unset. An int tops out at 2,147,483,647.
        /// </summary>
        public int SIC_Code { get; set; }
        public string Shipping_State { get; set; }
        public string Website { get; set; }
        public int Employees { get; set; }
        public string Ratings { get; set; }
        /// <summary>
        /// Last_Activity_Time is DateTime? and stays null when absent. Modified_Time and
        /// Created_Time are plain DateTime and read as DateTime.MinValue when unset.
        /// </summary>
        public DateTime? Last_Activity_Time { get; set; }
        public string Industry { get; set; }
        public object Record_Image { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public object Account_Site { get; set; }
        public bool process_flow { get; set; }
        public string Phone { get; set; }
        public string Billing_Country { get; set; }
        public string Account_Name { get; set; }
        public string id { get; set; }
        public string Account_Number { get; set; }
        public bool approved { get; set; }
        public object Ticker_Symbol { get; set; }
        public Approval approval { get; set; }
        public DateTime Modified_Time { get; set; }
        public string Billing_Street { get; set; }
        public DateTime Created_Time { get; set; }
        public bool editable { get; set; }
        public string Billing_Code { get; set; }
        public List<object> Territories { get; set; }
        public object Parent_Account { get; set; }
        public string Shipping_City { get; set; }
        public string Shipping_Country { get; set; }
        public string Shipping_Code { get; set; }
        public string Area { get; set; }
        public string Billing_City { get; set; }
        public string Billing_State { get; set; }
        public List<object> Tag { get; set; }
        public CreatedBy Created_By { get; set; }
        public string Fax { get; set; }
        public int Annual_Revenue { get; set; }
        public string Shipping_Street { get; set; }

        public string GSTIN { get; set; }
        public string GST_Treatment { get; set; }
        /// <summary>
        /// Outstanding_Amount is a string, so it needs parsing before arithmetic, while
        /// No_Of_Invoice is int? and stays null when absent.
        /// </summary>
        public string Outstanding_Amount { get; set; }
        public int? No_Of_Invoice { get; set; }

        /// <summary>
        /// data holds CRMErrors entries (code, message, status), not account records.
        /// </summary>
        public List<CRMErrors> data { get; set; }

        /// <summary>
        /// ModuleName and ObjectName are public fields with initializers, not properties, and any
        /// caller can overwrite them. ObjectName matches the name of the data property above.
        /// </summary>
        public string ModuleName = "Accounts";
        public string ObjectName = "data";
    }
     
    public class CRMErrors
    {
        public string code { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }

    public class Owner
    {
        public string name { get; set; }
        public string id { get; set; }
    }

    public class Details
    {
        public DateTime Modified_Time { get; set; }
        public ModifiedBy Modified_By { get; set; }
        public DateTime Created_Time { get; set; }
        public string id { get; set; }
        public CreatedBy Created_By { get; set; }
        public string api_name { get; set; }
        public string parent_api_name { get; set; }
        public string reason { get; set; }
    }

    public class ModifiedBy
    {
        public string name { get; set; }
        public string id { get; set; }
    }

    public class CreatedBy
    {
        public string name { get; set; }
        public string id { get; set; }
    }

    public class AccountName
    {
        public string name { get; set; }
        public string id { get; set; }
    }

    public class Product
    {
        public object Product_Code { get; set; }
        public string name { get; set; }
        public string id { get; set; }
    }

    public class ContactName
    {
        public string name { get; set; }
        public string id { get; set; }
    }

    public class LineTax
    {
        /// <summary>
        /// percentage and value are int, so a fractional figure such as 2.5 cannot be stored
        /// without losing the .5.
        /// </summary>
        public int percentage { get; set; }
        public string name { get; set; }
        public int value { get; set; }
    }

    public class ParentId
    {
        /// <summary>
        /// name is object here, unlike the string name in the other name-and-id classes, so it must
        /// be type-checked before use.
        /// </summary>
        public object name { get; set; }
        public string id { get; set; }
        public string Check_In_Country { get; set; }
        public string Check_In_State { get; set; }
        public string Check_In_Address { get; set; }
        public string Check_In_Sub_Locality { get; set; }
        public string ZIP_code { get; set; }
        public string Check_In_City { get; set; }
        public double? Location_Latitude { get; set; }
        public double? Location_Longitude { get; set; }

    }

    /// <summary>
    /// Has the same name and id pair as Owner, ModifiedBy, CreatedBy, AccountName and ContactName.
    /// These are separate types, so one cannot be assigned to another without copying both fields.
    /// </summary>
    public class CRMNameId
    {
        public string name { get; set; }
        public string id { get; set; }
    }

}
