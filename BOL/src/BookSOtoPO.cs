/*
 * Record shape linking a sales order line to a purchase order line for one organization and
 * client. It holds both orders' ids, numbers, line item ids and quantities side by side.
 */
using System;
namespace BOL
{
#region BookSOtoPO

	[Model("BookSOtoPO",isPrimaryKey:true)]
	public class BookSOtoPO : IModel 
	{
		/// <summary>
		/// The key's tag carries identity instead of insert, which every other column in this class
		/// lists.
		/// </summary>
		[ModelProperty("SOtoPOId","identity-select-delete-update")]
		public Nullable<int> SOtoPOId { get; set; } 
		
		[ModelProperty("OrganizationId","insert-select-delete-update")]
		public Nullable<long> OrganizationId { get; set; } 
		
		[ModelProperty("ClientId","insert-select-delete-update")]
		public Nullable<int> ClientId { get; set; } 
		
		[ModelProperty("SalesOrderId","insert-select-delete-update")]
		public Nullable<long> SalesOrderId { get; set; } 
		
		[ModelProperty("PurchaseOrderId","insert-select-delete-update")]
		public Nullable<long> PurchaseOrderId { get; set; } 
		
		/// <summary>
		/// The order numbers are kept as strings next to the numeric order ids, so both forms
		/// travel together.
		/// </summary>
		[ModelProperty("SalesOrderNo","insert-select-delete-update")]
		public string SalesOrderNo { get; set; } 
		
		[ModelProperty("PurchaseOrderNo","insert-select-delete-update")]
		public string PurchaseOrderNo { get; set; } 
		
		[ModelProperty("ItemId","insert-select-delete-update")]
		public Nullable<long> ItemId { get; set; } 
		
		[ModelProperty("SOLineItemId","insert-select-delete-update")]
		public Nullable<long> SOLineItemId { get; set; } 
		
		[ModelProperty("POLineItemId","insert-select-delete-update")]
		public Nullable<long> POLineItemId { get; set; } 
		
		/// <summary>
		/// Both quantities are Nullable decimals, so a link can record one side's quantity while
		/// the other stays null.
		/// </summary>
		[ModelProperty("SOQuantity","insert-select-delete-update")]
		public Nullable<decimal> SOQuantity { get; set; } 
		
		[ModelProperty("POQuantity","insert-select-delete-update")]
		public Nullable<decimal> POQuantity { get; set; } 
	}
#endregion

}
