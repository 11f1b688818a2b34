/*
 * Holds the four string inputs of a search: field, operator, text and criteria. Each one is tagged
 * with ModelProperty under its own name and "select".
 */
using System.Runtime.Serialization.Json;

namespace BOL.ZOHO
{
	/// <summary>
	/// Model ZPeoplePara data
	/// </summary>	
	[Model("ZPeoplePara", true)]
	public class ZPeoplePara :IModel
	{
	    [ModelProperty("searchField","select")]
		public string searchField { get; set; }

	    [ModelProperty("searchOperator","select")]
		public string searchOperator { get; set; }

	    [ModelProperty("searchText","select")]
		public string searchText { get; set; }

	    [ModelProperty("searchCriteria","select")]
		public string searchCriteria { get; set; }

	}
}
