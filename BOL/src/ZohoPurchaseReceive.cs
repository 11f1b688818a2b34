/*
 * Heads a goods receipt against an external purchase order named by the string PurchaseorderId,
 * adding a client, a confirmation code, a description and an insert time. Its PurchaseReceiveId
 * key is what ZohoPurchaseReceiveItem lines refer to.
 */
using System;
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoPurchaseReceive", true)]
    public class ZohoPurchaseReceive : IModel
    {

        [ModelProperty("PurchaseReceiveId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? PurchaseReceiveId { get; set; }

        [ModelProperty("ClientId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? ClientId { get; set; }

        [ModelProperty("PurchaseorderId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string PurchaseorderId { get; set; }

        [ModelProperty("eConfirm", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eConfirm { get; set; }

        [ModelProperty("Description", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Description { get; set; }

        /// <summary>
        /// Nothing in this class sets the time; it stays null until a caller assigns it.
        /// </summary>
        [ModelProperty("InsertTime", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public DateTime? InsertTime { get; set; }

    }

}
