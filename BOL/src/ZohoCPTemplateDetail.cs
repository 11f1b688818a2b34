/*
 * Stores one detail line of a ZohoCPTemplate, each with a type code, a description and an
 * extension. CPTemplateId holds the parent's identity key, so many detail rows can point at one
 * template.
 */
using Newtonsoft.Json;
using Utility;

namespace BOL
{
    [Model("ZohoCPTemplateDetail", true)]
    public class ZohoCPTemplateDetail : IModel
    {

        [ModelProperty("CPTemplateDetailId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? CPTemplateDetailId { get; set; }

        [ModelProperty("CPTemplateId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? CPTemplateId { get; set; }

        /// <summary>
        /// Nothing here limits its values or prevents two rows of one template from sharing a code.
        /// </summary>
        [ModelProperty("eTemplateDetail", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eTemplateDetail { get; set; }

        [ModelProperty("Description", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Description { get; set; }

        [ModelProperty("Extention", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string Extention { get; set; }

    }

}
