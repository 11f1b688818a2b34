/*
 * Record shape for one uploaded document of a client. It keeps the name and extension in separate
 * string fields, along with the upload time and an eStatus code.
 */
using System;
namespace BOL
{
#region ClientDocument

	[Model("ClientDocument",isPrimaryKey:true)]
	public class ClientDocument : IModel 
	{
		[ModelProperty("ClientDocumentId","identity-select-delete-update")]
		public Nullable<int> ClientDocumentId { get; set; } 
		
		[ModelProperty("ClientId","insert-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("DocumentName","insert-select-delete-update")]
		public string DocumentName { get; set; } 
		
		[ModelProperty("Extention","insert-select-delete-update")]
		public string Extention { get; set; } 
		
		/// <summary>
		/// UploadDate is Nullable, so a row can exist with no upload time set.
		/// </summary>
		[ModelProperty("UploadDate","insert-select-delete-update")]
		public Nullable<DateTime> UploadDate { get; set; } 
		
		[ModelProperty("eStatus","insert-select-delete-update")]
		public Nullable<int> eStatus { get; set; } 
	}
#endregion

}
