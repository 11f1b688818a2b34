/*
 * Record shape for one city row, linked upward by StateId and referenced by Area through its
 * CityId. The CityId key's tag says identity rather than insert.
 */
using System;
namespace BOL
{
#region City

	[Model("City",isPrimaryKey:true)]
	public class City : IModel 
	{
		[ModelProperty("CityId","identity-select-delete-update")]
		public Nullable<int> CityId { get; set; } 
		
		[ModelProperty("StateId","insert-select-delete-update")]
		public Nullable<int> StateId { get; set; } 
		
		[ModelProperty("CityName","insert-select-delete-update")]
		public string CityName { get; set; } 
		
		[ModelProperty("eStatus","insert-select-delete-update")]
		public Nullable<int> eStatus { get; set; } 
	}
#endregion

}
