/*
 * Record shape for one column setting of a client's report grid, tied to a ReportTemplate through
 * ReportTemplateId and to a page through ePage. Each row fixes a column's name, title, visibility,
 * position, font, colours, alignment, width, grouping, summary, sort and paging behaviour. Most
 * settings are int codes or Nullable numbers, so a row can leave any of them null.
 */
using System;
namespace BOL
{
#region GridHelper

	[Model("GridHelper",isPrimaryKey:true)]
	public class GridHelper : IModel 
	{
		[ModelProperty("GridHelperId","identity-select-delete-update")]
		public Nullable<int> GridHelperId { get; set; } 
		
		[ModelProperty("ClientId","insert-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("ReportTemplateId","insert-select-delete-update")]
		public Nullable<int> ReportTemplateId { get; set; } 
		
		[ModelProperty("ePage","insert-select-delete-update")]
		public Nullable<int> ePage { get; set; } 
		
		[ModelProperty("ColumnName","insert-select-delete-update")]
		public string ColumnName { get; set; } 
		
		[ModelProperty("eShowColumn","insert-select-delete-update")]
		public Nullable<int> eShowColumn { get; set; } 
		
		[ModelProperty("ColumnTitle","insert-select-delete-update")]
		public string ColumnTitle { get; set; } 
		
		/// <summary>
		/// Filter is the only property here without a ModelProperty tag. It is held on the object
		/// alongside the tagged columns but is not described as one of them.
		/// </summary>
		public string Filter { get; set; } 
		
		/// <summary>
		/// ColumnSrNo, GroupSrNo and SortOrder are separate integers, so display order, group order
		/// and sort order can differ for the same column.
		/// </summary>
		[ModelProperty("ColumnSrNo","insert-select-delete-update")]
		public Nullable<int> ColumnSrNo { get; set; } 
		
		[ModelProperty("FontSize","insert-select-delete-update")]
		public Nullable<decimal> FontSize { get; set; } 
		
		[ModelProperty("eGroup","insert-select-delete-update")]
		public Nullable<int> eGroup { get; set; } 
		
		[ModelProperty("GroupSrNo","insert-select-delete-update")]
		public Nullable<int> GroupSrNo { get; set; } 
		
		/// <summary>
		/// IsPrintOnEachGroup is an int, not a bool, unlike the Is fields of Client.
		/// </summary>
		[ModelProperty("IsPrintOnEachGroup","insert-select-delete-update")]
		public Nullable<int> IsPrintOnEachGroup { get; set; } 
		
		[ModelProperty("HeaderRow","insert-select-delete-update")]
		public Nullable<int> HeaderRow { get; set; } 
		
		[ModelProperty("eSummary","insert-select-delete-update")]
		public Nullable<int> eSummary { get; set; } 
		
		[ModelProperty("SortOrder","insert-select-delete-update")]
		public Nullable<int> SortOrder { get; set; } 
		
		[ModelProperty("eSortDirection","insert-select-delete-update")]
		public Nullable<int> eSortDirection { get; set; } 
		
		[ModelProperty("eAlignment","insert-select-delete-update")]
		public Nullable<int> eAlignment { get; set; } 
		
		[ModelProperty("ColumnWidth","insert-select-delete-update")]
		public Nullable<int> ColumnWidth { get; set; } 
		
		[ModelProperty("eNewPageAfter","insert-select-delete-update")]
		public Nullable<int> eNewPageAfter { get; set; } 
		
		[ModelProperty("eGroupSummary","insert-select-delete-update")]
		public Nullable<int> eGroupSummary { get; set; } 
		
		[ModelProperty("eSummaryTitle","insert-select-delete-update")]
		public Nullable<int> eSummaryTitle { get; set; } 
		
		[ModelProperty("eFontStyle","insert-select-delete-update")]
		public Nullable<int> eFontStyle { get; set; } 
		
		/// <summary>
		/// FontColor and BackColor are held as plain strings, with no parsing in this class.
		/// </summary>
		[ModelProperty("FontColor","insert-select-delete-update")]
		public string FontColor { get; set; } 
		
		[ModelProperty("BackColor","insert-select-delete-update")]
		public string BackColor { get; set; } 
		
		[ModelProperty("TitleWidth","insert-select-delete-update")]
		public Nullable<decimal> TitleWidth { get; set; } 
	}
#endregion

}
