/*
 * Holds one SMSGroupDetailMaster row with a ClientId, an SMSMemberGroupId, a DetailName, a
 * SerialNo and an integer eStatus. SMSGroupDetail rows point back to it through
 * SMSGroupDetailMasterId.
 */
using System;
using NReco.PdfGenerator;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
namespace BOL
{
    #region Model Code
    [ModelAttribute("SMSGroupDetailMaster", true)]
    public class SMSGroupDetailMaster : IModel
    {
        #region Model Roles
        /// <summary>
        /// SMSGroupDetailMasterId is the one property whose role string begins with "identity".
        /// </summary>
        [ModelPropertyAttribute("SMSGroupDetailMasterId", "identity-select-delete-update")]
        public Int32? SMSGroupDetailMasterId { get; set; }
        [ModelPropertyAttribute("ClientId", "insert-select-delete-update")]
        public Int32? ClientId { get; set; }
        [ModelPropertyAttribute("SMSMemberGroupId", "insert-select-delete-update")]
        public Int32? SMSMemberGroupId { get; set; }
        [ModelPropertyAttribute("DetailName", "insert-select-delete-update")]
        public String DetailName { get; set; }
        [ModelPropertyAttribute("SerialNo", "insert-select-delete-update")]
        public Int32? SerialNo { get; set; }
        [ModelPropertyAttribute("eStatus", "insert-select-delete-update")]
        public Int32? eStatus { get; set; }
        #endregion
    }
    #endregion
}
