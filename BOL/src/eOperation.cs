/*
 * Codes the three write operations Insert, Update and Delete as 1, 2 and 3, so no member is 0.
 */
namespace BOL
{
    public enum eOperation
    {
        Insert = 1,
        Update = 2,
        Delete = 3
    }
}
