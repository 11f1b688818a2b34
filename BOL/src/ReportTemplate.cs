/*
 * Record shape for one named report template of a client for a given ePage code. GridHelper rows
 * point at it through ReportTemplateId to hold its column settings.
 */
using System;
namespace BOL
{
#region ReportTemplate

	[Model("ReportTemplate",isPrimaryKey:true)]
	public class ReportTemplate : IModel 
	{
		[ModelProperty("ReportTemplateId","identity-select-delete-update")]
		public Nullable<int> ReportTemplateId { get; set; } 
		
		[ModelProperty("ClientId","insert-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("ePage","insert-select-delete-update")]
		public Nullable<int> ePage { get; set; } 
		
		[ModelProperty("ReportName","insert-select-delete-update")]
		public string ReportName { get; set; } 
		
		[ModelProperty("eStatus","insert-select-delete-update")]
		public Nullable<int> eStatus { get; set; } 
	}
#endregion

}
