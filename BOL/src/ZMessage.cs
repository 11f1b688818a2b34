/*
 * A message record with an eMsgType, a title, the text, a class string and a display time in
 * seconds.
 */
namespace BOL
{
    public class ZMessage
    {
        public eMsgType MsgType { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Class { get; set; }
        public int DisplaySecond { get; set; }
    }
}
