/*
 * Record shape for one area row, tied to a city through CityId. Every value-type field is
 * Nullable, so an unset column reads as null rather than zero.
 */
using System;
namespace BOL
{
#region Area

	[Model("Area",isPrimaryKey:true)]
	public class Area : IModel 
	{
		/// <summary>
		/// The key's tag names identity where every other column here names insert.
		/// </summary>
		[ModelProperty("AreaId","identity-select-delete-update")]
		public Nullable<int> AreaId { get; set; } 
		
		[ModelProperty("CityId","insert-select-delete-update")]
		public Nullable<int> CityId { get; set; } 
		
		[ModelProperty("AreaName","insert-select-delete-update")]
		public string AreaName { get; set; } 
		
		[ModelProperty("Pincode","insert-select-delete-update")]
		public Nullable<int> Pincode { get; set; } 
		
		[ModelProperty("eStatus","insert-select-delete-update")]
		public Nullable<int> eStatus { get; set; } 
	}
#endregion

}
