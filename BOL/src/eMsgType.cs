/*
 * Message kinds coded 1 to 4, with no member at 0, the enum default.
 */
namespace BOL
{
    public enum eMsgType
    {
        Success = 1,
        Error = 2,
        Warning = 3,
        Info = 4
    }
}
