/*
 * Holds one SMSGroupDetail row linking an SMSMemberId and an SMSGroupDetailMasterId. Both are
 * named after identity properties of other models, and the row also has a free-text DetailInfo.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSGroupDetail", true)]
    public class SMSGroupDetail : IModel
    {
        #region Model Roles
        /// <summary>
        /// The attribute argument repeats the lowercase "id" spelling of the property name.
        /// </summary>
        [ModelPropertyAttribute("SMSGroupDetailid", "identity-select-delete-update")]
        public Int32? SMSGroupDetailid { get; set; }
        [ModelPropertyAttribute("SMSMemberId", "insert-select-delete-update")]
        public Int32? SMSMemberId { get; set; }
        [ModelPropertyAttribute("SMSGroupDetailMasterId", "insert-select-delete-update")]
        public Int32? SMSGroupDetailMasterId { get; set; }
        [ModelPropertyAttribute("DetailInfo", "insert-select-delete-update")]
        public String DetailInfo { get; set; }
        #endregion
    }
    #endregion
}
