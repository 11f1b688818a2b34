/*
 * Message severities; Feedback stores the member name, so renaming a member changes the stored
 * text.
 */
namespace BOL
{
    public enum MessageType
    {
        Success = 0,
        Error = 1,
        Warning = 2,
        Info = 3
    }
}
