/*
 * Declares NameValue as a model tagged like Country. NameValueId carries "identity", and Value
 * lists only insert and update, while the other properties also list select and delete.
 */
using BOL;

namespace BOL
{
    [Model("NameValue", true)]
    public class NameValue : IModel
    {
        [ModelProperty("NameValueId", "identity-select-delete-update")]
        public int? NameValueId { get; set; }

        [ModelProperty("NameId", "insert-select-delete-update")]
        public int? NameId { get; set; }

        [ModelProperty("ClientId", "insert-select-delete-update")]
        public int? ClientId { get; set; }

        [ModelProperty("Name", "insert-select-delete-update")]
        public string Name { get; set; }

        [ModelProperty("Value", "insert-update")]
        public string Value { get; set; }

        [ModelProperty("OrgId", "insert-select-delete-update")]
        public string OrgId { get; set; }
    }
}
