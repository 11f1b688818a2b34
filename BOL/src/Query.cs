/*
 * Holds a flat set of optional values in one object, named as ids, names, ranges, counts, amounts
 * and flags. Every property is a string or a nullable value type, so a new Query starts with all
 * of them null and a caller assigns only the ones it needs. Each property is a plain auto-property
 * with a ModelProperty attribute that repeats its name and passes "select", and the class carries
 * a Model attribute. The class itself does nothing with these attributes. No property reads or
 * changes another, so there is no shared state, no validation and no required order of assignment.
 */
using System;

namespace BOL
{
    /// <summary>
    /// The Model attribute gets the name "Query" and the flag true, and nothing in the class reads
    /// them back. No constructor is declared, so the implicit parameterless one runs, and because
    /// each property is a string or a nullable type, every property starts as null.
    /// </summary>
    [Model("Query", true)]
    public class Query : IModel
    {
        /// <summary>
        /// MasterSearch is free text, unlike the typed ids and ranges that follow. Null and an
        /// empty string are different values here, and the class does not trim, split or otherwise
        /// change what a caller assigns.
        /// </summary>
        [ModelProperty("MasterSearch", "select")]
        public string MasterSearch
        {
            get;
            set;
        }
        /// <summary>
        /// As an int?, CountryId defaults to null, which is different from an explicit 0, so a
        /// reader can tell a value that was never given from one given as zero. The same holds for
        /// each int? property below. The attribute's first argument repeats the property name as
        /// spelled, so renaming the property leaves the attribute string unchanged unless both are
        /// edited.
        /// </summary>
        [ModelProperty("CountryId", "select")]
        public int? CountryId
        {
            get;
            set;
        }

        /// <summary>
        /// The id and name forms are separate, unlinked properties: assigning CountryId = 5 leaves
        /// CountryName null, and the reverse is also true. The same Id/Name pairing repeats for
        /// State, City and Area below without any coupling.
        /// </summary>
        [ModelProperty("CountryName", "select")]
        public string CountryName
        {
            get;
            set;
        }

        [ModelProperty("StateId", "select")]
        public int? StateId
        {
            get;
            set;
        }

        [ModelProperty("StateName", "select")]
        public string StateName
        {
            get;
            set;
        }

        [ModelProperty("CityId", "select")]
        public int? CityId
        {
            get;
            set;
        }

        [ModelProperty("CityName", "select")]
        public string CityName
        {
            get;
            set;
        }

        [ModelProperty("AreaId", "select")]
        public int? AreaId
        {
            get;
            set;
        }

        [ModelProperty("AreaName", "select")]
        public string AreaName
        {
            get;
            set;
        }

        /// <summary>
        /// Because Pincode is held as int?, leading zeros in a written code cannot survive: a value
        /// parsed from "012345" is stored as 12345.
        /// </summary>
        [ModelProperty("Pincode", "select")]
        public int? Pincode
        {
            get;
            set;
        }

        [ModelProperty("ClientId", "select")]
        public int? ClientId
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike ClientId, the In variant is a string rather than an int?, so its contents are
        /// free text. The class does not parse or check it, and ClientId and ClientIdIn can both be
        /// set at once with neither taking priority here.
        /// </summary>
        [ModelProperty("ClientIdIn", "select")]
        public string ClientIdIn
        {
            get;
            set;
        }

        [ModelProperty("ClientName", "select")]
        public string ClientName
        {
            get;
            set;
        }

        /// <summary>
        /// ClientNameLike is a separate string from ClientName. Both can be set together, and the
        /// class neither copies one into the other nor adds anything to either value.
        /// </summary>
        [ModelProperty("ClientNameLike", "select")]
        public string ClientNameLike
        {
            get;
            set;
        }

        [ModelProperty("AddressId", "select")]
        public int? AddressId
        {
            get;
            set;
        }

        [ModelProperty("ContactId", "select")]
        public int? ContactId
        {
            get;
            set;
        }

        [ModelProperty("ContactIdIn", "select")]
        public string ContactIdIn
        {
            get;
            set;
        }

        /// <summary>
        /// This contact id is a string, not an int? like ContactId above, so non-numeric values and
        /// leading zeros are kept as given. The In form that follows is also a string and is
        /// independent of it.
        /// </summary>
        [ModelProperty("ZohoContactId", "select")]
        public string ZohoContactId
        {
            get;
            set;
        }

        [ModelProperty("ZohoContactIdIn", "select")]
        public string ZohoContactIdIn
        {
            get;
            set;
        }

        [ModelProperty("ParentId", "select")]
        public int? ParentId
        {
            get;
            set;
        }

        /// <summary>
        /// eParentType is a plain int?, so any integer is accepted. No enum type restricts its
        /// range here, and the same is true of the other properties named with this prefix.
        /// </summary>
        [ModelProperty("eParentType", "select")]
        public int? eParentType
        {
            get;
            set;
        }

        [ModelProperty("ContactName", "select")]
        public string ContactName
        {
            get;
            set;
        }

        [ModelProperty("ContactText", "select")]
        public string ContactText
        {
            get;
            set;
        }

        /// <summary>
        /// eContactType, ContactName, ContactText and their Like forms are all independent. Setting
        /// ContactNameLike does not clear ContactName, so a reader may see both filled at once.
        /// </summary>
        [ModelProperty("eContactType", "select")]
        public int? eContactType
        {
            get;
            set;
        }

        [ModelProperty("ContactNameLike", "select")]
        public string ContactNameLike
        {
            get;
            set;
        }

        [ModelProperty("ContactTextLike", "select")]
        public string ContactTextLike
        {
            get;
            set;
        }
        [ModelProperty("eNotificationType", "select")]
        public int? eNotificationType
        {
            get;
            set;
        }

        [ModelProperty("Description", "select")]
        public string Description
        {
            get;
            set;
        }

        [ModelProperty("TemplateName", "select")]
        public string TemplateName
        {
            get;
            set;
        }

        [ModelProperty("TemplateNameLike", "select")]
        public string TemplateNameLike
        {
            get;
            set;
        }


        [ModelProperty("eTemplateType", "select")]
        public int? eTemplateType
        {
            get;
            set;
        }


        [ModelProperty("TemplateComponantId", "select")]
        public int? TemplateComponantId
        {
            get;
            set;
        }


        [ModelProperty("Extention", "select")]
        public string Extention
        {
            get;
            set;
        }


        [ModelProperty("Duration", "select")]
        public int? Duration
        {
            get;
            set;
        }

        [ModelProperty("SerialNo", "select")]
        public int? SerialNo
        {
            get;
            set;
        }
        /// <summary>
        /// FromTime and ToTime are independent. Nothing checks that FromTime is not later than
        /// ToTime, and either one can be set alone, which leaves a range open at one end. This
        /// applies to each From/To pair in the class.
        /// </summary>
        [ModelProperty("FromTime", "select")]
        public DateTime? FromTime
        {
            get;
            set;
        }
        [ModelProperty("ToTime", "select")]
        public DateTime? ToTime
        {
            get;
            set;
        }
        /// <summary>
        /// TodayTime is stored exactly as assigned. The class never fills it from the system clock,
        /// so it stays null until a caller sets it.
        /// </summary>
        [ModelProperty("TodayTime", "select")]
        public DateTime? TodayTime
        {
            get;
            set;
        }
        /// <summary>
        /// FromTimeLocal and ToTimeLocal form a separate pair from FromTime and ToTime. Nothing
        /// here converts between the two pairs or inspects DateTime.Kind, so assigning FromTime
        /// leaves FromTimeLocal null and keeps whatever Kind the caller supplied.
        /// </summary>
        [ModelProperty("FromTimeLocal", "select")]
        public DateTime? FromTimeLocal
        {
            get;
            set;
        }
        [ModelProperty("ToTimeLocal", "select")]
        public DateTime? ToTimeLocal
        {
            get;
            set;
        }
        [ModelProperty("FromReminderDate", "select")]
        public DateTime? FromReminderDate
        {
            get;
            set;
        }
        [ModelProperty("ToReminderDate", "select")]
        public DateTime? ToReminderDate
        {
            get;
            set;
        }
        /// <summary>
        /// MobileNo is a string, so a leading plus sign or zero is kept as typed; an int? could not
        /// keep either. MobileNoIn, declared further down, is a separate string with no link to
        /// this one.
        /// </summary>
        [ModelProperty("MobileNo", "select")]
        public string MobileNo
        {
            get;
            set;
        }
        /// <summary>
        /// eNotificationTypeIn is the string form beside the int? eNotificationType above. The
        /// read-status and view-status In properties follow the same pattern, and none of them is
        /// parsed or checked against its int? counterpart.
        /// </summary>
        [ModelProperty("eNotificationTypeIn", "select")]
        public string eNotificationTypeIn
        {
            get;
            set;
        }
        [ModelProperty("eReadStatusIn", "select")]
        public string eReadStatusIn
        {
            get;
            set;
        }
        [ModelProperty("eViewStatusIn", "select")]
        public string eViewStatusIn
        {
            get;
            set;
        }
        [ModelProperty("NotificationText", "select")]
        public string NotificationText
        {
            get;
            set;
        }
        [ModelProperty("NotificationFromTime", "select")]
        public DateTime? NotificationFromTime
        {
            get;
            set;
        }
        [ModelProperty("NotificationToTime", "select")]
        public DateTime? NotificationToTime
        {
            get;
            set;
        }
        [ModelProperty("ComponantId", "select")]
        public int? ComponantId
        {
            get;
            set;
        }
        [ModelProperty("eComponantType", "select")]
        public int? eComponantType
        {
            get;
            set;
        }
        [ModelProperty("DesignationId", "select")]
        public int? DesignationId
        {
            get;
            set;
        }

        /// <summary>
        /// SMSProviderId, SMSProviderName and SMSProviderNameLike are three unlinked properties.
        /// Assigning the id fills in neither the name nor the Like text.
        /// </summary>
        [ModelProperty("SMSProviderId", "select")]
        public int? SMSProviderId
        {
            get;
            set;
        }

        [ModelProperty("SMSProviderName", "select")]
        public string SMSProviderName
        {
            get;
            set;
        }

        [ModelProperty("Website", "select")]
        public string Website
        {
            get;
            set;
        }

        [ModelProperty("Email", "select")]
        public string Email
        {
            get;
            set;
        }

        [ModelProperty("ProviderCompany", "select")]
        public int? ProviderCompany
        {
            get;
            set;
        }

        [ModelProperty("Remarks", "select")]
        public string Remarks
        {
            get;
            set;
        }

        [ModelProperty("UserName", "select")]
        public string UserName
        {
            get;
            set;
        }

        [ModelProperty("Password", "select")]
        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// As a bool?, IsPromotional has three states: null, true and false. Null is the default,
        /// so false must be assigned explicitly instead of being the starting value, as it would be
        /// for a plain bool. Every bool? property in the class behaves this way.
        /// </summary>
        [ModelProperty("IsPromotional", "select")]
        public bool? IsPromotional
        {
            get;
            set;
        }

        [ModelProperty("IsTransactional", "select")]
        public bool? IsTransactional
        {
            get;
            set;
        }

        [ModelProperty("IsAutoApproveSenderId", "select")]
        public bool? IsAutoApproveSenderId
        {
            get;
            set;
        }

        [ModelProperty("SMSPurchaseId", "select")]
        public int? SMSPurchaseId
        {
            get;
            set;
        }

        /// <summary>
        /// PurchaseDate is a DateTime?, so it carries a time of day as well as a date. The class
        /// does not remove the time, so a value assigned at 15:30 keeps 15:30.
        /// </summary>
        [ModelProperty("PurchaseDate", "select")]
        public DateTime? PurchaseDate
        {
            get;
            set;
        }

        [ModelProperty("Quantity", "select")]
        public int? Quantity
        {
            get;
            set;
        }

        /// <summary>
        /// BasicAmount, TaxAmount and NetAmount are three separate decimals, and nothing derives
        /// one from the others. For example, BasicAmount = 100 and TaxAmount = 18 leave NetAmount
        /// null, not 118, until it is assigned.
        /// </summary>
        [ModelProperty("BasicAmount", "select")]
        public decimal? BasicAmount
        {
            get;
            set;
        }

        [ModelProperty("TaxAmount", "select")]
        public decimal? TaxAmount
        {
            get;
            set;
        }

        [ModelProperty("NetAmount", "select")]
        public decimal? NetAmount
        {
            get;
            set;
        }

        [ModelProperty("PurchaseNote", "select")]
        public string PurchaseNote
        {
            get;
            set;
        }

        [ModelProperty("eRouteType", "select")]
        public int? eRouteType
        {
            get;
            set;
        }

        /// <summary>
        /// BillFileExtention is stored as given. The class adds no leading dot and changes no case,
        /// so "PDF" and ".pdf" stay distinct strings.
        /// </summary>
        [ModelProperty("BillFileExtention", "select")]
        public string BillFileExtention
        {
            get;
            set;
        }

        [ModelProperty("SMSProviderNameLike", "select")]
        public string SMSProviderNameLike
        {
            get;
            set;
        }

        /// <summary>
        /// FromDate and ToDate are an unordered pair of DateTime? values, each with its own time of
        /// day. Assigning FromDate = ToDate = the same day at 00:00 stores exactly those two
        /// instants and nothing wider.
        /// </summary>
        [ModelProperty("FromDate", "select")]
        public DateTime? FromDate
        {
            get;
            set;
        }

        [ModelProperty("ToDate", "select")]
        public DateTime? ToDate
        {
            get;
            set;
        }

        [ModelProperty("eTemplateRestriction", "select")]
        public int? eTemplateRestriction
        {
            get;
            set;
        }

        /// <summary>
        /// SuggestedProviderId is independent of SMSProviderId above. Setting one does not change
        /// the other, and both may hold different values at the same time.
        /// </summary>
        [ModelProperty("SuggestedProviderId", "select")]
        public int? SuggestedProviderId
        {
            get;
            set;
        }

        [ModelProperty("SenderIdCount", "select")]
        public int? SenderIdCount
        {
            get;
            set;
        }

        [ModelProperty("IsAutoEventWish", "select")]
        public bool? IsAutoEventWish
        {
            get;
            set;
        }

        [ModelProperty("eDefaultLanguage", "select")]
        public int? eDefaultLanguage
        {
            get;
            set;
        }

        /// <summary>
        /// IsAdverticeClient, IsSMSClient and IsBooksClient are three independent bool? flags. Any
        /// combination is allowed, including all true or all null, because nothing in the class
        /// makes them mutually exclusive.
        /// </summary>
        [ModelProperty("IsAdverticeClient", "select")]
        public bool? IsAdverticeClient
        {
            get;
            set;
        }

        [ModelProperty("IsSMSClient", "select")]
        public bool? IsSMSClient
        {
            get;
            set;
        }

        [ModelProperty("IsBooksClient", "select")]
        public bool? IsBooksClient
        {
            get;
            set;
        }

        [ModelProperty("ClientDocumentId", "select")]
        public int? ClientDocumentId
        {
            get;
            set;
        }

        [ModelProperty("DocumentName", "select")]
        public string DocumentName
        {
            get;
            set;
        }

        [ModelProperty("UploadDate", "select")]
        public DateTime? UploadDate
        {
            get;
            set;
        }
        [ModelProperty("DocumentNameLike", "select")]
        public int? DocumentNameLike
        {
            get;
            set;
        }

        [ModelProperty("SMSSenderNameId", "select")]
        public int? SMSSenderNameId
        {
            get;
            set;
        }

        [ModelProperty("SenderIdName", "select")]
        public string SenderIdName
        {
            get;
            set;
        }

        [ModelProperty("SenderIdNameLike", "select")]
        public string SenderIdNameLike
        {
            get;
            set;
        }

        [ModelProperty("eApprovalStatus", "select")]
        public int? eApprovalStatus
        {
            get;
            set;
        }

        [ModelProperty("SMSSubscriptionId", "select")]
        public int? SMSSubscriptionId
        {
            get;
            set;
        }

        /// <summary>
        /// MaxSMS, UsedSMS, CalculatedSMS, AssignSMS, PreviousSMS and ForwardSMS sit side by side
        /// with no arithmetic between them. For example, MaxSMS = 1000 with UsedSMS = 400 does not
        /// set any other count to 600, and each count accepts null, zero or a negative value.
        /// </summary>
        [ModelProperty("MaxSMS", "select")]
        public int? MaxSMS
        {
            get;
            set;
        }

        [ModelProperty("UsedSMS", "select")]
        public int? UsedSMS
        {
            get;
            set;
        }

        [ModelProperty("CalculatedSMS", "select")]
        public int? CalculatedSMS
        {
            get;
            set;
        }

        [ModelProperty("AssignSMS", "select")]
        public int? AssignSMS
        {
            get;
            set;
        }

        [ModelProperty("PreviousSMS", "select")]
        public int? PreviousSMS
        {
            get;
            set;
        }

        [ModelProperty("ForwardSMS", "select")]
        public int? ForwardSMS
        {
            get;
            set;
        }

        [ModelProperty("InsertClientId", "select")]
        public int? InsertClientId
        {
            get;
            set;
        }

        [ModelProperty("SMSSubscriptionPaymentDetailId", "select")]
        public int? SMSSubscriptionPaymentDetailId
        {
            get;
            set;
        }

        /// <summary>
        /// SubscriptionAmount is a decimal?, so a base-10 fraction such as 99.99 is kept exactly
        /// rather than rounded as a double would be. SubscriptionDate is stored separately, with
        /// nothing linking the two.
        /// </summary>
        [ModelProperty("SubscriptionAmount", "select")]
        public decimal? SubscriptionAmount
        {
            get;
            set;
        }

        [ModelProperty("SubscriptionDate", "select")]
        public DateTime? SubscriptionDate
        {
            get;
            set;
        }

        /// <summary>
        /// SMSRate is kept as an exact decimal. Nothing here multiplies it by Quantity or by any
        /// SMS count, so a rate of 0.15 and a quantity of 1000 do not produce a stored 150 anywhere
        /// in this class.
        /// </summary>
        [ModelProperty("SMSRate", "select")]
        public decimal? SMSRate
        {
            get;
            set;
        }
        /// <summary>
        /// IsTaxAdded, IsShowTaxNo and IsPaymentReceive are separate bool? flags. Setting
        /// IsTaxAdded to true computes no tax amount and changes none of the decimal properties.
        /// </summary>
        [ModelProperty("IsTaxAdded", "select")]
        public bool? IsTaxAdded
        {
            get;
            set;
        }
        [ModelProperty("IsShowTaxNo", "select")]
        public bool? IsShowTaxNo
        {
            get;
            set;
        }
        [ModelProperty("IsPaymentReceive", "select")]
        public bool? IsPaymentReceive
        {
            get;
            set;
        }
        /// <summary>
        /// The class enforces no relation between TaxRate, TotalAmount and DiscountAmount. A
        /// TaxRate of 18 is not checked against TaxAmount, and whether 18 means a percentage or a
        /// fraction is not fixed here.
        /// </summary>
        [ModelProperty("TaxRate", "select")]
        public decimal? TaxRate
        {
            get;
            set;
        }
        [ModelProperty("TotalAmount", "select")]
        public decimal? TotalAmount
        {
            get;
            set;
        }
        [ModelProperty("DiscountAmount", "select")]
        public decimal? DiscountAmount
        {
            get;
            set;
        }

        /// <summary>
        /// The SMSMemberGroup fields use the four-form pattern found throughout the class: an int?
        /// id, a string In form, a string name and a string Like form. All four can be set
        /// together, and none overrides another inside this class.
        /// </summary>
        [ModelProperty("SMSMemberGroupId", "select")]
        public int? SMSMemberGroupId
        {
            get;
            set;
        }

        [ModelProperty("SMSMemberGroupIdIn", "select")]
        public string SMSMemberGroupIdIn
        {
            get;
            set;
        }

        [ModelProperty("SMSMemberGroupName", "select")]
        public string SMSMemberGroupName
        {
            get;
            set;
        }

        [ModelProperty("SMSMemberGroupNameLike", "select")]
        public string SMSMemberGroupNameLike
        {
            get;
            set;
        }

        [ModelProperty("SMSGroupDetailMasterId", "select")]
        public int? SMSGroupDetailMasterId
        {
            get;
            set;
        }

        [ModelProperty("DetailName", "select")]
        public string DetailName
        {
            get;
            set;
        }

        [ModelProperty("DetailNameLike", "select")]
        public string DetailNameLike
        {
            get;
            set;
        }
        [ModelProperty("SMSMemberId", "select")]
        public int? SMSMemberId
        {
            get;
            set;
        }

        [ModelProperty("MemberName", "select")]
        public string MemberName
        {
            get;
            set;
        }

        [ModelProperty("MemberNameLike", "select")]
        public string MemberNameLike
        {
            get;
            set;
        }

        [ModelProperty("SMSGroupDetailid", "select")]
        public int? SMSGroupDetailid
        {
            get;
            set;
        }

        [ModelProperty("DetailInfo", "select")]
        public string DetailInfo
        {
            get;
            set;
        }

        [ModelProperty("SMSTemplateId", "select")]
        public int? SMSTemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// eUnicode is an int?, while IsUnicode further down is a bool?. The two are separate
        /// properties, so setting one leaves the other unchanged.
        /// </summary>
        [ModelProperty("eUnicode", "select")]
        public int? eUnicode
        {
            get;
            set;
        }

        [ModelProperty("EventId", "select")]
        public int? EventId
        {
            get;
            set;
        }

        [ModelProperty("eSMSLanguage", "select")]
        public int? eSMSLanguage
        {
            get;
            set;
        }
        [ModelProperty("AccountId", "select")]
        public int? AccountId
        {
            get;
            set;
        }

        [ModelProperty("AccountName", "select")]
        public string AccountName
        {
            get;
            set;
        }

        [ModelProperty("AccMobile", "select")]
        public string AccMobile
        {
            get;
            set;
        }

        [ModelProperty("AccType", "select")]
        public int? AccType
        {
            get;
            set;
        }

        [ModelProperty("AccTransId", "select")]
        public int? AccTransId
        {
            get;
            set;
        }

        /// <summary>
        /// FromAmount and ToAmount are decimal? bounds with no order check. FromAmount = 500 with
        /// ToAmount = 100 is stored as given.
        /// </summary>
        [ModelProperty("FromAmount", "select")]
        public decimal? FromAmount
        {
            get;
            set;
        }

        [ModelProperty("ToAmount", "select")]
        public decimal? ToAmount
        {
            get;
            set;
        }

        [ModelProperty("TransType", "select")]
        public int? TransType
        {
            get;
            set;
        }

        [ModelProperty("TransMode", "select")]
        public int? TransMode
        {
            get;
            set;
        }

        /// <summary>
        /// ChequeNo is a string, separate from the ChequeNumber property declared later. A value
        /// assigned to one is not visible through the other.
        /// </summary>
        [ModelProperty("ChequeNo", "select")]
        public string ChequeNo
        {
            get;
            set;
        }

        [ModelProperty("BankName", "select")]
        public string BankName
        {
            get;
            set;
        }

        [ModelProperty("Narration", "select")]
        public string Narration
        {
            get;
            set;
        }

        /// <summary>
        /// FromTransDate and ToTransDate follow the same unordered, independently nullable pattern
        /// as the other From/To date pairs.
        /// </summary>
        [ModelProperty("FromTransDate", "select")]
        public DateTime? FromTransDate
        {
            get;
            set;
        }

        [ModelProperty("ToTransDate", "select")]
        public DateTime? ToTransDate
        {
            get;
            set;
        }

        [ModelProperty("SMSDeduction", "select")]
        public int? SMSDeduction
        {
            get;
            set;
        }

        /// <summary>
        /// eSMSStatus, eSMSResponse and eSMSSource are independent int? values. None of them is
        /// checked against a fixed set of allowed numbers.
        /// </summary>
        [ModelProperty("eSMSStatus", "select")]
        public int? eSMSStatus
        {
            get;
            set;
        }
        [ModelProperty("eSMSResponse", "select")]
        public int? eSMSResponse
        {
            get;
            set;
        }

        [ModelProperty("eSMSSource", "select")]
        public int? eSMSSource
        {
            get;
            set;
        }

        [ModelProperty("SMSLogId", "select")]
        public int? SMSLogId
        {
            get;
            set;
        }

        /// <summary>
        /// SMSLogIdIn and SMSAutoLogIdIn are free strings beside the int? SMSLogId and
        /// SMSAutoLogId. The class does not check that any of them is numeric.
        /// </summary>
        [ModelProperty("SMSLogIdIn", "select")]
        public string SMSLogIdIn
        {
            get;
            set;
        }

        [ModelProperty("SMSAutoLogIdIn", "select")]
        public string SMSAutoLogIdIn
        {
            get;
            set;
        }
        
        [ModelProperty("IsUnicode", "select")]
        public bool? IsUnicode
        {
            get;
            set;
        }

        [ModelProperty("SMSDeliveryResponseId", "select")]
        public int? SMSDeliveryResponseId
        {
            get;
            set;
        }

        [ModelProperty("SMSAutoLogId", "select")]
        public int? SMSAutoLogId
        {
            get;
            set;
        }

        [ModelProperty("SMSSubscriptionLogId", "select")]
        public int? SMSSubscriptionLogId
        {
            get;
            set;
        }

        [ModelProperty("SMSEventName", "select")]
        public string SMSEventName
        {
            get;
            set;
        }

        [ModelProperty("SMSEventNameLike", "select")]
        public string SMSEventNameLike
        {
            get;
            set;
        }

        [ModelProperty("EventDate", "select")]
        public DateTime? EventDate
        {
            get;
            set;
        }

        [ModelProperty("eAutoWish", "select")]
        public int? eAutoWish
        {
            get;
            set;
        }

        [ModelProperty("IsEventTemplate", "select")]
        public bool? IsEventTemplate
        {
            get;
            set;
        }

        [ModelProperty("SMSClientEventId", "select")]
        public int? SMSClientEventId
        {
            get;
            set;
        }
        [ModelProperty("eViewStatus", "select")]
        public int? eViewStatus
        {
            get;
            set;
        }
        [ModelProperty("EventIdIn", "select")]
        public string EventIdIn
        {
            get;
            set;
        }
        [ModelProperty("IsDefaultTemplate", "select")]
        public bool? IsDefaultTemplate
        {
            get;
            set;
        }
        /// <summary>
        /// CurrentTime, like TodayTime, is never filled from the clock here. It stays null until
        /// assigned, and it keeps whatever DateTime.Kind the caller passes.
        /// </summary>
        [ModelProperty("CurrentTime", "select")]
        public DateTime? CurrentTime
        {
            get;
            set;
        }
        [ModelProperty("IsUpdate", "select")]
        public bool? IsUpdate
        {
            get;
            set;
        }
        /// <summary>
        /// eStatus and eStatusNot are separate int? values. Both can hold the same number at once,
        /// and nothing here compares them.
        /// </summary>
        [ModelProperty("eStatus", "select")]
        public int? eStatus
        {
            get;
            set;
        }
        [ModelProperty("eStatusNot", "select")]
        public int? eStatusNot
        {
            get;
            set;
        }
        /// <summary>
        /// Limit accepts any int, including 0 and negative values, and is null when unset. Nothing
        /// ties it to FromRow and ToRow below.
        /// </summary>
        [ModelProperty("Limit", "select")]
        public int? Limit
        {
            get;
            set;
        }
        [ModelProperty("TemplateId", "select")]
        public int? TemplateId
        {
            get;
            set;
        }
        [ModelProperty("NotificationId", "select")]
        public int? NotificationId
        {
            get;
            set;
        }

        [ModelProperty("IsNotify", "select")]
        public bool? IsNotify
        {
            get;
            set;
        }

        [ModelProperty("FilesId", "select")]
        public int? FilesId
        {
            get;
            set;
        }

        /// <summary>
        /// FileName, FileNameLike, FileExtention and FileType are unrelated to one another in this
        /// class. Assigning FileName = "a.txt" does not fill FileExtention.
        /// </summary>
        [ModelProperty("FileName", "select")]
        public string FileName
        {
            get;
            set;
        }

        [ModelProperty("FileNameLike", "select")]
        public string FileNameLike
        {
            get;
            set;
        }

        [ModelProperty("FileExtention", "select")]
        public string FileExtention
        {
            get;
            set;
        }

        [ModelProperty("FileType", "select")]
        public int? FileType
        {
            get;
            set;
        }

        /// <summary>
        /// UploadTime is a separate DateTime? from UploadDate above. Each keeps its own value, and
        /// the class does not sync them.
        /// </summary>
        [ModelProperty("UploadTime", "select")]
        public DateTime? UploadTime
        {
            get;
            set;
        }
        /// <summary>
        /// FromRow and ToRow are two independent ints with no ordering or sign check. FromRow = 11,
        /// ToRow = 20 is stored as exactly those two numbers, and FromRow = 20, ToRow = 11 is
        /// accepted just as readily.
        /// </summary>
        [ModelProperty("FromRow", "select")]
        public int? FromRow
        {
            get;
            set;
        }

        [ModelProperty("ToRow", "select")]
        public int? ToRow
        {
            get;
            set;
        }

        [ModelProperty("MobileNoIn", "select")]
        public string MobileNoIn
        {
            get;
            set;
        }

        [ModelProperty("SMSDate", "select")]
        public DateTime? SMSDate
        {
            get;
            set;
        }
        [ModelProperty("eWishStatus", "select")]
        public int? eWishStatus
        {
            get;
            set;
        }
        [ModelProperty("IsUniqueMobile", "select")]
        public bool? IsUniqueMobile
        {
            get;
            set;
        }
        [ModelProperty("IsSchedule", "select")]
        public bool? IsSchedule
        {
            get;
            set;
        }
        /// <summary>
        /// IsEven is a bool? and is not linked to the int? Modulo declared later. Setting one does
        /// not set the other.
        /// </summary>
        [ModelProperty("IsEven", "select")]
        public bool? IsEven
        {
            get;
            set;
        }
        /// <summary>
        /// ClientIdNot is a separate int? from ClientId, so both can be set, even to the same
        /// number, without any conflict being detected here.
        /// </summary>
        [ModelProperty("ClientIdNot", "select")]
        public int? ClientIdNot
        {
            get;
            set;
        }

        [ModelProperty("QCReportId", "select")]
        public int? QCReportId
        {
            get;
            set;
        }

        [ModelProperty("ReportName", "select")]
        public string ReportName
        {
            get;
            set;
        }

        [ModelProperty("QCHeaderId", "select")]
        public int? QCHeaderId
        {
            get;
            set;
        }

        [ModelProperty("QCColumnHeaderId", "select")]
        public int? QCColumnHeaderId
        {
            get;
            set;
        }

        [ModelProperty("QCRowId", "select")]
        public int? QCRowId
        {
            get;
            set;
        }

        [ModelProperty("QCColumnId", "select")]
        public int? QCColumnId
        {
            get;
            set;
        }

        /// <summary>
        /// InvoiceId is a string, while most ids in this class are int?. Leading zeros and
        /// non-digit characters therefore survive exactly as assigned. QuotationId, SalesOrderId,
        /// LineItemId, ModuleId and BatchInId are strings in the same way.
        /// </summary>
        [ModelProperty("InvoiceId", "select")]
        public string InvoiceId
        {
            get;
            set;
        }
        [ModelProperty("PayeeName", "select")]
        public string PayeeName
        {
            get;
            set;
        }
        [ModelProperty("ChequeNumber", "select")]
        public string ChequeNumber
        {
            get;
            set;
        }
        /// <summary>
        /// FromChequeDate and ToChequeDate bound a range, while ChequeDate holds a single value.
        /// All three are independent, so setting ChequeDate does not narrow or fill the range.
        /// </summary>
        [ModelProperty("FromChequeDate", "select")]
        public DateTime? FromChequeDate
        {
            get;
            set;
        }
        [ModelProperty("ToChequeDate", "select")]
        public DateTime? ToChequeDate
        {
            get;
            set;
        }
        [ModelProperty("ChequeDate", "select")]
        public DateTime? ChequeDate
        {
            get;
            set;
        }
        [ModelProperty("Amount", "select")]
        public decimal? Amount
        {
            get;
            set;
        }
        [ModelProperty("MasterChaque", "select")]
        public int? MasterChaque
        {
            get;
            set;
        }

        [ModelProperty("FileShortCode", "select")]
        public string FileShortCode
        {
            get;
            set;
        }

        [ModelProperty("ItemId", "select")]
        public int? ItemId
        {
            get;
            set;
        }

        /// <summary>
        /// Although its name starts with Is, this property is an int?, not a bool?, so it can take
        /// values other than 0 and 1. IsDefault, IsOrganizationEmpty and IsSuccess below are also
        /// int?.
        /// </summary>
        [ModelProperty("IsPendingReturn", "select")]
        public int? IsPendingReturn
        {
            get;
            set;
        }

        [ModelProperty("IssueId", "select")]
        public int? IssueId
        {
            get;
            set;
        }

        [ModelProperty("IssueItemId", "select")]
        public int? IssueItemId
        {
            get;
            set;
        }

        [ModelProperty("IssueIdIn", "select")]
        public string IssueIdIn
        {
            get;
            set;
        }

        [ModelProperty("IssueReturnId", "select")]
        public int? IssueReturnId
        {
            get;
            set;
        }


        [ModelProperty("InwardId", "select")]
        public int? InwardId
        {
            get;
            set;
        }

        [ModelProperty("InwardItemId", "select")]
        public int? InwardItemId
        {
            get;
            set;
        }

        [ModelProperty("InwardIdIn", "select")]
        public string InwardIdIn
        {
            get;
            set;
        }

        [ModelProperty("InwardReturnId", "select")]
        public int? InwardReturnId
        {
            get;
            set;
        }

        [ModelProperty("eIssueType", "select")]
        public int? eIssueType
        {
            get;
            set;
        }

        [ModelProperty("ItemIdIn", "select")]
        public string ItemIdIn
        {
            get;
            set;
        }

        /// <summary>
        /// OrganizationId and OrganizationIdIn are strings. A later int? property holding an
        /// organization id is a separate member with no link to either one.
        /// </summary>
        [ModelProperty("OrganizationId", "select")]
        public string OrganizationId
        {
            get;
            set;
        }
        [ModelProperty("LineItemId", "select")]
        public string LineItemId
        {
            get;
            set;
        }

        [ModelProperty("DeliveryResponseName", "select")]
        public string DeliveryResponseName
        {
            get;
            set;
        }
        [ModelProperty("PurchaseReceiveItemId", "select")]
        public int? PurchaseReceiveItemId
        {
            get;
            set;
        }
        [ModelProperty("PurchaseReceiveId", "select")]
        public int? PurchaseReceiveId
        {
            get;
            set;
        }
        /// <summary>
        /// Modulo is an int? with no lower bound enforced here, so 0 and negative values are
        /// accepted like any other.
        /// </summary>
        [ModelProperty("Modulo", "select")]
        public int? Modulo
        {
            get;
            set;
        }
        /// <summary>
        /// Username differs from UserName above only by letter case. C# names are case-sensitive,
        /// so these are two separate properties, and a value set on one is not seen through the
        /// other.
        /// </summary>
        [ModelProperty("Username", "select")]
        public string Username
        {
            get;
            set;
        }
        [ModelProperty("GroupName", "select")]
        public string GroupName
        {
            get;
            set;
        }
        [ModelProperty("ItemGroupId", "select")]
        public int? ItemGroupId
        {
            get;
            set;
        }
        [ModelProperty("OrganizationIdIn", "select")]
        public string OrganizationIdIn
        {
            get;
            set;
        }
        [ModelProperty("RFQId", "select")]
        public int? RFQId
        {
            get;
            set;
        }
        [ModelProperty("RFQNumber", "select")]
        public int? RFQNumber
        {
            get;
            set;
        }
        [ModelProperty("ZohoOrganizationId", "select")]
        public int? ZohoOrganizationId
        {
            get;
            set;
        }

        [ModelProperty("CPTemplateId", "select")]
        public int? CPTemplateId
        {
            get;
            set;
        }

        [ModelProperty("CPTemplateDetailId", "select")]
        public int? CPTemplateDetailId
        {
            get;
            set;
        }
        [ModelProperty("eTemplate", "select")]
        public int? eTemplate
        {
            get;
            set;
        }
        [ModelProperty("CFacilityId", "select")]
        public int? CFacilityId
        {
            get;
            set;
        }
        [ModelProperty("FacilityName", "select")]
        public string FacilityName
        {
            get;
            set;
        }

        [ModelProperty("CFacilityDataId", "select")]
        public int? CFacilityDataId
        {
            get;
            set;
        }
        [ModelProperty("QuotationId", "select")]
        public string QuotationId
        {
            get;
            set;
        }

        [ModelProperty("SalesOrderId", "select")]
        public string SalesOrderId
        {
            get;
            set;
        }

        [ModelProperty("LoadingSlipId", "select")]
        public int? LoadingSlipId
        {
            get;
            set;
        }

        [ModelProperty("LoadingSlipNo", "select")]
        public int? LoadingSlipNo
        {
            get;
            set;
        }

        /// <summary>
        /// The Date property is a DateTime?, so it can carry a time of day. Within Query, the name
        /// Date refers to this property, not to DateTime's own Date member.
        /// </summary>
        [ModelProperty("Date", "select")]
        public DateTime? Date
        {
            get;
            set;
        }

        [ModelProperty("ChequeBookId", "select")]
        public int? ChequeBookId
        {
            get;
            set;
        }

        [ModelProperty("IsDefault", "select")]
        public int? IsDefault
        {
            get;
            set;
        }

        [ModelProperty("ChequeBookName", "select")]
        public string ChequeBookName
        {
            get;
            set;
        }

        [ModelProperty("SettingName", "select")]
        public string SettingName
        {
            get;
            set;
        }

        /// <summary>
        /// These cheque-number bounds are int?, while ChequeNumber above is a string. A number
        /// written 000123 would be held here as 123 but kept as typed in ChequeNumber.
        /// </summary>
        [ModelProperty("FromChequeNumber", "select")]
        public int? FromChequeNumber
        {
            get;
            set;
        }

        [ModelProperty("ToChequeNumber", "select")]
        public int? ToChequeNumber
        {
            get;
            set;
        }

        [ModelProperty("ChequeSettingId", "select")]
        public int? ChequeSettingId
        {

            get;
            set;
        }
        [ModelProperty("ChequeLeafId", "select")]
        public int? ChequeLeafId
        {
            get;
            set;
        }
        /// <summary>
        /// eChequeStatus and eChequeStatusNot are independent int? values, and nothing prevents
        /// both from holding the same number.
        /// </summary>
        [ModelProperty("eChequeStatus", "select")]
        public int? eChequeStatus
        {
            get;
            set;
        }
        [ModelProperty("eChequeStatusNot", "select")]
        public int? eChequeStatusNot
        {
            get;
            set;
        }
        [ModelProperty("ZohoBillId", "select")]
        public string ZohoBillId
        {
            get;
            set;
        }

        [ModelProperty("eProcessStatus", "select")]
        public int? eProcessStatus
        {
            get;
            set;
        }

        [ModelProperty("ZohoNotificationId", "select")]
        public int? ZohoNotificationId
        {
            get;
            set;
        }

        [ModelProperty("eModule", "select")]
        public int? eModule
        {
            get;
            set;
        }

        [ModelProperty("MainPropertyId", "select")]
        public int? MainPropertyId
        {
            get;
            set;
        }

        [ModelProperty("PropertyValueId", "select")]
        public int? PropertyValueId
        {
            get;
            set;
        }

        [ModelProperty("ProductPropertyId", "select")]
        public int? ProductPropertyId
        {
            get;
            set;
        }

        [ModelProperty("PropertyName", "select")]
        public string PropertyName
        {
            get;
            set;
        }

        [ModelProperty("ZohoExcelTemplateId", "select")]
        public int? ZohoExcelTemplateId
        {
            get;
            set;
        }
        /// <summary>
        /// The Not form sits beside the plain id as a second int?. Both may be set, and the class
        /// gives neither one priority.
        /// </summary>
        [ModelProperty("ZohoExcelTemplateIdNot", "select")]
        public int? ZohoExcelTemplateIdNot
        {
            get;
            set;
        }
        [ModelProperty("eVendorResponse", "select")]
        public int? eVendorResponse
        {
            get;
            set;
        }

        [ModelProperty("RFQItemVendorId", "select")]
        public int? RFQItemVendorId
        {
            get;
            set;
        }
        [ModelProperty("RFQItemId", "select")]
        public int? RFQItemId
        {
            get;
            set;
        }
        [ModelProperty("RFQIdIn", "select")]
        public string RFQIdIn
        {
            get;
            set;
        }

        [ModelProperty("RFQItemIdIn", "select")]
        public string RFQItemIdIn
        {
            get;
            set;
        }

        [ModelProperty("ZohoRFQItemCFId", "select")]
        public int? ZohoRFQItemCFId
        {
            get;
            set;
        }
        [ModelProperty("ZohoCustomFieldId", "select")]
        public int? ZohoCustomFieldId
        {
            get;
            set;
        }

        /// <summary>
        /// eAccepted, ePOStatus and eApproveStatus are unrelated int? values. None of them limits
        /// or depends on the others here.
        /// </summary>
        [ModelProperty("eAccepted", "select")]
        public int? eAccepted
        {
            get;
            set;
        }

        [ModelProperty("ePOStatus", "select")]
        public int? ePOStatus
        {
            get;
            set;
        }

        [ModelProperty("ModuleId", "select")]
        public string ModuleId
        {
            get;
            set;
        }

        [ModelProperty("ModuleIdIn", "select")]
        public string ModuleIdIn
        {
            get;
            set;
        }
        [ModelProperty("eApproveStatus", "select")]
        public int? eApproveStatus
        {
            get;
            set;
        }

        [ModelProperty("BatchInId", "select")]
        public string BatchInId
        {
            get;
            set;
        }
        [ModelProperty("QCTemplateGroupId", "select")]
        public int? QCTemplateGroupId
        {
            get;
            set;
        }
        [ModelProperty("QCParagraphId", "select")]
        public int? QCParagraphId
        {
            get;
            set;
        }

        [ModelProperty("MailTemplateId", "select")]
        public int? MailTemplateId
        {
            get;
            set;
        }

        [ModelProperty("eMailTemplateFor", "select")]
        public int? eMailTemplateFor
        {
            get;
            set;
        }

        [ModelProperty("HeaderSrNo", "select")]
        public int? HeaderSrNo
        {
            get;
            set;
        }

        [ModelProperty("eFeature", "select")]
        public int? eFeature
        {
            get;
            set;
        }

        [ModelProperty("FeatureId", "select")]
        public int? FeatureId
        {
            get;
            set;
        }

        [ModelProperty("ZohoWhatsAppMsgId", "select")]
        public int? ZohoWhatsAppMsgId
        {
            get;
            set;
        }

        [ModelProperty("eWhatsAppStatus", "select")]
        public int? eWhatsAppStatus
        {
            get;
            set;
        }
        /// <summary>
        /// The plain, Not and NotIn status forms are stored separately: two int? values and one
        /// string. All three can be set together, and nothing here reconciles them.
        /// </summary>
        [ModelProperty("eWhatsAppStatusNot", "select")]
        public int? eWhatsAppStatusNot
        {
            get;
            set;
        }

        /// <summary>
        /// ScheduleTime is a single instant, separate from the FromScheduleTime and ToScheduleTime
        /// range below. Setting it does not fill the range, and the range does not constrain it.
        /// </summary>
        [ModelProperty("ScheduleTime", "select")]
        public DateTime? ScheduleTime
        {
            get;
            set;
        }
        [ModelProperty("eWhatsAppStatusNotIn", "select")]
        public string eWhatsAppStatusNotIn
        {
            get;
            set;
        }

        [ModelProperty("FromSentTime", "select")]
        public DateTime? FromSentTime
        {
            get;
            set;
        }

        [ModelProperty("ToSentTime", "select")]
        public DateTime? ToSentTime
        {
            get;
            set;
        }

        [ModelProperty("FromScheduleTime", "select")]
        public DateTime? FromScheduleTime
        {
            get;
            set;
        }

        [ModelProperty("ToScheduleTime", "select")]
        public DateTime? ToScheduleTime
        {
            get;
            set;
        }

        [ModelProperty("eAuthority", "select")]
        public int? eAuthority
        {
            get;
            set;
        }

        [ModelProperty("EwayBillSubscriptionId", "select")]
        public int? EwayBillSubscriptionId
        {
            get;
            set;
        }

        /// <summary>
        /// LastUpdateUserId and InsertUserId are ordinary settable int? values. The class fills
        /// neither automatically, so both stay null unless assigned.
        /// </summary>
        [ModelProperty("LastUpdateUserId", "select")]
        public int? LastUpdateUserId
        {
            get;
            set;
        }
        [ModelProperty("InsertUserId", "select")]
        public int? InsertUserId
        {
            get;
            set;
        }
        [ModelProperty("EwayBillLogId", "select")]
        public int? EwayBillLogId
        {
            get;
            set;
        }

        /// <summary>
        /// ClientEmail is a separate string from Email above. Neither is validated, lowercased or
        /// copied into the other.
        /// </summary>
        [ModelProperty("ClientEmail", "select")]
        public string ClientEmail
        {
            get;
            set;
        }

        [ModelProperty("PrintEwayBillDeduction", "select")]
        public int? PrintEwayBillDeduction
        {
            get;
            set;
        }
        [ModelProperty("IsOrganizationEmpty", "select")]
        public int? IsOrganizationEmpty
        {
            get;
            set;
        }

        [ModelProperty("IsSuccess", "select")]
        public int? IsSuccess
        {
            get;
            set;
        }
        [ModelProperty("RFQPrefix", "select")]
        public string RFQPrefix
        {
            get;
            set;
        }

        [ModelProperty("ZohoPaymentIdIn", "select")]
        public string ZohoPaymentIdIn
        {
            get;
            set;
        }

        [ModelProperty("ZohoPaymentId", "select")]
        public string ZohoPaymentId
        {
            get;
            set;
        }

        /// <summary>
        /// FromChequeAmount and ToChequeAmount close the class with another decimal? range. As with
        /// every From/To pair here, nothing checks their order, so 500 and 100 are accepted in
        /// either property.
        /// </summary>
        [ModelProperty("FromChequeAmount", "select")]
        public decimal? FromChequeAmount
        {
            get;
            set;
        }

        [ModelProperty("ToChequeAmount", "select")]
        public decimal? ToChequeAmount
        {
            get;
            set;
        }
    }
}
