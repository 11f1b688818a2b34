/*
 * Record shape for one contact entry. It holds a parent id with its eParentType code, a name, a
 * free text value and an eContactType code.
 */
using System;
namespace BOL
{
#region Contacts

	[Model("Contacts",isPrimaryKey:true)]
	public class Contacts : IModel 
	{
		/// <summary>
		/// The ContactId key's tag names identity where every other column here names insert.
		/// </summary>
		[ModelProperty("ContactId","identity-select-delete-update")]
		public Nullable<int> ContactId { get; set; } 
		
		[ModelProperty("ParentId","insert-select-delete-update")]
		public Nullable<int> ParentId { get; set; } 
		
		[ModelProperty("eParentType","insert-select-delete-update")]
		public Nullable<int> eParentType { get; set; } 
		
		[ModelProperty("ContactName","insert-select-delete-update")]
		public string ContactName { get; set; } 
		
		[ModelProperty("ContactText","insert-select-delete-update")]
		public string ContactText { get; set; } 
		
		[ModelProperty("eContactType","insert-select-delete-update")]
		public Nullable<int> eContactType { get; set; } 
	}
#endregion

}
