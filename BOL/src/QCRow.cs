/*
 * Record shape for one row label inside a QC header, linked by QCHeaderId. QCColumn rows refer to
 * it by QCRowId.
 */
using System;
namespace BOL
{
#region QCRow

	[Model("QCRow",isPrimaryKey:true)]
	public class QCRow : IModel 
	{
		[ModelProperty("QCRowId","identity-select-delete-update")]
		public Nullable<int> QCRowId { get; set; } 
		
		[ModelProperty("QCHeaderId","insert-select-delete-update")]
		public Nullable<int> QCHeaderId { get; set; } 
		
		[ModelProperty("RowName","insert-select-delete-update")]
		public string RowName { get; set; } 
	}
#endregion

}
