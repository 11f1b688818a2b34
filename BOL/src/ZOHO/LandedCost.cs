/*
 * Describes a landed cost as a vendor, a reference entity and item, an allocation method string,
 * and a list of amounts allocated to individual bill items.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Newtonsoft.Json;

namespace BOL.ZOHO
{
    public class LandedCost
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string vendor_id { get; set; }
        public string reference_entity_id { get; set; }
        public string reference_item_id { get; set; }
        public string reference_entity_type { get; set; }
        public string allocation_method { get; set; }
        /// <summary>
        /// Not created here, so it is null until assigned.
        /// </summary>
        public List<CostAllocation> cost_allocations { get; set; }
        public string ModuleName = "bills";
        public string ObjectName = "landedcosts";
    }
    public class CostAllocation
    {
        public string bill_item_id { get; set; }
        /// <summary>
        /// A double, so summed amounts can carry binary rounding error.
        /// </summary>
        public double allocated_amount { get; set; }
    }
}
