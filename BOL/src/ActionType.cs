/*
 * Tags a deposit or withdrawal; Normal is 0, so it is the default value.
 */
namespace BOL
{
    public enum ActionType
    {
        Normal = 0,
        Transfer = 1,
        Unknown = 2
    }
}
