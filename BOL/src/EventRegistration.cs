/*
 * Record shape for one person's registration to an event, where the event is an eEventName int
 * code rather than a text name. It also holds contact details and a registration time.
 */
using System;
namespace BOL
{
#region EventRegistration

	[Model("EventRegistration",isPrimaryKey:true)]
	public class EventRegistration : IModel 
	{
		[ModelProperty("EventRegistrationId","identity-select-delete-update")]
		public Nullable<int> EventRegistrationId { get; set; } 
		
		[ModelProperty("eEventName","insert-select-delete-update")]
		public Nullable<int> eEventName { get; set; } 
		
		[ModelProperty("PersonName","insert-select-delete-update")]
		public string PersonName { get; set; } 
		
		[ModelProperty("ContactNo","insert-select-delete-update")]
		public string ContactNo { get; set; } 
		
		[ModelProperty("EMail","insert-select-delete-update")]
		public string EMail { get; set; } 
		
		/// <summary>
		/// RegistrationTime is Nullable, so an unset time stays null instead of DateTime.MinValue.
		/// </summary>
		[ModelProperty("RegistrationTime","insert-select-delete-update")]
		public Nullable<DateTime> RegistrationTime { get; set; } 
	}
#endregion

}
