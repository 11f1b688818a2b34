/*
 * A List of Comment that also carries a PageContext for paging.
 */
using System.Collections.Generic;

namespace BOL.ZOHO
{
    public class CommentList : List<Comment>    
    {
        public PageContext page_context { get; set; }
    }
}
