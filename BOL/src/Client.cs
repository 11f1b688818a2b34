/*
 * Record shape for one client account. ClientAuthority, ClientDocument, GridHelper, QCReport,
 * ReportTemplate and SMSFiles point at it through their ClientId. It mixes contact details,
 * reminder data, messaging settings, product flags and plan limits in one class. Every value-type
 * field is Nullable, so a column left unset reads as null, and callers must check HasValue before
 * using it.
 */
using System;
namespace BOL
{
#region Client

	[Model("Client",isPrimaryKey:true)]
	public class Client : IModel 
	{
		/// <summary>
		/// ClientId is the only property whose tag lists identity instead of insert.
		/// </summary>
		[ModelProperty("ClientId","identity-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("ClientName","insert-select-delete-update")]
		public string ClientName { get; set; } 
		
		[ModelProperty("MobileNo","insert-select-delete-update")]
		public string MobileNo { get; set; } 
		
		[ModelProperty("Email","insert-select-delete-update")]
		public string Email { get; set; } 
		
		[ModelProperty("DesignationId","insert-select-delete-update")]
		public Nullable<int> DesignationId { get; set; } 
		
		[ModelProperty("ReminderDate","insert-select-delete-update")]
		public Nullable<DateTime> ReminderDate { get; set; } 
		
		[ModelProperty("ClientAddressId","insert-select-delete-update")]
		public Nullable<int> ClientAddressId { get; set; } 
		
		/// <summary>
		/// Fields prefixed with e are stored as Nullable int codes, and their meanings are not
		/// defined in this class.
		/// </summary>
		[ModelProperty("eRouteType","insert-select-delete-update")]
		public Nullable<int> eRouteType { get; set; } 
		
		[ModelProperty("eTemplateRestriction","insert-select-delete-update")]
		public Nullable<int> eTemplateRestriction { get; set; } 
		
		[ModelProperty("SMSProviderId","insert-select-delete-update")]
		public Nullable<int> SMSProviderId { get; set; } 
		
		[ModelProperty("SuggestedProviderId","insert-select-delete-update")]
		public Nullable<int> SuggestedProviderId { get; set; } 
		
		[ModelProperty("SenderIdCount","insert-select-delete-update")]
		public Nullable<int> SenderIdCount { get; set; } 
		
		/// <summary>
		/// The Is flags are Nullable bool, so each has three states: true, false, or null when the
		/// column is unset.
		/// </summary>
		[ModelProperty("IsAutoEventWish","insert-select-delete-update")]
		public Nullable<bool> IsAutoEventWish { get; set; } 
		
		[ModelProperty("eDefaultLanguage","insert-select-delete-update")]
		public Nullable<int> eDefaultLanguage { get; set; } 
		
		[ModelProperty("IsAdverticeClient","insert-select-delete-update")]
		public Nullable<bool> IsAdverticeClient { get; set; } 
		
		[ModelProperty("IsSMSClient","insert-select-delete-update")]
		public Nullable<bool> IsSMSClient { get; set; } 
		
		[ModelProperty("IsBooksClient","insert-select-delete-update")]
		public Nullable<bool> IsBooksClient { get; set; } 
		
		[ModelProperty("eStatus","insert-select-delete-update")]
		public Nullable<int> eStatus { get; set; } 
		
		[ModelProperty("RemindNote","insert-select-delete-update")]
		public string RemindNote { get; set; } 
		
		[ModelProperty("eDisplayReport","insert-select-delete-update")]
		public Nullable<int> eDisplayReport { get; set; } 
		
		[ModelProperty("LastDisplayReport","insert-select-delete-update")]
		public Nullable<DateTime> LastDisplayReport { get; set; } 
		
		[ModelProperty("BirthdayWish","insert-select-delete-update")]
		public string BirthdayWish { get; set; } 
		
		[ModelProperty("eUnicodeBirthdayWish","insert-select-delete-update")]
		public Nullable<int> eUnicodeBirthdayWish { get; set; } 
		
		[ModelProperty("ePlan","insert-select-delete-update")]
		public Nullable<int> ePlan { get; set; } 
		
		/// <summary>
		/// MaxOrganization is a Nullable int count held beside ePlan, and nothing in this class
		/// enforces it.
		/// </summary>
		[ModelProperty("MaxOrganization","insert-select-delete-update")]
		public Nullable<int> MaxOrganization { get; set; } 
	}
#endregion

}
