/*
 * Record shape for one enquiry: the enquirer's name, mobile, mail and query text, an eEnquiryFor
 * code and the time it was made. Every field can be null, so a partly filled enquiry still fits
 * the class.
 */
using System;
namespace BOL
{
#region Enquiry

	[Model("Enquiry",isPrimaryKey:true)]
	public class Enquiry : IModel 
	{
		/// <summary>
		/// The key's tag uses identity in place of insert.
		/// </summary>
		[ModelProperty("EnquiryId","identity-select-delete-update")]
		public Nullable<int> EnquiryId { get; set; } 
		
		[ModelProperty("EnquirerName","insert-select-delete-update")]
		public string EnquirerName { get; set; } 
		
		[ModelProperty("EnquirerMobile","insert-select-delete-update")]
		public string EnquirerMobile { get; set; } 
		
		[ModelProperty("EnquirerQuery","insert-select-delete-update")]
		public string EnquirerQuery { get; set; } 
		
		[ModelProperty("EnquirerMail","insert-select-delete-update")]
		public string EnquirerMail { get; set; } 
		
		[ModelProperty("eEnquiryFor","insert-select-delete-update")]
		public Nullable<int> eEnquiryFor { get; set; } 
		
		[ModelProperty("EnquiryTime","insert-select-delete-update")]
		public Nullable<DateTime> EnquiryTime { get; set; } 
	}
#endregion

}
