/*
 * Record shape for one column heading inside a QC header, linked by QCHeaderId. QCColumn rows
 * refer back to it through their QCColumnHeaderId.
 */
using System;
namespace BOL
{
#region QCColumnHeader

	[Model("QCColumnHeader",isPrimaryKey:true)]
	public class QCColumnHeader : IModel 
	{
		[ModelProperty("QCColumnHeaderId","identity-select-delete-update")]
		public Nullable<int> QCColumnHeaderId { get; set; } 
		
		[ModelProperty("QCHeaderId","insert-select-delete-update")]
		public Nullable<int> QCHeaderId { get; set; } 
		
		[ModelProperty("HeaderName","insert-select-delete-update")]
		public string HeaderName { get; set; } 
	}
#endregion

}
