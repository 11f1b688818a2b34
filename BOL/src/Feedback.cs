/*
 * Serializable struct carrying an operation's success flag, its message and how the message should
 * be shown.
 */
using System;
namespace BOL
{
    [Serializable]
    public struct Feedback
    {
        public bool SuccessFlag { get; set; }
        public string ReturnMessage { get; set; }
        public string MessageType { get; set; }
        public string PluginName { get; set; }
        /// <summary>
        /// Returns a new Feedback and leaves the receiver unchanged. The enums are stored by name,
        /// so MessageType.Error becomes "Error" and NotificationPlugin.Lobibox becomes "Lobibox".
        /// </summary>
        public Feedback SetFeedback(bool SuccessFlag, string ReturnMessage, MessageType MessageType, NotificationPlugin PluginName)
        {
            return new Feedback()
            {
                SuccessFlag = SuccessFlag,
                ReturnMessage = ReturnMessage,
                MessageType = MessageType.ToString(),
                PluginName = string.IsNullOrEmpty(Convert.ToString(PluginName).Trim()) ? NotificationPlugin.Toastr.ToString() : Convert.ToString(PluginName).Trim()
            };
        }
    }
}
