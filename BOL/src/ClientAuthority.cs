/*
 * Record shape for one permission row of a client. It holds a ClientId, an eAuthority code,
 * separate view, add-edit and delete flags, and an ExpiryDate.
 */
using System;
namespace BOL
{
#region ClientAuthority

	[Model("ClientAuthority",isPrimaryKey:true)]
	public class ClientAuthority : IModel 
	{
		[ModelProperty("ClientAuthorityId","identity-select-delete-update")]
		public Nullable<int> ClientAuthorityId { get; set; } 
		
		[ModelProperty("ClientId","insert-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("eAuthority","insert-select-delete-update")]
		public Nullable<int> eAuthority { get; set; } 
		
		/// <summary>
		/// Each flag is Nullable bool, so a row may leave a permission null rather than false, and
		/// readers must decide how to treat null.
		/// </summary>
		[ModelProperty("IsAllowView","insert-select-delete-update")]
		public Nullable<bool> IsAllowView { get; set; } 
		
		[ModelProperty("IsAllowAddEdit","insert-select-delete-update")]
		public Nullable<bool> IsAllowAddEdit { get; set; } 
		
		[ModelProperty("IsAllowDelete","insert-select-delete-update")]
		public Nullable<bool> IsAllowDelete { get; set; } 
		
		[ModelProperty("ExpiryDate","insert-select-delete-update")]
		public Nullable<DateTime> ExpiryDate { get; set; } 
	}
#endregion

}
