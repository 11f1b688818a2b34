/*
 * Record shape for one QC report template of a client, at the top of a chain. QCHeader rows point
 * here by QCReportId, QCColumnHeader and QCRow rows point at a header, and QCColumn rows point at
 * both. It carries the name and title; default, status, module and approval codes; page margins;
 * reference numbers; a template group id; and tags.
 */
using System;
namespace BOL
{
#region QCReport

	[Model("QCReport",isPrimaryKey:true)]
	public class QCReport : IModel 
	{
		[ModelProperty("QCReportId","identity-select-delete-update")]
		public Nullable<int> QCReportId { get; set; } 
		
		[ModelProperty("ClientId","insert-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("ReportName","insert-select-delete-update")]
		public string ReportName { get; set; } 
		
		[ModelProperty("ReportTitle","insert-select-delete-update")]
		public string ReportTitle { get; set; } 
		
		/// <summary>
		/// IsDefault, IsPrintApproval and IsAllowEditAfterSent are ints, not bools, so they can
		/// hold values beyond zero and one.
		/// </summary>
		[ModelProperty("IsDefault","insert-select-delete-update")]
		public Nullable<int> IsDefault { get; set; } 
		
		[ModelProperty("eStatus","insert-select-delete-update")]
		public Nullable<int> eStatus { get; set; } 
		
		[ModelProperty("eModule","insert-select-delete-update")]
		public Nullable<int> eModule { get; set; } 
		
		[ModelProperty("eApproveStatus","insert-select-delete-update")]
		public Nullable<int> eApproveStatus { get; set; } 
		
		[ModelProperty("CreationTime","insert-select-delete-update")]
		public Nullable<DateTime> CreationTime { get; set; } 
		
		[ModelProperty("IsPrintApproval","insert-select-delete-update")]
		public Nullable<int> IsPrintApproval { get; set; } 
		
		[ModelProperty("IsAllowEditAfterSent","insert-select-delete-update")]
		public Nullable<int> IsAllowEditAfterSent { get; set; } 
		
		/// <summary>
		/// The four margins are Nullable decimals, with no unit fixed by this class.
		/// </summary>
		[ModelProperty("TopMargin","insert-select-delete-update")]
		public Nullable<decimal> TopMargin { get; set; } 
		
		[ModelProperty("BottomMargin","insert-select-delete-update")]
		public Nullable<decimal> BottomMargin { get; set; } 
		
		[ModelProperty("LeftMargin","insert-select-delete-update")]
		public Nullable<decimal> LeftMargin { get; set; } 
		
		[ModelProperty("RightMargin","insert-select-delete-update")]
		public Nullable<decimal> RightMargin { get; set; } 
		
		[ModelProperty("SOPNumber","insert-select-delete-update")]
		public string SOPNumber { get; set; } 
		
		[ModelProperty("TemplateNumber","insert-select-delete-update")]
		public string TemplateNumber { get; set; } 
		
		[ModelProperty("QCTemplateGroupId","insert-select-delete-update")]
		public Nullable<int> QCTemplateGroupId { get; set; } 
		
		[ModelProperty("QCReportTags","insert-select-delete-update")]
		public string QCReportTags { get; set; } 
		
		/// <summary>
		/// OrganizationId is a string here, while BookSOtoPO holds an OrganizationId as a long.
		/// </summary>
		[ModelProperty("OrganizationId","insert-select-delete-update")]
		public string OrganizationId { get; set; } 
	}
#endregion

}
