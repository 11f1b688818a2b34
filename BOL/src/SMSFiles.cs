/*
 * Record shape for one file a client uploads. It holds the name, a short code, the extension, a
 * FileType number, the upload time, an eStatus code and a ViewCount.
 */
using System;
namespace BOL
{
#region SMSFiles

	[Model("SMSFiles",isPrimaryKey:true)]
	public class SMSFiles : IModel 
	{
		/// <summary>
		/// The key is FilesId, not SMSFilesId, and its tag names identity where every other column
		/// names insert.
		/// </summary>
		[ModelProperty("FilesId","identity-select-delete-update")]
		public Nullable<int> FilesId { get; set; } 
		
		[ModelProperty("ClientId","insert-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("FileName","insert-select-delete-update")]
		public string FileName { get; set; } 
		
		[ModelProperty("FileShortCode","insert-select-delete-update")]
		public string FileShortCode { get; set; } 
		
		[ModelProperty("FileExtention","insert-select-delete-update")]
		public string FileExtention { get; set; } 
		
		[ModelProperty("FileType","insert-select-delete-update")]
		public Nullable<int> FileType { get; set; } 
		
		[ModelProperty("UploadTime","insert-select-delete-update")]
		public Nullable<DateTime> UploadTime { get; set; } 
		
		[ModelProperty("eStatus","insert-select-delete-update")]
		public Nullable<int> eStatus { get; set; } 
		
		/// <summary>
		/// ViewCount is a Nullable int, so a new row holds null rather than zero until a count is
		/// set.
		/// </summary>
		[ModelProperty("ViewCount","insert-select-delete-update")]
		public Nullable<int> ViewCount { get; set; } 
	}
#endregion

}
