/*
 * Record shape for one cell of a QC table, placed by QCColumnHeaderId and QCRowId, which point at
 * QCColumnHeader and QCRow rows. ModuleId and LineItemId are strings, while eModule is an int
 * code.
 */
using System;
namespace BOL
{
#region QCColumn

	[Model("QCColumn",isPrimaryKey:true)]
	public class QCColumn : IModel 
	{
		[ModelProperty("QCColumnId","identity-select-delete-update")]
		public Nullable<int> QCColumnId { get; set; } 
		
		[ModelProperty("QCColumnHeaderId","insert-select-delete-update")]
		public Nullable<int> QCColumnHeaderId { get; set; } 
		
		[ModelProperty("QCRowId","insert-select-delete-update")]
		public Nullable<int> QCRowId { get; set; } 
		
		[ModelProperty("ModuleId","insert-select-delete-update")]
		public string ModuleId { get; set; } 
		
		[ModelProperty("LineItemId","insert-select-delete-update")]
		public string LineItemId { get; set; } 
		
		[ModelProperty("ColumnName","insert-select-delete-update")]
		public string ColumnName { get; set; } 
		
		/// <summary>
		/// eModule also appears on QCReport as an int code.
		/// </summary>
		[ModelProperty("eModule","insert-select-delete-update")]
		public Nullable<int> eModule { get; set; } 
	}
#endregion

}
