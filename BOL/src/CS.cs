/*
 * Holds one class of shared text values that the rest of the program reads by field name instead
 * of repeating literals: keys that are mostly spelled like their field names, .NET date and time
 * format patterns, HTML tag fragments, a few punctuation strings and two integer ids. Every field
 * is static and initialized once when the class is first used. None is const or readonly, so any
 * code in the process can assign a new value, and every later reader then sees it. Other
 * assemblies read each value at run time rather than copying it in at compile time. Most values
 * equal their field names; the fields noted below differ in spelling, casing, spacing or type.
 */
using System;

namespace BOL
{
    /// <summary>
    /// No instance members are declared and every field is static, so callers reach values as
    /// CS.Name. The class is not marked static, so the compiler-supplied default constructor still
    /// lets code create an instance, which carries no state of its own.
    /// </summary>
    public class CS
    {
        /// <summary>
        /// The lowercase e prefix is part of the stored value as well as the field name. A lookup
        /// must use "eStatus" exactly; "Status" is a separate key declared further down with its
        /// own field.
        /// </summary>
        public static String eStatus = "eStatus";

        /// <summary>
        /// Location keys running from country down to area. Each value is identical to its field
        /// name, so a column or parameter spelled CountryId matches CS.CountryId with no
        /// translation. Renaming a value here changes the key for every reader and writer at once.
        /// </summary>
        public static String CountryId = "CountryId";
        public static String CountryName = "CountryName";
        public static String CountryCode = "CountryCode";
        public static String CurrencyCode = "CurrencyCode";

        public static String StateId = "StateId";
        public static String StateName = "StateName";

        public static String CityId = "CityId";
        public static String CityName = "CityName";
        public static String AreaId = "AreaId";
        public static String AreaName = "AreaName";

        /// <summary>
        /// Label, client and client-address keys. ClientAddressId names its own key and is not
        /// derived from ClientId, so code that needs both must read each one separately.
        /// </summary>
        public static String Label = "Label";
        public static String ClientId = "ClientId";
        public static String ClientName = "ClientName";
        public static String ClientAddressId = "ClientAddressId";

        /// <summary>
        /// ParentId and eParentType are two separate keys, each holding its own value under its own
        /// name.
        /// </summary>
        public static String ContactId = "ContactId";
        public static String ParentId = "ParentId";
        public static String eParentType = "eParentType";

        public static String ContactName = "ContactName";
        public static String ContactText = "ContactText";

        /// <summary>
        /// eContactType and ContactType differ only by the leading e, yet they are distinct
        /// strings. A value stored under one is not found by a lookup that uses the other.
        /// </summary>
        public static String eContactType = "eContactType";
        public static String ContactType = "ContactType";

        public static String Description = "Description";

        /// <summary>
        /// Provider keys. Website and Email appear in this group, but nothing here ties them to a
        /// provider. Each is a plain key usable anywhere its text matches.
        /// </summary>
        public static String SMSProviderId = "SMSProviderId";
        public static String SMSProviderName = "SMSProviderName";

        public static String Website = "Website";
        public static String Email = "Email";

        public static String ProviderCompany = "ProviderCompany";

        /// <summary>
        /// Three flag keys whose values repeat their field names, including the Is prefix.
        /// </summary>
        public static String IsPromotional = "IsPromotional";
        public static String IsTransactional = "IsTransactional";
        public static String IsAutoApproveSenderId = "IsAutoApproveSenderId";

        /// <summary>
        /// Purchase keys. BasicAmount, TaxAmount and NetAmount are three independent key names. No
        /// field here computes one from the others.
        /// </summary>
        public static String SMSPurchaseId = "SMSPurchaseId";
        public static String PurchaseDate = "PurchaseDate";
        public static String Quantity = "Quantity";
        public static String BasicAmount = "BasicAmount";

        public static String TaxAmount = "TaxAmount";
        public static String NetAmount = "NetAmount";
        public static String PurchaseNote = "PurchaseNote";
        public static String eRouteType = "eRouteType";
        /// <summary>
        /// The value keeps the spelling "Extention", so a key written with "Extension" will not
        /// match. The class also holds Extention and Extension further down as two separate keys
        /// with different text.
        /// </summary>
        public static String BillFileExtention = "BillFileExtention";
        public static String eTemplateRestriction = "eTemplateRestriction";
        public static String SuggestedProviderId = "SuggestedProviderId";
        public static String SenderIdCount = "SenderIdCount";
        public static String IsAutoEventWish = "IsAutoEventWish";
        public static String eDefaultLanguage = "eDefaultLanguage";

        /// <summary>
        /// The value is spelled exactly as the field, "Advertice", so any stored data must use that
        /// spelling to be found through this field.
        /// </summary>
        public static String IsAdverticeClient = "IsAdverticeClient";
        public static String IsSMSClient = "IsSMSClient";
        public static String IsBooksClient = "IsBooksClient";

        public static String SMSSenderNameId = "SMSSenderNameId";
        public static String SenderIdName = "SenderIdName";
        public static String SenderIdPurpose = "SenderIdPurpose";
        /// <summary>
        /// This field is declared with lowercase string while its neighbours use String. Both are
        /// the C# alias and the type name for System.String, so the fields have the same type and
        /// behave the same.
        /// </summary>
        public static string eApprovalStatus = "eApprovalStatus";

        /// <summary>
        /// Subscription counter keys: maximum, used, calculated, assigned, previous and forwarded
        /// message counts, plus the timestamps and the inserting client. The values are names only;
        /// no counts or dates are stored here.
        /// </summary>
        public static String SMSSubscriptionId = "SMSSubscriptionId";
        public static String MaxSMS = "MaxSMS";
        public static String UsedSMS = "UsedSMS";
        public static String CalculatedSMS = "CalculatedSMS";
        public static String AssignSMS = "AssignSMS";
        public static String PreviousSMS = "PreviousSMS";
        public static String ForwardSMS = "ForwardSMS";
        public static String InsertTime = "InsertTime";
        public static string StartDate = "StartDate";
        public static string EndDate = "EndDate";
        public static String InsertClientId = "InsertClientId";

        /// <summary>
        /// Payment-detail keys. IsTaxAdded and IsShowTaxNo are separate flag names, and TaxRate,
        /// TotalAmount, DiscountAmount and DiscountPerc are separate amount names. Nothing in this
        /// class relates their values.
        /// </summary>
        public static String SMSSubscriptionPaymentDetailId = "SMSSubscriptionPaymentDetailId";
        public static String SubscriptionAmount = "SubscriptionAmount";
        public static String SubscriptionDate = "SubscriptionDate";
        public static String SMSRate = "SMSRate";
        public static String IsTaxAdded = "IsTaxAdded";
        public static String IsShowTaxNo = "IsShowTaxNo";
        public static String TaxRate = "TaxRate";
        public static String TotalAmount = "TotalAmount";
        public static String DiscountAmount = "DiscountAmount";
        public static String DiscountPerc = "DiscountPerc";
        /// <summary>
        /// Member-group keys. SMSGroupDetailMasterId and SMSGroupDetailid are two different names,
        /// and the second ends in a lowercase "id" in its value too.
        /// </summary>
        public static String SMSMemberGroupId = "SMSMemberGroupId";
        public static String SMSMemberGroupName = "SMSMemberGroupName";
        public static String SMSGroupDetailMasterId = "SMSGroupDetailMasterId";
        public static String DetailName = "DetailName";
        public static String SMSMemberId = "SMSMemberId";
        public static String DOB = "DOB";
        /// <summary>
        /// The lowercase "id" ending is stored in the value. If the key is compared with
        /// "SMSGroupDetailId" using ordinary case-sensitive equality, it will not match.
        /// </summary>
        public static String SMSGroupDetailid = "SMSGroupDetailid";
        public static String DetailInfo = "DetailInfo";
        public static String MemberName = "MemberName";

        /// <summary>
        /// Template, event and log keys for messages. The e-prefixed ones (eUnicode, eSMSLanguage,
        /// eAutoWish, eWishStatus) keep the prefix in their values.
        /// </summary>
        public static String SMSTemplateId = "SMSTemplateId";
        public static String eUnicode = "eUnicode";
        public static String EventId = "EventId";
        public static String eSMSLanguage = "eSMSLanguage";
        public static String SMSLogId = "SMSLogId";
        public static String EventDate = "EventDate";
        public static String eAutoWish = "eAutoWish";
        public static String SMSClientEventId = "SMSClientEventId";
        public static String SMSDate = "SMSDate";
        public static String eWishStatus = "eWishStatus";

        /// <summary>
        /// FromTime/ToTime and FromDate/ToDate are two separate range pairs. A caller filtering by
        /// date passes the Date pair; the Time pair is a different set of keys.
        /// </summary>
        public static String FromTime = "FromTime";
        public static String ToTime = "ToTime";

        public static String FromDate = "FromDate";
        public static String ToDate = "ToDate";
        public static String ReminderDate = "ReminderDate";

        /// <summary>
        /// Holds the "Extention" spelling. CS.Extension further down has a different value, so the
        /// two never match each other in a case-sensitive comparison.
        /// </summary>
        public static string Extention = "Extention";
        public static string SMSDeduction = "SMSDeduction";

        #region For Login

        /// <summary>
        /// Login-related key names. PwdSalt and the other values here are only the names of keys,
        /// not cookie data or salt material.
        /// </summary>
        public static String CookieExpireTime = "CookieExpireTime";
        public static String PwdSalt = "PwdSalt";

        public static String LoginId = "LoginId";
        public static String LoginCookieId = "LoginCookieId";
        public static String CurrentLogin = "CurrentLogin";

        #endregion


        #region For NameValue

        /// <summary>
        /// The NameValue group holds two keys that differ only in letter case.
        /// </summary>
        public static String NameValueId = "NameValueId";
        /// <summary>
        /// CS.Value and CS.value are distinct strings, "Value" and "value". Whether they reach the
        /// same entry depends on the comparer of the container being searched: an ordinal,
        /// case-sensitive dictionary keeps them apart.
        /// </summary>
        public static String Value = "Value";
        public static String value = "value";

        #endregion

        #region For Authority


        /// <summary>
        /// Three permission flag keys for viewing, adding or editing, and deleting. Each is its own
        /// key, so granting one does not imply the others anywhere in this class.
        /// </summary>
        public static String IsAllowView = "IsAllowView";
        public static String IsAllowAddEdit = "IsAllowAddEdit";
        public static String IsAllowDelete = "IsAllowDelete";

        /// <summary>
        /// Authority keys. AuthorityId and ClientAuthorityId are separate identifiers with separate
        /// names.
        /// </summary>
        public static String eAuthority = "eAuthority";
        public static String AuthorityName = "AuthorityName";

        public static String AuthorityId = "AuthorityId";
        public static String ClientAuthorityId = "ClientAuthorityId";

        #endregion

        #region For NameValue Book

        /// <summary>
        /// contact_id uses underscores, unlike the PascalCase ContactId above. The two are
        /// different keys and do not match each other.
        /// </summary>
        public static String SettingFullName = "SettingFullName";
        public static String contact_id = "contact_id";

        public static String BookValue = "BookValue";
        public static String BookNameValueId = "BookNameValueId";

        #endregion

        /// <summary>
        /// File and organization keys. ZBOrgId and OrganizationId are separate names; this class
        /// records no relation between their values.
        /// </summary>
        public static String FileShortCode = "FileShortCode";
        public static String OrganizationId = "OrganizationId";
        public static String ZBOrgId = "ZBOrgId";

        public static String LogoId = "LogoId";

        public static String TemplateName = "TemplateName";

        public static String FilesId = "FilesId";
        /// <summary>
        /// Two fields are declared on this one line. FileName is a full field in its own right and
        /// is reached as CS.FileName like any other.
        /// </summary>
        public static String FileExtention = "FileExtention"; public static String FileName = "FileName";
        public static String FileType = "FileType";

        /// <summary>
        /// Tax keys come in percentage and amount pairs (CGST, SGST, IGST, the combined GST and
        /// CESS). Each pair member is a separate key, and nothing here calculates amounts from
        /// percentages.
        /// </summary>
        public static String CGSTPercentage = "CGSTPercentage";
        public static String CGSTAmount = "CGSTAmount";

        public static String SGSTPercentage = "SGSTPercentage";
        public static String SGSTAmount = "SGSTAmount";

        public static String IGSTPercentage = "IGSTPercentage";
        public static String IGSTAmount = "IGSTAmount";

        public static String GSTAmount = "GSTAmount";
        public static String GSTPercentage = "GSTPercentage";

        public static String CESSAmount = "CESSAmount";
        public static String CESSPercentage = "CESSPercentage";

        /// <summary>
        /// Keys written in lowercase with underscores. Their values repeat that exact form, so a
        /// PascalCase spelling of the same words is a different key.
        /// </summary>
        public static String out_of_scope = "out_of_scope";
        public static String purchaseorder_number = "purchaseorder_number";
        public static String ZohoItemId = "ZohoItemId";

        public static String ItemName = "ItemName";

        /// <summary>
        /// Issue and inward document keys. Ids, item ids, numbers and return numbers for each side
        /// are separate names and must each be read or written on their own.
        /// </summary>
        public static String TextField = "TextField";
        public static String Piece = "Piece";
        public static String IssueId = "IssueId";
        public static String IssueItemId = "IssueItemId";
        public static String IssueNo = "IssueNo";
        public static String IssueReturnNo = "IssueReturnNo";

        public static String InwardId = "InwardId";
        public static String InwardItemId = "InwardItemId";
        public static String InwardNo = "InwardNo";
        public static String InwardReturnNo = "InwardReturnNo";
        public static String ChallanNo = "ChallanNo";
        public static String InwardContactName = "InwardContactName";
        public static String InwardChallanNo = "InwardChallanNo";

        /// <summary>
        /// These two values begin with a lowercase p. Under case-sensitive comparison they differ
        /// from any "PendingPiece" or "PendingQuantity" key.
        /// </summary>
        public static String pendingPiece = "pendingPiece";
        public static String pendingQuantity = "pendingQuantity";
        public static String IssueReturnId = "IssueReturnId";
        public static String IssueReturnItemId = "IssueReturnItemId";
        public static String IssueDate = "IssueDate";
        public static String IssueItemList = "IssueItemList";
        public static String InwardReturnId = "InwardReturnId";
        public static String InwardReturnItemId = "InwardReturnItemId";
        public static String InwardDate = "InwardDate";
        public static String InwardItemList = "InwardItemList";

        /// <summary>
        /// Mill lot, purchase contact and bill keys, each value equal to its field name.
        /// </summary>
        public static String MillLotNo = "MillLotNo";
        public static String PurchaseContactName = "PurchaseContactName";
        public static String BillNo = "BillNo";

        /// <summary>
        /// List keys and adjustment ids. ZohoAdjustmentId and ZohoReturnAdjustmentId are two
        /// separate names for the forward and return directions.
        /// </summary>
        public static String ReturnItemList = "ReturnItemList";
        public static String PendingItemList = "PendingItemList";
        public static String RecQuantity = "RecQuantity";
        public static String Short = "Short";
        public static String ZohoAdjustmentId = "ZohoAdjustmentId";
        public static String ZohoReturnAdjustmentId = "ZohoReturnAdjustmentId";

        public static String CustomerName = "CustomerName";

        /// <summary>
        /// Dates, numbers and quantities for three document kinds, prefixed SO, PO and PR. Each
        /// prefix keeps its own three keys in parallel.
        /// </summary>
        public static String SODate = "SODate";
        public static String PODate = "PODate";
        public static String PRDate = "PRDate";
        public static String PRNotes = "PRNotes";

        public static String SONumber = "SONumber";
        public static String PONumber = "PONumber";
        public static String PRNumber = "PRNumber";

        public static String SOQty = "SOQty";
        public static String POQty = "POQty";
        public static String PRQty = "PRQty";

        /// <summary>
        /// Total keys. The values keep the spelling "Pendign" in TotalPendignQuantity and
        /// TotalPendignPiece, so a key spelled "Pending" will not match these two.
        /// </summary>
        public static String TotalRecQty = "TotalRecQty";
        public static string TotalPiece = "TotalPiece";
        public static string TotalQuantity = "TotalQuantity";
        public static string TotalReturnPiece = "TotalReturnPiece";
        public static string TotalReturnQuantity = "TotalReturnQuantity";
        public static string TotalReturnRecQuantity = "TotalReturnRecQuantity";
        public static string TotalPendignQuantity = "TotalPendignQuantity";
        public static string TotalPendignPiece = "TotalPendignPiece";

        public static string TotalReturnShort = "TotalReturnShort";

        /// <summary>
        /// Lowercase underscore key, stored exactly as written.
        /// </summary>
        public static String quantity_received = "quantity_received";

        /// <summary>
        /// Amount, payment and credit note keys joined by underscores. The underscore is part of
        /// each value, so "SO Amount" or "SOAmount" would be different keys.
        /// </summary>
        public static String SO_Amount = "SO_Amount";
        public static String Inv_Amount = "Inv_Amount";
        public static String Pay_Date = "Pay_Date";
        public static String Pay_No = "Pay_No";
        public static String Paid_Amount = "Paid_Amount";
        public static String CN_Date = "CN_Date";
        public static String CN_No = "CN_No";
        public static String CN_Amount = "CN_Amount";

        /// <summary>
        /// Yes and No hold capitalised words. With ordinary == string equality, "yes" or "YES" is
        /// not equal to CS.Yes, so callers that accept other casing must compare with a
        /// case-insensitive comparer.
        /// </summary>
        public static String No = "No";
        public static String Yes = "Yes";

        public static String Balance = "Balance";

        public static String InwardName = "InwardName";

        /// <summary>
        /// Self-closing line-break tag text, inserted as-is into markup that is built by
        /// concatenation.
        /// </summary>
        public static String BR = "<br/>";

        /// <summary>
        /// These three values are spelled differently from their field names. Code that stores and
        /// later reads such a key must use the same field on both sides rather than retyping the
        /// text.
        /// </summary>
        public static String _CurrentLoginTime = "ngltnrrc";
        public static String _PrevVisit = "tsvvrp";
        public static String _RememberCheckBox = "xbkchcrbmmr";
        /// <summary>
        /// CS._Checked's value is the first five characters of CS._UnChecked's value. A StartsWith
        /// or Contains test for the checked value therefore also succeeds on the unchecked value;
        /// only full equality tells them apart.
        /// </summary>
        public static String _UnChecked = "dkchcn";
        public static String _Checked = "dkchc";
        /// <summary>
        /// Holds an HTML event attribute name in lowercase, ready to be used as an attribute key
        /// when markup is built.
        /// </summary>
        public static String ondblclick = "ondblclick";
        /// <summary>
        /// A plain name kept in the same casing as the field, usable wherever a CSS class name is
        /// compared or assigned as a string.
        /// </summary>
        public static String GridDesableRow = "GridDesableRow";
        /// <summary>
        /// The field is called CssClass but its value is the bare attribute name "class". Code that
        /// searches for the text "CssClass" in generated markup will not find it.
        /// </summary>
        public static String CssClass = "class";

        /// <summary>
        /// Full-name keys for area, city and state, separate from the short AreaName, CityName and
        /// StateName keys above.
        /// </summary>
        public static String FullAreaName = "FullAreaName";
        public static String FullCityName = "FullCityName";
        public static String FullStateName = "FullStateName";

        public static String Pincode = "Pincode";
        public static String FullAddress = "FullAddress";
        public static String Address = "Address";

        public static String eSMSDisplayType = "eSMSDisplayType";

        /// <summary>
        /// .NET custom date format strings used with DateTime.ToString or ParseExact. In
        /// "dd-MM-yyyy", dd is a two-digit day, MM a two-digit month and yyyy a four-digit year,
        /// joined by hyphens, giving ten characters in all. ddMM drops the year and gives five
        /// characters.
        /// </summary>
        public static String ddMMyyyy = "dd-MM-yyyy";
        public static String ddMM = "dd-MM";
        /// <summary>
        /// The name shows HH, but the value uses hh, a 12-hour clock, followed by tt, the AM/PM
        /// designator. For 21:05 the time part reads "09:05 PM". The designator text comes from the
        /// current culture unless a format provider is passed.
        /// </summary>
        public static String ddMMyyyyHHmmtt = "dd-MM-yyyy hh:mm tt";
        /// <summary>
        /// These two patterns use HH, a 24-hour clock, plus ss seconds. They differ only in whether
        /// day or month comes first. A value parsed with one pattern but formatted with the other
        /// swaps day and month whenever both are 12 or less.
        /// </summary>
        public static String ddMMyyyyHHmmss = "dd-MM-yyyy HH:mm:ss";
        public static String MMddyyyyHHmmss = "MM-dd-yyyy HH:mm:ss";
        /// <summary>
        /// The value is "dd-MM-yy HH:mm:ss": a two-digit year and 24-hour time, regardless of the
        /// letter order in the field name. The two ddMM patterns below leave out the year entirely,
        /// so parsing with them takes the year from the current date.
        /// </summary>
        public static String ddMMHHyyMMss = "dd-MM-yy HH:mm:ss";
        public static String ddMMHHMMss = "dd-MM HH:mm:ss";
        public static String ddMMHHmm = "dd-MM HH:mm";
        /// <summary>
        /// MMM inserts the abbreviated month name of the current culture, so the output varies with
        /// culture, and ParseExact with these patterns needs that same culture to succeed.
        /// </summary>
        public static String ddMMMyyyy = "dd MMM yyyy";
        public static String ddMMM = "dd MMM";
        /// <summary>
        /// Time-only patterns. hh:mm tt and hh:mm:ss tt are 12-hour with AM/PM; HH:mm:ss and HH:mm
        /// are 24-hour. For 21:05:09, HH:mm:ss gives "21:05:09" and hh:mm:ss tt gives "09:05:09
        /// PM".
        /// </summary>
        public static String hhmmtt = "hh:mm tt";
        public static String HHmmss = "HH:mm:ss";
        public static String hhmmsstt = "hh:mm:ss tt";
        public static String HHmm = "HH:mm";
        /// <summary>
        /// Holds minutes and seconds only. Formatting a DateTime with it ignores the hour, so two
        /// times an hour apart produce the same text.
        /// </summary>
        public static String mmss = "mm:ss";
        /// <summary>
        /// Has no separators and gives twelve digits in this order: seconds, minutes, month,
        /// two-digit year, 24-hour hour, day. For 21:05:09 the first four digits are "0905" and
        /// digits nine and ten are "21". The output cannot be sorted by time as a string.
        /// </summary>
        public static String ssmmMMyyHHdd = "ssmmMMyyHHdd";
        /// <summary>
        /// ISO-style year-month-day patterns. Because the fields run from largest unit to smallest
        /// with fixed widths, strings in these formats sort in the same order as the times they
        /// represent.
        /// </summary>
        public static String yyyyMMdd = "yyyy-MM-dd";
        public static String yyyyMMddHHmmss = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Designation, mobile and status keys, each value equal to its field name.
        /// </summary>
        public static String DesignationId = "DesignationId";
        public static String DesignationName = "DesignationName";

        public static String MobileNo = "MobileNo";

        public static String eSMSStatus = "eSMSStatus";

        /// <summary>
        /// Lookup pairs of Id and Name for notification type, route type, language and approval
        /// status. ApprovalStatus on its own is a third key, separate from its Id and Name.
        /// </summary>
        public static String NotificationTypeId = "NotificationTypeId";
        public static String NotificationTypeName = "NotificationTypeName";

        public static String RouteTypeId = "RouteTypeId";
        public static String RouteTypeName = "RouteTypeName";

        public static String LanguageId = "LanguageId";
        public static String LanguageName = "LanguageName";

        public static String ApprovalStatus = "ApprovalStatus";
        public static String ApprovalStatusId = "ApprovalStatusId";
        public static String ApprovalStatusName = "ApprovalStatusName";

        /// <summary>
        /// Tag keys and the name of a selection control, chkSelect, kept in its lowercase-first
        /// spelling.
        /// </summary>
        public static String TagName = "TagName";
        public static String TagValue = "TagValue";
        public static String chkSelect = "chkSelect";
        public static String ExcelFilePath = "ExcelFilePath";

        /// <summary>
        /// The generic keys Name and Id hold exactly "Name" and "Id". Any data that uses these
        /// generic names for different things will share the same key.
        /// </summary>
        public static String Name = "Name";
        public static String Id = "Id";

        /// <summary>
        /// Id and Name key pairs for delivery response, status and source, following the same
        /// pattern as the lookups above.
        /// </summary>
        public static String SMSDeliveryResponseId = "SMSDeliveryResponseId";
        public static String DeliveryResponseName = "DeliveryResponseName";

        public static String SMSStatusId = "SMSStatusId";
        public static String SMSStatusName = "SMSStatusName";

        public static String SMSSourceId = "SMSSourceId";
        public static String SMSSourceName = "SMSSourceName";

        /// <summary>
        /// Message content keys. IsUnicode is a separate key from eUnicode above; the two do not
        /// match.
        /// </summary>
        public static String SMSText = "SMSText";
        public static String SenderName = "SenderName";
        public static String IsUnicode = "IsUnicode";
        public static String FullTemplateName = "FullTemplateName";
        /// <summary>
        /// The value is in uppercase letters and matches the field name exactly.
        /// </summary>
        public static string TALREVIA = "TALREVIA";

        /// <summary>
        /// Notification keys. FullNotificationText and NotificationText are separate keys, and
        /// eNotificationType differs from NotificationType further down by its prefix.
        /// </summary>
        public static string NotificationId = "NotificationId";
        public static string FullNotificationText = "FullNotificationText";
        public static String eNotificationType = "eNotificationType";

        public static String NotificationText = "NotificationText";

        public static String GroupName = "GroupName";

        public static String DisplayClientName = "DisplayClientName";

        /// <summary>
        /// The value keeps the spelling "Componant", so lookups must use that spelling.
        /// </summary>
        public static String ComponantPath = "ComponantPath";

        public static String SerialNo = "SerialNo";

        public static String SMSAutoLogId = "SMSAutoLogId";

        public static String FilePath = "FilePath";

        public static String NotificationType = "NotificationType";

        public static String ProviderId = "ProviderId";
        public static String ProviderName = "ProviderName";

        public static String FullFileType = "FullFileType";

        /// <summary>
        /// Paging keys. RecordPerPage, TotalRecord and RowIndex are names only; this class holds no
        /// page size or count.
        /// </summary>
        public static String RecordPerPage = "RecordPerPage";
        public static String TotalRecord = "TotalRecord";
        public static String RowIndex = "RowIndex";

        /// <summary>
        /// Single-letter-prefixed key whose value repeats the field name.
        /// </summary>
        public static string ZMessage = "ZMessage";

        /// <summary>
        /// Holds the text "objClientLogin" as a key name, in its lowercase-first spelling; no login
        /// object is stored here.
        /// </summary>
        public static string objClientLogin = "objClientLogin";

        public static string eReadStatus = "eReadStatus";

        /// <summary>
        /// Key names for a synchronizer address and the last ping time. The address itself is not
        /// stored in this class.
        /// </summary>
        public static String SynchronizerURL = "SynchronizerURL";

        public static string LastPingTime = "LastPingTime";

        /// <summary>
        /// Opening and closing HTML tags; a trailing underscore on the field name marks the closing
        /// tag. Concatenation builds markup: td + "5" + td_ gives "&lt;td&gt;5&lt;/td&gt;", and tr
        /// + th + "Qty" + th_ + tr_ gives a header row. The tags carry no attributes or escaping,
        /// so any text put between them goes into the markup unchanged.
        /// </summary>
        public static string B = "<B>";
        public static string B_ = "</B>";
        public static string tr = "<tr>";
        public static string tr_ = "</tr>";
        public static string th = "<th>";
        public static string th_ = "</th>";
        public static string td = "<td>";
        public static string td_ = "</td>";

        /// <summary>
        /// Table section and div tags in the same open and close pattern, with the same lack of
        /// attributes.
        /// </summary>
        public static string table = "<table>";
        public static string table_ = "</table>";

        public static string tbody = "<tbody>";
        public static string tbody_ = "</tbody>";

        public static string thead = "<thead>";
        public static string thead_ = "</thead>";

        public static string tfoot = "<tfoot>";
        public static string tfoot_ = "</tfoot>";

        public static string div = "<div>";
        public static string div_ = "</div>";

        /// <summary>
        /// Arrow ends in a space, so CS.Arrow + "Item" reads "-&gt; Item" without adding a
        /// separator.
        /// </summary>
        public static string Arrow = "-> ";

        /// <summary>
        /// Grid and report layout keys. ePage, eShowColumn, eGroup, eSummary, eAlignment,
        /// eNewPageAfter, eGroupSummary and eShowGroupColumn keep the e prefix in their values.
        /// </summary>
        public static string GridHelperId = "GridHelperId";
        public static string ePage = "ePage";
        public static string eShowColumn = "eShowColumn";
        public static string ColumnTitle = "ColumnTitle";
        public static string ColumnSrNo = "ColumnSrNo";
        public static string eGroup = "eGroup";
        public static string GroupSrNo = "GroupSrNo";
        public static string eSummary = "eSummary";
        public static string eAlignment = "eAlignment";
        public static string ColumnWidth = "ColumnWidth";
        public static string eNewPageAfter = "eNewPageAfter";
        public static string eGroupSummary = "eGroupSummary";
        public static string eShowGroupColumn = "eShowGroupColumn";

        /// <summary>
        /// Lowercase z prefix stored as part of the value.
        /// </summary>
        public static string zPhotoWidth = "zPhotoWidth";

        /// <summary>
        /// Report and supplier keys. Supplier and SupplierName are two separate keys.
        /// </summary>
        public static string SupplierName = "SupplierName";
        public static string Supplier = "Supplier";
        public static string IdCodeWithYear = "IdCodeWithYear";
        public static string TransactionId = "TransactionId";
        public static string ProductStatusName = "ProductStatusName";
        public static string PurchaseInvoiceDate = "PurchaseInvoiceDate";
        public static string ReportType = "ReportType";
        public static string FontFamily = "FontFamily";
        public static string eSummaryTitle = "eSummaryTitle";
        public static string ReportSummary = "ReportSummary";
        public static string GroupHeader = "GroupHeader";
        public static string GroupFooter = "GroupFooter";
        /// <summary>
        /// The value is the lowercase word "hide", matching the field exactly.
        /// </summary>
        public static string hide = "hide";
        public static string GroupSummary = "GroupSummary";
        public static string Summary = "Summary";
        public static string nbsp = "&nbsp";
        public static string ColumnName = "ColumnName";

        /// <summary>
        /// Short column-setting keys. Show, Title, Index, Order and similar generic words can clash
        /// with other data that uses the same plain names as keys.
        /// </summary>
        public static string Filter = "Filter";
        public static string Show = "Show";
        public static string Title = "Title";
        public static string Index = "Index";
        public static string Order = "Order";
        public static string NewPage = "NewPage";
        public static string Group = "Group";
        public static string GroupOrder = "GroupOrder";
        public static string SortOrder = "SortOrder";

        /// <summary>
        /// Alignment keys as Id/Name pairs plus the short Align key.
        /// </summary>
        public static string Align = "Align";
        public static string AlignmentId = "AlignmentId";
        public static string AlignmentName = "AlignmentName";

        public static string eSummaryOperationId = "eSummaryOperationId";
        public static string eSummaryOperationName = "eSummaryOperationName";

        /// <summary>
        /// FontBold holds the lowercase "fontbold", while Bold holds "Bold". The two differ both in
        /// text and in casing and do not match each other.
        /// </summary>
        public static string eFontStyle = "eFontStyle";
        public static string FontBold = "fontbold";
        public static string Bold = "Bold";

        /// <summary>
        /// Group printing keys, each value equal to its field name.
        /// </summary>
        public static string PreviousGroupValue = "PreviousGroupValue";
        public static string IsPrintOnEachGroup = "IsPrintOnEachGroup";

        /// <summary>
        /// Styling keys for colours, sizes, header row and sort direction. The values are names
        /// only, not styles.
        /// </summary>
        public static string BackColor = "BackColor";
        public static string FontSize = "FontSize";
        public static string HeaderRow = "HeaderRow";
        public static string eSortDirection = "eSortDirection";
        public static string FontColor = "FontColor";
        public static string TitleWidth = "TitleWidth";

        public static string Photo = "Photo";

        /// <summary>
        /// Contact and address keys. Mobile here is capitalised, while mobile further down is
        /// lowercase, so they are separate keys under case-sensitive comparison.
        /// </summary>
        public static string Mobile = "Mobile";
        public static string Phone = "Phone";
        public static string BillingName = "BillingName";
        public static String BillingAddress = "BillingAddress";
        public static string ShippingName = "ShippingName";
        public static String ShippingAddress = "ShippingAddress";
        public static string Date = "Date";
        public static string SMSSendTime = "SMSSendTime";
        public static string Address1 = "Address1";
        public static string Address2 = "Address2";
        /// <summary>
        /// Primary-key name. The short key PK further down is a different value.
        /// </summary>
        public static string PKId = "PKId";

        /// <summary>
        /// Balance keys for messages: BalSMS and BalPerc are separate names.
        /// </summary>
        public static string Total = "Total";
        public static string RemindNote = "RemindNote";
        public static string BalSMS = "BalSMS";
        public static string BalPerc = "BalPerc";

        /// <summary>
        /// Birthday wish keys. eWishBirthday and eUnicodeBirthdayWish are prefixed separately from
        /// BirthdayWish.
        /// </summary>
        public static string LastBirthdayWish = "LastBirthdayWish";

        public static string eWishBirthday = "eWishBirthday";
        public static string BirthdayWish = "BirthdayWish";
        public static string eUnicodeBirthdayWish = "eUnicodeBirthdayWish";

        public static string SMSEventName = "SMSEventName";

        /// <summary>
        /// Message total keys; the values keep the spellings "Delivrd" and "Submited" exactly as
        /// written in the field names.
        /// </summary>
        public static string TotalSMS = "TotalSMS";
        public static string TotalPendingSMS = "TotalPendingSMS";
        public static string TotalDelivrdSMS = "TotalDelivrdSMS";
        public static string TotalFailSMS = "TotalFailSMS";
        public static string TotalSubmitedSMS = "TotalSubmitedSMS";
        public static string TotalDeduction = "TotalDeduction";

        /// <summary>
        /// The same totals with an Auto prefix, held as a separate set of keys so that automatic
        /// totals do not overwrite manual ones stored under the unprefixed names.
        /// </summary>
        public static string AutoTotalSMS = "AutoTotalSMS";
        public static string AutoTotalPendingSMS = "AutoTotalPendingSMS";
        public static string AutoTotalDelivrdSMS = "AutoTotalDelivrdSMS";
        public static string AutoTotalFailSMS = "AutoTotalFailSMS";
        public static string AutoTotalSubmitedSMS = "AutoTotalSubmitedSMS";
        public static string AutoTotalDeduction = "AutoTotalDeduction";

        public static string TotalSendSMS = "TotalSendSMS";
        public static string SMSTotalDeduction = "SMSTotalDeduction";

        public static string SMSLength = "SMSLength";

        public static string Remarks = "Remarks";

        public static string APIKey = "APIKey";

        public static string RowNumber = "RowNumber";

        /// <summary>
        /// Three schedule keys named by odd, even and none. The names carry no numeric rule here.
        /// </summary>
        public static string NonSchedule = "NonSchedule";
        public static string OddSchedule = "OddSchedule";
        public static string EvenSchedule = "EvenSchedule";

        /// <summary>
        /// UserName, CreatedByName and Password hold only key names, not credentials.
        /// </summary>
        public static string UserName = "UserName";
        public static string CreatedByName = "CreatedByName";
        public static string Password = "Password";

        /// <summary>
        /// Message validity and remaining-day keys. SMSRemDaysPerc is a separate key from
        /// SMSRemDays.
        /// </summary>
        public static string SMSValidityDays = "SMSValidityDays";
        public static string SMSRemDays = "SMSRemDays";

        public static string SMSRemDaysPerc = "SMSRemDaysPerc";

        /// <summary>
        /// Short lowercase key stored exactly as written.
        /// </summary>
        public static string rurl = "rurl";

        public static string ViewCount = "ViewCount";
        public static string ScheduleTime = "ScheduleTime";
        public static string ItemGroupId = "ItemGroupId";

        /// <summary>
        /// Lowercase underscore keys for orders, items and invoices. Each value repeats its field
        /// name, so the casing and underscores must be kept exactly wherever these keys are
        /// matched.
        /// </summary>
        public static string customer_name = "customer_name";
        public static string salesorder_number = "salesorder_number";
        public static string salesorder_id = "salesorder_id";
        public static string package_ids = "package_ids";
        public static string shipment_ids = "shipment_ids";
        public static string date = "date";
        public static string total = "total";
        public static string adjustment = "adjustment";
        public static string sub_total = "sub_total";
        public static string tax_total = "tax_total";
        public static string shipping_charge = "shipping_charge";
        public static string shipping_charge_tax_percentage = "shipping_charge_tax_percentage";

        public static string name = "name";
        public static string description = "description";
        public static string sku = "sku";
        public static string rate = "rate";
        public static string pricebook_rate = "pricebook_rate";
        public static string quantity = "quantity";
        /// <summary>
        /// QuantityOrdered and QuantityToOrder are PascalCase keys, unlike the quantity key just
        /// above.
        /// </summary>
        public static string QuantityOrdered = "QuantityOrdered";
        public static string QuantityToOrder = "QuantityToOrder";
        /// <summary>
        /// The leading capital O is part of both values, so these keys differ from
        /// delivered_quantity or pending_quantity without it.
        /// </summary>
        public static string Odelivered_quantity = "Odelivered_quantity";
        public static string Opending_quantity = "Opending_quantity";

        public static string unit = "unit";
        public static string item_total = "item_total";
        public static string amount = "amount";
        /// <summary>
        /// ItemTax and ItemAmount are PascalCase and separate from the item_total and amount keys
        /// above.
        /// </summary>
        public static string ItemTax = "ItemTax";
        public static string ItemAmount = "ItemAmount";

        /// <summary>
        /// InvoiceNumber and invoice_number are two different keys that differ by casing and
        /// underscore.
        /// </summary>
        public static string InvoiceNumber = "InvoiceNumber";
        public static string invoice_number = "invoice_number";
        public static string invoice_date = "invoice_date";
        public static string invoice_amount = "invoice_amount";
        public static string invoice_total = "invoice_total";
        public static string Period = "Period";
        public static string contact_name = "contact_name";
        public static string outstanding_receivable_amount = "outstanding_receivable_amount";
        public static string outstanding_payable_amount = "outstanding_payable_amount";
        public static string unused_credits_receivable_amount = "unused_credits_receivable_amount";
        public static string unused_credits_payable_amount = "unused_credits_payable_amount";
        /// <summary>
        /// Lowercase mobile, distinct from Mobile above.
        /// </summary>
        public static string mobile = "mobile";
        public static string bill_number = "bill_number";

        public static string tax_percentage = "tax_percentage";
        public static string tax_name = "tax_name";

        /// <summary>
        /// gst_no and GSTNo are separate keys with different spelling.
        /// </summary>
        public static string gst_no = "gst_no";

        public static string GSTNo = "GSTNo";

        public static string discount = "discount";
        public static string discount_amount = "discount_amount";

        public static string hsn_or_sac = "hsn_or_sac";
        public static string status = "status";

        /// <summary>
        /// Due and payment keys in underscore form; DueDate and DueDays below are the PascalCase
        /// counterparts and do not match these.
        /// </summary>
        public static string due_date = "due_date";
        public static string due_days = "due_days";
        public static string balance = "balance";
        public static string payment_made = "payment_made";
        public static string payment_number = "payment_number";
        public static string PaymentMadeId = "PaymentMadeId";

        /// <summary>
        /// Report column keys. Number, Status and similar plain words can collide with other data
        /// using the same generic key names.
        /// </summary>
        public static string Party = "Party";
        public static string Number = "Number";
        public static string Status = "Status";
        public static string DueDate = "DueDate";
        public static string DueDays = "DueDays";
        public static string Paid = "Paid";

        public static string Remaining = "Remaining";

        public static string Adjustment = "Adjustment";

        public static string Age = "Age";
        public static string Doc = "Doc";
        public static string SalesPerson = "SalesPerson";
        public static string PaymentReceived = "PaymentReceived";
        public static string PaymentMade = "PaymentMade";
        public static string CrNote = "CrNote";
        public static string SubTotal = "SubTotal";
        public static string TaxTotal = "TaxTotal";
        public static string Item = "Item";
        public static string Desc = "Desc";
        public static String Rate = "Rate";
        public static String SalesRate = "SalesRate";
        public static string Qty = "Qty";
        public static string Unit = "Unit";
        public static string ItemTotal = "ItemTotal";
        public static string Amount = "Amount";
        /// <summary>
        /// Two-letter values "Cr" and "Dr", each equal to its field name.
        /// </summary>
        public static string Cr = "Cr";
        public static string Dr = "Dr";

        /// <summary>
        /// OrgName and OrgId are separate keys from OrganizationName and OrganizationId elsewhere
        /// in the class.
        /// </summary>
        public static string OrgName = "OrgName";
        public static string OrgId = "OrgId";

        public static string PurchaseOrder_number = "PurchaseOrder_number";
        public static string Mode = "Mode";
        public static string ReferenceNumber = "ReferenceNumber";
        public static string Account = "Account";

        public static string Reference = "Reference";

        public static string PaymentNumber = "PaymentNumber";

        /// <summary>
        /// Tax identifier and tax component keys, each value repeating its uppercase field name.
        /// </summary>
        public static string GSTIN = "GSTIN";
        public static string CGST = "CGST";
        public static string SGST = "SGST";
        public static string IGST = "IGST";

        /// <summary>
        /// Cheque setting keys; IsDefault is a plain flag name.
        /// </summary>
        public static string ChequeSettingId = "ChequeSettingId";
        public static string SettingName = "SettingName";
        public static string IsDefault = "IsDefault";

        public static string Item_name = "Item_name";
        public static string tax_id = "tax_id";
        public static string reorder_level = "reorder_level";
        public static string stock_on_hand = "stock_on_hand";
        public static string available_stock = "available_stock";
        public static string available_for_sale_stock = "available_for_sale_stock";
        public static string organization_id = "organization_id";
        public static string OrganizationName = "OrganizationName";
        public static string Taxable = "Taxable";

        /// <summary>
        /// Keys for reports, headers, paragraphs, rows and columns. Each Id key is separate, so a
        /// row and a column each need their own id value.
        /// </summary>
        public static string QCReportId = "QCReportId";
        public static string ReportName = "ReportName";
        public static String DynamicReport = "DynamicReport";
        public static string QCHeaderId = "QCHeaderId";
        public static string QCParagraphId = "QCParagraphId";
        public static string ParagraphValue = "ParagraphValue";
        public static string QCRowId = "QCRowId";
        public static string RowName = "RowName";
        public static string QCColumnId = "QCColumnId";
        public static string QCColumnHeaderId = "QCColumnHeaderId";
        public static string HeaderName = "HeaderName";

        /// <summary>
        /// Underscore id keys for invoice, estimate and bill.
        /// </summary>
        public static string invoice_id = "invoice_id";
        public static string estimate_id = "estimate_id";
        public static string bill_id = "bill_id";

        /// <summary>
        /// Print and margin keys. The four margin names hold key names only; no margin sizes are
        /// stored.
        /// </summary>
        public static string IsPrintApproval = "IsPrintApproval";
        public static string IsAllowEditAfterSent = "IsAllowEditAfterSent";

        public static string TopMargin = "TopMargin";
        public static string BottomMargin = "BottomMargin";
        public static string LeftMargin = "LeftMargin";
        public static string RightMargin = "RightMargin";
        public static string SOPNumber = "SOPNumber";
        public static string TemplateNumber = "TemplateNumber";
        public static string QCReportTags = "QCReportTags";

        public static string InvoiceId = "InvoiceId";
        public static string ReportTitle = "ReportTitle";
        public static string Customer = "Customer";
        public static string SO_Date = "SO_Date";
        public static string SO_No = "SO_No";

        /// <summary>
        /// Short keys with P_ and C_ prefixes on SO and Inv. The combined forms P_SO_P_Inv,
        /// P_SO_C_Inv and C_SO_C_Inv are separate keys, not built from the shorter ones.
        /// </summary>
        public static string P_SO = "P_SO";
        public static string C_SO = "C_SO";
        public static string Inv_Date = "Inv_Date";
        public static string Inv_No = "Inv_No";

        public static string P_SO_P_Inv = "P_SO_P_Inv";
        public static string P_SO_C_Inv = "P_SO_C_Inv";
        public static string C_SO_C_Inv = "C_SO_C_Inv";
        public static string Converted = "Converted";

        /// <summary>
        /// Vendor keys in both PascalCase and underscore forms, which do not match each other.
        /// </summary>
        public static string VendorId = "VendorId";
        public static string vendor_id = "vendor_id";
        public static string vendor_name = "vendor_name";
        public static string VendorName = "VendorName";
        /// <summary>
        /// These three values are all lowercase and differ from their PascalCase field names.
        /// Stored data must use the lowercase text, for example "defaulttaxid", to match
        /// CS.DefaultTaxId.
        /// </summary>
        public static string DefaultTaxId = "defaulttaxid";
        public static string DesignName = "designname";
        public static string DesignNo = "designno";

        public static string VendorCode = "VendorCode";

        /// <summary>
        /// ItemId and item_id are separate keys; LineItemId and line_item_id likewise.
        /// </summary>
        public static string ItemId = "ItemId";
        public static string item_id = "item_id";
        public static string line_item_id = "line_item_id";
        /// <summary>
        /// SO_line_item_id holds the same text as line_item_id. Reading either field therefore
        /// reaches the same key, and writing under one overwrites data stored under the other.
        /// </summary>
        public static string SO_line_item_id = "line_item_id";
        public static string LineItemId = "LineItemId";
        public static string purchase_rate = "purchase_rate";

        /// <summary>
        /// Receive and organization keys, each value equal to its field name.
        /// </summary>
        public static string PurchaseReceive_number = "PurchaseReceive_number";
        public static string ZohoOrganizationId = "ZohoOrganizationId";
        public static string OrgAddressId = "OrgAddressId";

        /// <summary>
        /// Keys with a lowercase cf_ prefix. Several values differ from their field names:
        /// cf_CatelogName holds "cf_cataloguename", cf_CatelogNo holds "cf_catalogueno", and the
        /// Design and DefaultTaxId fields hold all-lowercase text.
        /// </summary>
        public static string cf_vendorid = "cf_vendorid";
        public static string cf_CatelogName = "cf_cataloguename";
        public static string cf_CatelogNo = "cf_catalogueno";
        public static string cf_DesignName = "cf_designname";
        public static string cf_DesignNo = "cf_designno";
        public static string cf_DefaultTaxId = "cf_defaulttaxid";

        /// <summary>
        /// Bill, expense and cf_ group keys; the group and subgroup each have separate name and
        /// number keys.
        /// </summary>
        public static string BillId = "BillId";
        public static string ExpenseId = "ExpenseId";
        public static string cf_group = "cf_group";
        public static string cf_groupno = "cf_groupno";
        public static string cf_subgroup = "cf_subgroup";
        public static string cf_subgroupno = "cf_subgroupno";
        public static string cf_productno = "cf_productno";

        /// <summary>
        /// Customer, estimate and sales order keys, plus sort_column and sort_order in underscore
        /// form.
        /// </summary>
        public static string CustomerId = "CustomerId";
        public static string EstimateId = "EstimateId";
        public static string SalesOrderId = "SalesOrderId";
        public static string SalesOrderNo = "SalesOrderNo";
        public static string sort_column = "sort_column";
        public static string sort_order = "sort_order";
        public static string customer_id = "customer_id";
        public static string PlaceOfSupply = "PlaceOfSupply";
        public static string reference_number = "reference_number";
        public static string TaxSummary = "TaxSummary";
        public static string StockAmt = "StockAmt";

        /// <summary>
        /// Contact id key, followed by the account and statement keys in underscore form.
        /// </summary>
        public static string ZohoContactId = "ZohoContactId";

        public static string account_name = "account_name";
        public static string paid_through_account_name = "paid_through_account_name";
        public static string account_id = "account_id";

        public static string statement_ids = "statement_ids";

        /// <summary>
        /// Purchase receive keys. PendingReceivedQty and ReceivedQty are separate names, and
        /// eConfirm keeps its prefix.
        /// </summary>
        public static string PurchaseReceiveId = "PurchaseReceiveId";
        public static string PendingReceivedQty = "PendingReceivedQty";
        public static string ReceivedQty = "ReceivedQty";
        public static string eConfirm = "eConfirm";
        public static string PurchaseReceiveItemId = "PurchaseReceiveItemId";
        public static string PurchaseorderId = "PurchaseorderId";

        /// <summary>
        /// eSMSSource differs from SMSSourceId and SMSSourceName above by its prefix and suffix.
        /// </summary>
        public static String eSMSSource = "eSMSSource";
        public static string Message = "Message";

        /// <summary>
        /// Uppercase keys with an underscore, stored exactly as written.
        /// </summary>
        public static string CR_BANK = "CR_BANK";
        public static string DR_BANK = "DR_BANK";

        public static string SkipStickers = "SkipStickers";

        /// <summary>
        /// PackageId and package_id are two separate keys.
        /// </summary>
        public static string PackageId = "PackageId";
        public static string package_id = "package_id";
        /// <summary>
        /// Four keys named Modulo0 to Modulo3, whose values equal their field names. They are text
        /// keys and perform no arithmetic.
        /// </summary>
        public static string Modulo0 = "Modulo0";
        public static string Modulo1 = "Modulo1";
        public static string Modulo2 = "Modulo2";
        public static string Modulo3 = "Modulo3";
        /// <summary>
        /// Holds a ten-character string made only of zeros. It is text, so comparing it with a
        /// number needs an explicit conversion.
        /// </summary>
        public static string Dummy0000000000 = "0000000000";

        /// <summary>
        /// RFQ keys, including five separate mail template id keys, one for each named template.
        /// </summary>
        public static string RFQId = "RFQId";
        public static string RFQNumber = "RFQNumber";
        public static string RFQDate = "RFQDate";
        public static string RFQItemId = "RFQItemId";
        public static string RequestMailTemplateId = "RequestMailTemplateId";
        public static string SubmittedMailTemplateId = "SubmittedMailTemplateId";
        public static string ApprovedMailTemplateId = "ApprovedMailTemplateId";
        public static string FollowUpMailTemplateId = "FollowUpMailTemplateId";
        public static string RejectionMailTemplateId = "RejectionMailTemplateId";
        public static string DeliveryDate = "DeliveryDate";
        public static string RFQItemVendorId = "RFQItemVendorId";
        public static string PhoneNo = "PhoneNo";
        public static string RFQStatus = "RFQStatus";
        public static string PurchaseItemList = "PurchaseItemList";
        public static string SalesItemList = "SalesItemList";

        /// <summary>
        /// Single underscore key for an asset value.
        /// </summary>
        public static string asset_value = "asset_value";

        /// <summary>
        /// Template and template detail keys; eTemplateDetail keeps its prefix.
        /// </summary>
        public static string CPTemplateId = "CPTemplateId";
        public static string CPTemplateDetailId = "CPTemplateDetailId";
        public static string eTemplateDetail = "eTemplateDetail";

        /// <summary>
        /// Key names for client and token fields. The values are only the names "ClientSecret",
        /// "RefreshToken" and so on, not secret material.
        /// </summary>
        public static string AuthTokenId = "AuthTokenId";
        public static string ZohoClientId = "ZohoClientId";
        public static string ClientSecret = "ClientSecret";
        public static string GrantToken = "GrantToken";
        public static string RefreshToken = "RefreshToken";
        public static string AuthToken = "AuthToken";

        /// <summary>
        /// Quotation and purchase order status keys, each value equal to its field name.
        /// </summary>
        public static string QuotationId = "QuotationId";
        public static string QuotationNo = "QuotationNo";
        public static string ePOStatus = "ePOStatus";
        public static string TermsAndCondition = "TermsAndCondition";

        public static string IsSendMail = "IsSendMail";
        public static string IsPrint = "IsPrint";
        public static string AccountId = "AccountId";

        /// <summary>
        /// Contact document and payee keys.
        /// </summary>
        public static string ZohoContactDocumentId = "ZohoContactDocumentId";
        public static string eDocumentType = "eDocumentType";
        public static string DocumentNo = "DocumentNo";
        public static string PayeeName = "PayeeName";

        public static string ChequeLeafId = "ChequeLeafId";

        /// <summary>
        /// Item attribute keys with the cf_ prefix. cf_Series holds lowercase "cf_series", unlike
        /// its field name; the others repeat their names.
        /// </summary>
        public static string item_type = "item_type";
        public static string cf_item_type = "cf_item_type";
        public static string cf_size = "cf_size";
        public static string cf_varient = "cf_varient";
        public static string cf_type = "cf_type";
        public static string cf_finish = "cf_finish";
        public static string cf_thickness = "cf_thickness";
        public static string cf_pcs_box = "cf_pcs_box";
        public static string cf_sqft = "cf_sqft";
        public static string cf_sqmtr = "cf_sqmtr";
        public static string cf_rate_sqft = "cf_rate_sqft";
        public static string cf_insurance = "cf_insurance";
        public static string cf_i_c = "cf_i_c";
        public static string cf_Series = "cf_series";

        /// <summary>
        /// Timestamp keys in lowercase underscore form.
        /// </summary>
        public static string created_time = "created_time";
        public static string last_modified_time = "last_modified_time";

        /// <summary>
        /// Vendor credit, warehouse, batch and transfer order keys.
        /// </summary>
        public static string VendorCreditId = "VendorCreditId";
        public static string warehouse_id = "warehouse_id";
        public static string warehouse_name = "warehouse_name";
        public static string batch_in_id = "batch_in_id";
        public static string batch_number = "batch_number";
        public static string transfer_order_id = "transfer_order_id";
        public static string transfer_order_number = "transfer_order_number";


        /// <summary>
        /// Transfer order keys in PascalCase, separate from the underscore versions above, plus
        /// mail view tracking keys.
        /// </summary>
        public static string ZohoTransferOrderItemId = "ZohoTransferOrderItemId";
        public static string ZohoTransferOrderId = "ZohoTransferOrderId";
        public static string TransferOrderId = "TransferOrderId";
        public static string MailFirstViewTime = "MailFirstViewTime";
        public static string TotalMailViewCount = "TotalMailViewCount";
        public static string MailLastViewTime = "MailLastViewTime";

        /// <summary>
        /// Facility keys; QuantityOut and BatchReference are plain key names.
        /// </summary>
        public static string CFacilityId = "CFacilityId";
        public static string FacilityName = "FacilityName";
        public static string CFacilityDataId = "CFacilityDataId";
        public static string QuantityOut = "QuantityOut";

        public static string BatchReference = "BatchReference";

        /// <summary>
        /// Loading slip keys, each id separate for the slip, its item and the item batch.
        /// </summary>
        public static string LoadingSlipId = "LoadingSlipId";
        public static string ZohoBatchId = "ZohoBatchId";
        public static string LoadingSlipItemId = "LoadingSlipItemId";
        public static string LoadingSlipItemBatchId = "LoadingSlipItemBatchId";

        /// <summary>
        /// Item, bundle, unit and cost keys. CItem, CUnit and CSKU each carry a C prefix that
        /// distinguishes them from Item, Unit and SKU.
        /// </summary>
        public static string CItem = "CItem";

        public static string BundleNo = "BundleNo";

        public static string BundleQty = "BundleQty";

        public static string CUnit = "CUnit";

        public static string Cost = "Cost";

        public static string ItemCost = "ItemCost";
        public static string CSKU = "CSKU";
        public static string TotalCost = "TotalCost";

        /// <summary>
        /// SKU in uppercase differs from the lowercase sku key above.
        /// </summary>
        public static string SKU = "SKU";
        public static string LoadingSlipNo = "LoadingSlipNo";
        public static string Remark = "Remark";
        public static string LoadingSlipRemark = "LoadingSlipRemark";
        public static string BatchNo = "BatchNo";
        public static string ManuBatchNo = "ManuBatchNo";
        public static string ManuBatchQuantity = "ManuBatchQuantity";

        /// <summary>
        /// Default facility flag, then cheque book and cheque keys.
        /// </summary>
        public static string IsDefaultFacility = "IsDefaultFacility";

        public static string ChequeBookName = "ChequeBookName";
        public static string ChequeBookId = "ChequeBookId";
        public static string ChequeNumber = "ChequeNumber";
        public static string ChequeDate = "ChequeDate";
        public static string eChequeStatus = "eChequeStatus";
        public static string ZohoBankAccountId = "ZohoBankAccountId";
        public static string BillNumber = "BillNumber";
        public static string ZohoPaymentId = "ZohoPaymentId";
        public static string Bank = "Bank";
        public static string ChequeStatus = "ChequeStatus";
        public static string PDFDoc = "PDFDoc";
        /// <summary>
        /// Bank transaction keys in lowercase underscore form.
        /// </summary>
        public static string transaction_type_formatted = "transaction_type_formatted";
        public static string payee = "payee";
        public static string debit_amount = "debit_amount";
        public static string credit_amount = "credit_amount";
        public static string reconcile_status = "reconcile_status";
        public static string VehicleNo = "VehicleNo";
        public static string ZDS = "ZDS";

        /// <summary>
        /// Transfer order and warehouse direction keys. FromWarehouseId and ToWarehouseId are
        /// separate names.
        /// </summary>
        public static string OctTransferOrderId = "OctTransferOrderId";
        public static string CreatedBundleNo = "CreatedBundleNo";
        public static string IsDispatchOrder = "IsDispatchOrder";
        public static string FromWarehouseId = "FromWarehouseId";
        public static string ToWarehouseId = "ToWarehouseId";
        public static string eProcessStatus = "eProcessStatus";
        public static string ExpiryDate = "ExpiryDate";
        public static string ManufacturerDate = "ManufacturerDate";

        /// <summary>
        /// Module and document keys. Module and ModuleName are separate keys.
        /// </summary>
        public static string Module = "Module";
        public static string ModuleId = "ModuleId";

        public static string date_start = "date_start";
        public static string DocumentId = "DocumentId";
        public static string date_end = "date_end";
        public static string ModuleName = "ModuleName";
        /// <summary>
        /// Lowercase result words stored exactly as written. Code comparing a status string with
        /// these must match the lowercase form under ordinary equality.
        /// </summary>
        public static string success = "success";
        public static string skipped = "skipped";
        public static string fail = "fail";
        public static string error = "error";
        public static string optout = "optout";

        public static string CF = "CF";

        /// <summary>
        /// Underscore keys for document collections, plus OrgIdTo.
        /// </summary>
        public static string purchaseorder_id = "purchaseorder_id";
        public static string purchasereceives = "purchasereceives";
        public static string packages = "packages";
        public static string shipments = "shipments";
        public static string shipmentorders = "shipmentorders";
        public static string OrgIdTo = "OrgIdTo";

        /// <summary>
        /// Address and supply keys in underscore form.
        /// </summary>
        public static string place_of_supply = "place_of_supply";
        public static string gst_treatment = "gst_treatment";
        /// <summary>
        /// This field is typed object, not string, even though it holds a string. It cannot be
        /// passed where a string parameter is expected without a cast, while concatenation with +
        /// still produces the text.
        /// </summary>
        public static object customer_default_billing_address = "customer_default_billing_address";
        public static string country = "country";
        public static string billing_address = "billing_address";
        public static string shipping_address = "shipping_address";
        public static string line_items = "line_items";

        /// <summary>
        /// Tax and supply keys, followed by several PascalCase and underscore keys for deals,
        /// branches, payments and bills.
        /// </summary>
        public static string taxes = "taxes";
        public static string source_of_supply = "source_of_supply";
        public static string destination_of_supply = "destination_of_supply";
        public static string Purchase = "Purchase";
        public static string DealId = "DealId";
        public static string BRANCH_CODE = "BRANCH_CODE";
        public static string LastModified = "LastModified";
        public static string payment_mode = "payment_mode";
        public static string payment_id = "payment_id";
        public static string ObjectName = "ObjectName";
        public static string bills = "bills";

        /// <summary>
        /// Credit note and vendor credit keys with currency and exchange keys.
        /// </summary>
        public static string creditnote_id = "creditnote_id";

        public static string vendor_credit_id = "vendor_credit_id";
        public static string vendor_credit_number = "vendor_credit_number";
        public static string creditnote_number = "creditnote_number";
        public static string is_inclusive_tax = "is_inclusive_tax";
        public static string exchange_rate = "exchange_rate";
        public static string currency_symbol = "currency_symbol";

        public static string currency_code = "currency_code";

        /// <summary>
        /// CustomerIdTo and VenderIdTo are paired keys. VenderIdTo keeps the "Vender" spelling in
        /// its value.
        /// </summary>
        public static string discount_account_id = "discount_account_id";
        public static string CustomerIdTo = "CustomerIdTo";
        public static string VenderIdTo = "VenderIdTo";

        /// <summary>
        /// Reason keys in lowercase underscore form. Each listed reason is its own string, and
        /// others is a catch-all word.
        /// </summary>
        public static string gst_reason = "gst_reason";

        public static string reason_for_debit_note = "reason_for_debit_note";

        public static string sales_return = "sales_return";

        public static string post_sale_discount = "post_sale_discount";
        public static string deficiency_in_service = "deficiency_in_service";
        public static string correction_in_invoice = "correction_in_invoice";
        public static string change_in_pos = "change_in_pos";
        public static string finalization_of_provisional_assessment = "finalization_of_provisional_assessment";
        public static string others = "others";

        public static string reference_invoice = "reference_invoice";

        /// <summary>
        /// The value equals the field name, as for the other short uppercase keys.
        /// </summary>
        public static string ZNId = "ZNId";

        /// <summary>
        /// Unused amount and notes keys in lowercase.
        /// </summary>
        public static string unused_amount = "unused_amount";
        public static string notes = "notes";

        /// <summary>
        /// Notification, module and property keys. MainPropertyId and SubPropertyId are separate.
        /// </summary>
        public static string ZohoNotificationId = "ZohoNotificationId";
        public static string eModule = "eModule";
        public static string PropertyValueId = "PropertyValueId";
        public static string MainPropertyId = "MainPropertyId";
        public static string SubPropertyId = "SubPropertyId";
        public static string DisplayValue = "DisplayValue";

        /// <summary>
        /// Three formula part keys for name, SKU and description, paired with the NameFormula,
        /// SKUFormula and DescriptionFormula keys below.
        /// </summary>
        public static string NamePart = "NamePart";
        public static string SKUPart = "SKUPart";
        public static string DescriptionPart = "DescriptionPart";

        /// <summary>
        /// RangeFrom and RangeTo are separate keys for the two ends of a range.
        /// </summary>
        public static string RangeFrom = "RangeFrom";
        public static string RangeTo = "RangeTo";

        public static string PropertyIndex = "PropertyIndex";
        public static string ValueIndex = "ValueIndex";

        /// <summary>
        /// Product property keys; eProductType and eValueType keep their prefixes.
        /// </summary>
        public static string ProductPropertyId = "ProductPropertyId";
        public static string PropertyName = "PropertyName";
        public static string PropertyUnit = "PropertyUnit";
        public static string eProductType = "eProductType";
        public static string eValueType = "eValueType";
        public static string NameFormula = "NameFormula";
        public static string SKUFormula = "SKUFormula";
        public static string DescriptionFormula = "DescriptionFormula";
        public static string CloneProductId = "CloneProductId";

        /// <summary>
        /// Account and CRM keys. IsBCY is stored exactly as its field name.
        /// </summary>
        public static string AccountName = "AccountName";
        public static string Month = "Month";
        public static string CreditNoteId = "CreditNoteId";
        public static string PaymentCount = "PaymentCount";
        public static string DaysPerStar = "DaysPerStar";
        public static string CRMAccountId = "CRMAccountId";
        public static string CRMVendorId = "CRMVendorId";
        public static string IsBCY = "IsBCY";

        /// <summary>
        /// Excel template and mapping keys. MapFieldFormate keeps its spelling in the value.
        /// </summary>
        public static string ZohoExcelTemplateId = "ZohoExcelTemplateId";
        public static string ZohoExcelTemplateMapId = "ZohoExcelTemplateMapId";
        public static string eModuleField = "eModuleField";
        public static string eTemplateMapFieldType = "eTemplateMapFieldType";
        public static string MapFieldFormate = "MapFieldFormate";
        public static string MapFieldValue = "MapFieldValue";
        public static string ModuleFieldName = "ModuleFieldName";

        /// <summary>
        /// Mailbox keys. Host, Port and IsUseSSL hold only key names, not connection settings.
        /// </summary>
        public static string MailBoxId = "MailBoxId";
        public static string eMailBoxFor = "eMailBoxFor";
        public static string Host = "Host";
        public static string Port = "Port";
        public static string IsUseSSL = "IsUseSSL";

        /// <summary>
        /// Copy and blind copy key names in uppercase.
        /// </summary>
        public static string CC = "CC";
        public static string BCC = "BCC";

        /// <summary>
        /// Template group and stage keys. FromStages is plural while ToStage is singular, and both
        /// forms are kept in the values.
        /// </summary>
        public static string QCTemplateGroupId = "QCTemplateGroupId";
        public static string TemplateGroupName = "TemplateGroupName";
        public static string CreationTime = "CreationTime";
        public static string FromStages = "FromStages";
        public static string ToStage = "ToStage";
        public static string StageName = "StageName";
        public static string CreationToStage = "CreationToStage";
        public static string DeclineToStage = "DeclineToStage";
        public static string ApproveToStage = "ApproveToStage";
        public static string ExpiredToStage = "ExpiredToStage";
        public static string TaskId = "TaskId";
        public static string ClosedActivities = "ClosedActivities";

        /// <summary>
        /// Item detail keys for RFQ items, each value equal to its field name.
        /// </summary>
        public static String ItemPartNo = "ItemPartNo";
        public static string ItemDescription = "ItemDescription";
        public static string ItemMake = "ItemMake";
        public static string ItemModelNo = "ItemModelNo";
        public static string ItemAdditionalDetails = "ItemAdditionalDetails";

        /// <summary>
        /// RFQ note, vendor rate and delivery day keys.
        /// </summary>
        public static String RFQNote = "RFQNote";
        public static String VendorRate = "VendorRate";
        public static String DeliveryDay = "DeliveryDay";

        public static string CFTypeName = "CFTypeName";

        /// <summary>
        /// Category and custom field keys. ZohoCustomFieldId, ZBCFId and ZohoRFQItemCFId are three
        /// distinct names.
        /// </summary>
        public static string ZohoCategoryId = "ZohoCategoryId";
        public static string ZohoParentCategoryId = "ZohoParentCategoryId";
        public static string ItemCategoryParaId = "ItemCategoryParaId";

        public static string ParaName = "ParaName";
        public static string eFieldDataType = "eFieldDataType";
        public static string Placeholder = "Placeholder";
        public static string UnitName = "UnitName";
        public static string DropDownFieldPara = "DropDownFieldPara";
        public static string ItemParaValueId = "ItemParaValueId";
        public static string ParaValue = "ParaValue";
        public static string ZohoCustomFieldId = "ZohoCustomFieldId";
        public static string ZBCFId = "ZBCFId";
        public static string DropDownCFField = "DropDownCFField";
        public static string ZohoRFQItemCFId = "ZohoRFQItemCFId";

        /// <summary>
        /// QC approver keys; eQCType and eQCApproveStatus keep their prefixes.
        /// </summary>
        public static string QCReportApproverId = "QCReportApproverId";
        public static string eQCType = "eQCType";
        public static string ApproverName = "ApproverName";
        public static string ApproverEmail = "ApproverEmail";
        public static string eQCApproveStatus = "eQCApproveStatus";

        /// <summary>
        /// Mail template keys for subject, body and purpose.
        /// </summary>
        public static string MailTemplateId = "MailTemplateId";
        public static string eMailTemplateFor = "eMailTemplateFor";
        public static string MailSubject = "MailSubject";
        public static string MailBody = "MailBody";

        /// <summary>
        /// Document numbering keys: Prefix and Suffix are key names, not numbering text.
        /// </summary>
        public static string QCDocumentNoId = "QCDocumentNoId";
        public static string Prefix = "Prefix";
        public static string Suffix = "Suffix";

        /// <summary>
        /// Message tracking keys, including a try count and three timestamps.
        /// </summary>
        public static string ZohoWhatsAppMsgId = "ZohoWhatsAppMsgId";

        public static string eWhatsAppStatus = "eWhatsAppStatus";
        public static string TryCount = "TryCount";
        public static string SentTime = "SentTime";
        public static string LastUpdateTime = "LastUpdateTime";
        public static string ZPara = "ZPara";
        public static string eDownloadPDF = "eDownloadPDF";

        public static string WAGroupIdOrName = "WAGroupIdOrName";

        /// <summary>
        /// URL parent keys and the plural OrgIds key.
        /// </summary>
        public static string URLParentId = "URLParentId";
        public static string URLParentName = "URLParentName";
        public static string OrgIds = "OrgIds";

        /// <summary>
        /// CS.P is a prefix of CS.PN, so a StartsWith test for P also accepts PN; exact equality
        /// separates them.
        /// </summary>
        public static string P = "P";
        public static string PN = "PN";
        public static string O = "O";

        /// <summary>
        /// Mixed keys for products, journals, estimates and vendor responses.
        /// </summary>
        public static string Day = "Day";
        public static string ProductId = "ProductId";
        public static string journal_date = "journal_date";
        public static string entry_number = "entry_number";
        public static string journal_id = "journal_id";
        public static string expense_id = "expense_id";
        public static string EstimateNumber = "EstimateNumber";
        public static string RecordId = "RecordId";
        public static string eVendorResponse = "eVendorResponse";
        public static string eAccepted = "eAccepted";
        public static string Note = "Note";
        public static string Records = "Records";

        /// <summary>
        /// Payment and submodule keys.
        /// </summary>
        public static string PaymentId = "PaymentId";
        public static string UpdateSalesOrderId = "UpdateSalesOrderId";
        public static string SubModuleName = "SubModuleName";

        public static String EmailTemplateId = "EmailTemplateId";
        /// <summary>
        /// Short uppercase values that equal their field names.
        /// </summary>
        public static String VN = "VN";
        public static String VI = "VI";
        public static String YNFPRId = "YNFPRId";
        public static String PRI = "PRI";
        /// <summary>
        /// branch_id and branch_name in underscore form, and BranchName in PascalCase; these are
        /// separate keys.
        /// </summary>
        public static string branch_id = "branch_id";
        public static string branch_name = "branch_name";
        public static string BranchName = "BranchName";
        public static string ImagePath = "ImagePath";

        /// <summary>
        /// Print redirect flag and transfer account keys.
        /// </summary>
        public static String IsPrintRedirect = "IsPrintRedirect";
        public static string transaction_id = "transaction_id";
        public static string from_account_name = "from_account_name";
        public static string to_account_name = "to_account_name";
        public static string OwnerId = "OwnerId";
        public static string CRMOrgId = "CRMOrgId";
        public static string Start_DateTime = "Start_DateTime";
        public static string ZohoApp = "ZohoApp";
        public static string ClientFullName = "ClientFullName";
        /// <summary>
        /// TDS keys in underscore form. TDSPayable and TDSReceivable hold text with a space, "TDS
        /// Payable" and "TDS Receivable", unlike their field names, so lookups must include the
        /// space.
        /// </summary>
        public static string tds_amount = "tds_amount";
        public static string tds_tax_name = "tds_tax_name";
        public static string tds_percent = "tds_percent";
        public static string TDSPayable = "TDS Payable";
        public static string TDSReceivable = "TDS Receivable";

        /// <summary>
        /// Batch, picklist and filter keys, then keys for logs and resends.
        /// </summary>
        public static string BatchInId = "BatchInId";
        public static string picklist_id = "picklist_id";
        public static string picklist_number = "picklist_number";
        public static string ContactFilterBy = "ContactFilterBy";
        public static string StatementFilterBy = "StatementFilterBy";
        public static string LeadId = "LeadId";
        public static string ToMailId = "ToMailId";
        public static string LedgerConfirmation = "LedgerConfirmation";
        public static string MaxReleasedSO = "MaxReleasedSO";
        public static string ZBTransactionId = "ZBTransactionId";
        public static string eTemplateType = "eTemplateType";
        public static string eZApprovalStatus = "eZApprovalStatus";
        public static string LogTime = "LogTime";
        public static string SendTo = "SendTo";
        public static string FileId = "FileId";
        public static string currency_id = "currency_id";
        public static string currency_name = "currency_name";
        public static string eDI = "eDI";
        public static string LastHour = "LastHour";
        public static string ContactPersonId = "ContactPersonId";
        /// <summary>
        /// The value is the phrase with spaces, "Opt Out Email Statement", not the joined field
        /// name.
        /// </summary>
        public static string OptOutEmailStatement = "Opt Out Email Statement";
        public static string WhatsAppStatus = "WhatsAppStatus";
        /// <summary>
        /// Formatted-text keys. Each ends in "Formatted" and is separate from its raw counterpart,
        /// such as InsertTime or SentTime.
        /// </summary>
        public static string InsertTimeFormatted = "InsertTimeFormatted";
        public static string LastUpdateTimeFormatted = "LastUpdateTimeFormatted";
        public static string SentTimeFormatted = "SentTimeFormatted";
        public static string ScheduleTimeFormatted = "ScheduleTimeFormatted";
        public static string ModuleFormatted = "ModuleFormatted";
        public static string StatusFormatted = "StatusFormatted";
        public static string ResendIds = "ResendIds";
        public static string PageIndex = "PageIndex";
        public static string ZURL = "ZURL";
        public static string IsItem = "IsItem";
        public static string IsExport = "IsExport";
        public static string TotalFiles = "TotalFiles";
        public static string WAFiles = "WAFiles";
        /// <summary>
        /// Time range pairs for sent and scheduled times, followed by total counters named by
        /// outcome.
        /// </summary>
        public static string FromSentTime = "FromSentTime";
        public static string ToSentTime = "ToSentTime";
        public static string FromScheduleTime = "FromScheduleTime";
        public static string ToScheduleTime = "ToScheduleTime";
        public static string TotalPending = "TotalPending";
        public static string TotalSent = "TotalSent";
        public static string TotalFail = "TotalFail";
        public static string TotalSkip = "TotalSkip";
        public static string TotalInactive = "TotalInactive";
        /// <summary>
        /// Lowercase address part keys, distinct from the capitalised Address keys above.
        /// </summary>
        public static string address = "address";
        public static string street = "street";
        public static string street2 = "street2";
        public static string city = "city";
        public static string zip = "zip";
        public static string state = "state";
        public static string MobileNos = "MobileNos";
        public static string AddressId = "AddressId";
        public static string IsPrimaryContact = "IsPrimaryContact";

        /// <summary>
        /// Check-in file and delivery challan keys.
        /// </summary>
        public static string CheckInFile = "CheckInFile";

        public static string DCId = "DCId";
        public static string DeliveryChallanId = "DeliveryChallanId";
        /// <summary>
        /// TCSPayable and TCSReceivable hold spaced text like the TDS pair above; the tcs_ keys
        /// that follow use underscores.
        /// </summary>
        public static string TCSPayable = "TCS Payable";
        public static string TCSReceivable = "TCS Receivable";
        public static string tds_tax_id = "tds_tax_id";
        public static string tcs_tax_id = "tcs_tax_id";
        public static string tcs_amount = "tcs_amount";
        public static string tcs_tax_name = "tcs_tax_name";
        public static string tcs_percent = "tcs_percent";
        /// <summary>
        /// Default app and tax account keys; custom_fields is in lowercase underscore form.
        /// </summary>
        public static string DefaultFinanceApp = "DefaultFinanceApp";
        public static string tax_account_name = "tax_account_name";
        public static string tax_amount_withheld = "tax_amount_withheld";
        public static string custom_fields = "custom_fields";
        /// <summary>
        /// One of two integer fields in a class of strings. Being int, it compares directly with
        /// numeric ids without parsing. Like the other fields, it can be reassigned at run time.
        /// </summary>
        public static int TalreviaClientId_User1Demo3 = 2668;

        /// <summary>
        /// Second integer field, declared and typed like the one above.
        /// </summary>
        public static int TalreviaClientId_Talvotor = 342;

        /// <summary>
        /// Keys for tally-style voucher handling. FilterBy holds "filter_by" rather than its field
        /// name.
        /// </summary>
        public static string ExtraQty = "ExtraQty";
        public static string Event = "Event";
        public static string DecimalValue = "DecimalValue";
        public static string FilterBy = "filter_by";
        public static string VoucherNumber = "VoucherNumber";
        /// <summary>
        /// The value is "TallyRespose", which differs from the field name TallyStatus. Data must be
        /// stored under that exact text for this field to find it.
        /// </summary>
        public static string TallyStatus = "TallyRespose";
        public static string ActionInTally = "ActionInTally";
        /// <summary>
        /// Action words Select, Create and Alter, each value equal to its field name.
        /// </summary>
        public static string Select = "Select";
        public static string Create = "Create";
        public static string Alter = "Alter";
        public static string Sales = "Sales";

        /// <summary>
        /// Voucher, contact and vendor keys. contact_type differs from ContactType above.
        /// </summary>
        public static string VoucherType = "VoucherType";
        public static string LineItem = "LineItem";
        public static string Contact = "Contact";
        public static string Vendor = "Vendor";
        public static string contact_type = "contact_type";
        public static string ZID = "ZID";
        /// <summary>
        /// Uppercase outcome words. ALTERED and CREATED are public, while the next five are
        /// internal and usable only inside this assembly.
        /// </summary>
        public static string ALTERED = "ALTERED";
        public static string CREATED = "CREATED";
        /// <summary>
        /// Internal fields; code in other assemblies cannot reference these five and must supply
        /// its own text.
        /// </summary>
        internal static string DELETED = "DELETED";
        internal static string COMBINED = "COMBINED";
        internal static string IGNORED = "IGNORED";
        internal static string ERRORS = "ERRORS";
        internal static string CANCELLED = "CANCELLED";
        /// <summary>
        /// Blank holds "-Blank-" with hyphens, so it does not equal an empty string.
        /// </summary>
        public static String All = "All";
        public static String Any = "Any";
        public static String Blank = "-Blank-";
        /// <summary>
        /// Lowercase key and element names stored as written.
        /// </summary>
        public static String key = "key";
        public static String element = "element";
        /// <summary>
        /// The value is "SysLastSyncDate", not "SysLastSyncDay", while the month and year fields
        /// match their names. Stored settings must use "SysLastSyncDate" to be read through this
        /// field.
        /// </summary>
        public static string SysLastSyncDay = "SysLastSyncDate";
        public static string SysLastSyncMonth = "SysLastSyncMonth";
        public static string SysLastSyncYear = "SysLastSyncYear";
        /// <summary>
        /// Setting keys with a Sys prefix. SysPassword and SysUserName hold key names only.
        /// </summary>
        public static string SysRememberMe = "SysRememberMe";
        public static string SysUserName = "SysUserName";
        public static string SysPassword = "SysPassword";
        public static string SysZohoApp = "SysZohoApp";
        public static string SysPort = "SysPort";
        public static string SysExpenseAs = "SysExpenseAs";
        public static string SysWAOrgId = "SysWAOrgId";
        public static string SysAutoStartUpApp = "SysAutoStartUpApp";
        public static string SysWAClientId = "SysWAClientId";
        public static string SysPurchaseAccountAs = "SysPurchaseAccountAs";
        public static string SysSalesAccountAs = "SysSalesAccountAs";
        public static string SysMigrateContactOpening = "SysMigrateContactOpening";
        public static string SysMigrateItemOpening = "SysMigrateItemOpening";
        /// <summary>
        /// Tax and version setting keys; eZBtoTallyVersion keeps its prefix.
        /// </summary>
        public static string KeepSeparateInputOutputGST = "KeepSeparateInputOutputGST";
        public static string eZBtoTallyVersion = "eZBtoTallyVersion";
        public static string SysIPAddress = "SysIPAddress";
        /// <summary>
        /// Ends with a colon, so a caller appends a port number and then a path to complete the
        /// address. Nothing else is added by this class.
        /// </summary>
        public static string Localhost = "http://localhost:";

        /// <summary>
        /// A long setting key name, followed by the lowercase invoices key.
        /// </summary>
        public static string SeparateSalesPurchaseLedgerTaxPercentageWise = "SeparateSalesPurchaseLedgerTaxPercentageWise";
        public static string invoices = "invoices";

        public static string AppVersion = "AppVersion";

        public static string Demo3ZBOrgId = "<DEMO_ZB_ORG_ID>";

        /// <summary>
        /// Keys for actions, forms and views. PKFieldName is separate from PKId and PK.
        /// </summary>
        public static string InsertAction = "InsertAction";
        public static string UpdateAction = "UpdateAction";
        public static string DeleteAction = "DeleteAction";
        public static string FormAction = "FormAction";
        public static string FormLinkName = "FormLinkName";
        public static string ListAction = "ListAction";
        public static string ViewName = "ViewName";
        public static string PKFieldName = "PKFieldName";
        public static string Task_Name = "Task_Name";


        //QMS
        public static string Original_Photo = "Original Photo";
        /// <summary>
        /// QMS labels hold words separated by spaces, differing from their underscore field names.
        /// </summary>
        public static string Edited_Photo = "Edited Photo";
        public static string With_Logo = "With Logo";
        public static string Without_Logo = "Without Logo";

        /// <summary>
        /// Each plain colour name is contained in its Marketplace value, so Contains("Cream") is
        /// true for both CS.Cream and CS.Marketplace_Cream. Only exact equality distinguishes them.
        /// </summary>
        public static string Marketplace_Cream = "Marketplace Cream";
        public static string Cream = "Cream";
        public static string Marketplace_White = "Marketplace White";
        public static string White = "White";
        public static string Marketplace_Grey = "Marketplace Grey";
        public static string Grey = "Grey";

        /// <summary>
        /// Hardware part keys whose values equal their field names.
        /// </summary>
        public static string HardDisk = "HardDisk";
        public static string MotherBoard = "MotherBoard";
        public static string Processor = "Processor";
        //QMS

        public static string OTP = "OTP";
        /// <summary>
        /// CS.OTP is a prefix of OTP1 and OTP2, so StartsWith checks for OTP match all three.
        /// </summary>
        public static string OTP1 = "OTP1";
        public static string OTP2 = "OTP2";

        public static string JalvitroZAOrgId = "<ZA_ORG_ID_1>";
        public static string Demo3ZAOrgId = "<DEMO_ZA_ORG_ID>";
        public static string MeltezaZAOrgId = "<ZA_ORG_ID_2>";
        public static string TelvoVikZAOrgId = "<ZA_ORG_ID_3>";

        public static string JalvitroWSZohoFinanceAnalytics = "<ZA_WORKSPACE_ID_1>";
        public static string Demo3WSZohoFinanceAnalytics = "<DEMO_ZA_WORKSPACE_ID>";
        public static string MeltezaWSZohoBooksAnalytics1 = "<ZA_WORKSPACE_ID_2>";
        public static string TelvoVikWSZohoCRMReportsAnalytics = "<ZA_WORKSPACE_ID_3>";

        public static string TelvoVikRpt_Batch_Number_IN_Addon = "<ZA_VIEW_ID_3>";

        /// <summary>
        /// Keys in camelCase. The leading lowercase letter is part of each value and must match
        /// exactly.
        /// </summary>
        public static string lastDataSyncTime = "lastDataSyncTime";
        public static string datasourceId = "datasourceId";
        public static string nextScheduleTime = "nextScheduleTime";
        public static string lastDataSyncStatus = "lastDataSyncStatus";
        public static string datasources = "datasources";

        /// <summary>
        /// E-way bill keys. EwbUserID and EwbPassword hold key names, not credentials.
        /// </summary>
        public static string EwbNo = "EwbNo";
        public static string EwbUserID = "EwbUserID";
        public static string EwbPassword = "EwbPassword";
        public static string EwbGstin = "EwbGstin";
        public static string PrinteWayBillPageNo = "PrinteWayBillPageNo";
        /// <summary>
        /// Subscription and balance keys. ReamingBalance keeps that spelling in its value.
        /// </summary>
        public static string EwayBillSubscriptionId = "EwayBillSubscriptionId";
        public static string AssignBalance = "AssignBalance";
        public static string UsedBalance = "UsedBalance";
        public static string LastUpdateUserId = "LastUpdateUserId";
        public static string InsertUserId = "InsertUserId";
        public static string EwayBillLogId = "EwayBillLogId";
        public static string Response = "Response";
        /// <summary>
        /// Login, result and print keys, each value equal to its field name.
        /// </summary>
        public static string LoginEmail = "LoginEmail";
        public static string FULLOrganizationName = "FULLOrganizationName";
        public static string ReamingBalance = "ReamingBalance";
        public static string IsSuccess = "IsSuccess";
        public static string CreatedTime = "CreatedTime";
        public static string Type = "Type";
        public static string IsPrintLabel = "IsPrintLabel";
        public static string IsDirectPrint = "IsDirectPrint";
        /// <summary>
        /// RFQ prefix and full number keys, then file attachment keys. Extension here differs from
        /// Extention above.
        /// </summary>
        public static string RFQPrefix = "RFQPrefix";
        public static string FullRFQNumber = "FullRFQNumber";
        public static string PK = "PK";
        public static string FileAttachmentId = "FileAttachmentId";
        public static string ViewFilePath = "ViewFilePath";
        public static string Extension = "Extension";
        /// <summary>
        /// PurchaseOrder_Id and PurchaseOrder_Number differ in casing from the lowercase
        /// purchaseorder_id and purchaseorder_number keys.
        /// </summary>
        public static string PurchaseOrder_Id = "PurchaseOrder_Id";
        public static string PurchaseOrder_Number = "PurchaseOrder_Number";

        /// <summary>
        /// TDS summary keys in underscore form, then estimate and location keys.
        /// </summary>
        public static string tds_summary = "tds_summary";
        public static string tds_name = "tds_name";
        public static string tds_percentage = "tds_percentage";
        public static string estimate_number = "estimate_number";
        public static string location_name = "location_name";
        /// <summary>
        /// Holds a hyphenated name starting with "X-", not the field name. Any lookup must use that
        /// exact text.
        /// </summary>
        public static string ErrorMessageKey = "X-Error-Message";
        /// <summary>
        /// Reverse charge keys in lowercase underscore form.
        /// </summary>
        public static string is_reverse_charge_applied = "is_reverse_charge_applied";
        public static string reverse_charge_vat_total = "reverse_charge_vat_total";
        public static string reverse_charge_vat_summary = "reverse_charge_vat_summary";
        public static string reverse_charge_tax_id = "reverse_charge_tax_id";
        public static string reverse_charge_tax_name = "reverse_charge_tax_name";

        public static string reverse_charge_tax_percentage = "reverse_charge_tax_percentage";
        public static string reverse_charge_tax_amount = "reverse_charge_tax_amount";
        /// <summary>
        /// Holds a chart of account name written with spaces, not the joined field name.
        /// </summary>
        public static string ReverseChargeTaxInputbutnotdueChartOfAccountName = "Reverse Charge Tax Input but not due";
        /// <summary>
        /// Print and supplier bank keys, each value equal to its field name.
        /// </summary>
        public static string IsPrintBaseInvoice = "IsPrintBaseInvoice";
        public static string AccountHolderName = "AccountHolderName";
        public static string SupplierBankName = "SupplierBankName";
        public static string SupplierAccountNo = "SupplierAccountNo";
        public static string SupplierBankIFSCCode = "SupplierBankIFSCCode";
        public static string AuthorisedSignatory = "AuthorisedSignatory";
        public static string FromTodate = "FromTodate";
        public static string subtag = "subtag";
        /// <summary>
        /// Holds a CSS declaration that ends in a semicolon, so it can be placed directly into a
        /// style attribute and followed by further declarations.
        /// </summary>
        public static string CYVIBEXChequePrintinlblnamefontsize = "font-size: 14px !important;";
        public static string strChequeDate = "strChequeDate";
        /// <summary>
        /// Single-character strings for space, underscore and hash, used in concatenation.
        /// </summary>
        public static string SingleSpace = " ";
        public static string SingleUnderscore = "_";
        public static string Hash = "#";
        /// <summary>
        /// Holds one double-quote character; the backslash only escapes it in the C# literal.
        /// </summary>
        public static string DoubleQuotes = "\"";
        /// <summary>
        /// A two-character string, not a number. Adding it to other text joins the digits rather
        /// than adding values.
        /// </summary>
        public static string CountryCode91 = "91";
        
    }
}
