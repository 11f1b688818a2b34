using Newtonsoft.Json;
using Utility;

namespace BOL
{
    /// <summary>
    /// Heads a template whose lines live in ZohoCPTemplateDetail rows sharing its CPTemplateId key.
    /// It belongs to an organization by the string OrganizationId and carries a name plus two
    /// nullable int codes, eTemplate and eStatus, which this class leaves unchecked.
    /// </summary>
    [Model("ZohoCPTemplate", true)]
    public class ZohoCPTemplate : IModel
    {

        [ModelProperty("CPTemplateId", DataUI.identity | DataUI.select | DataUI.delete | DataUI.update)]
        public int? CPTemplateId { get; set; }

        [ModelProperty("OrganizationId", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string OrganizationId { get; set; }

        [ModelProperty("TemplateName", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public string TemplateName { get; set; }

        [ModelProperty("eTemplate", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eTemplate { get; set; }

        [ModelProperty("eStatus", DataUI.insert | DataUI.select | DataUI.delete | DataUI.update)]
        public int? eStatus { get; set; }

    }

}
