/*
 * Plain response holder with a message, its type and plugin as strings, a clear-fields flag and a
 * reference number.
 */
using System;
namespace BOL
{
    public class ResponseMessage
    {
        public String _Message { get; set; }
        public String _MessageType { get; set; }
        public String _NotificationPlugin { get; set; }
        public Boolean _ClearFields { get; set; }
        public String _RefNo { get; set; }
    }
}
