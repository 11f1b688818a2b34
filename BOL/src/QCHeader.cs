/*
 * Record shape for one header section of a QC report, linked by QCReportId. QCColumnHeader and
 * QCRow rows point at it through QCHeaderId. It names the header and its row heading and carries a
 * HeaderSrNo and an eQCHeaderType code.
 */
using System;
namespace BOL
{
#region QCHeader

	[Model("QCHeader",isPrimaryKey:true)]
	public class QCHeader : IModel 
	{
		[ModelProperty("QCHeaderId","identity-select-delete-update")]
		public Nullable<int> QCHeaderId { get; set; } 
		
		[ModelProperty("QCReportId","insert-select-delete-update")]
		public Nullable<int> QCReportId { get; set; } 
		
		[ModelProperty("HeaderName","insert-select-delete-update")]
		public string HeaderName { get; set; } 
		
		[ModelProperty("RowHeaderName","insert-select-delete-update")]
		public string RowHeaderName { get; set; } 
		
		[ModelProperty("HeaderSrNo","insert-select-delete-update")]
		public Nullable<int> HeaderSrNo { get; set; } 
		
		[ModelProperty("eQCHeaderType","insert-select-delete-update")]
		public Nullable<int> eQCHeaderType { get; set; } 
	}
#endregion

}
