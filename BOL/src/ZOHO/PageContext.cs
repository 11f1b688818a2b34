/*
 * Carries only has_more_page, which is false unless set, so a page that never set it counts as the
 * last.
 */
namespace BOL.ZOHO
{
    public class PageContext
    {
        public bool has_more_page { get; set; }
    }
}
