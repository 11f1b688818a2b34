/*
 * Abstract base that gives audit fields to models. The creator and modifier are kept both as
 * string IDs and as optional User objects.
 */
using System;
namespace BOL
{
    public abstract class CommonModel
    {
        //Common Fields
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        //Foreign Keys
        public User CreatedByUserDetails { get; set; }
        public User ModifiedByUserDetails { get; set; }
    }
}
