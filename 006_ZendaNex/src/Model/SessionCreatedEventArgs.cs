using System;

namespace ZendaNex.Model
{
    /// <summary>
    /// The result of starting a cast session. IgnoreMessage asks listeners not to show Message
    /// (for example after a silent reconnect); ErrorCaption titles a failure message.
    /// </summary>
    public class SessionCreatedEventArgs : EventArgs
    {
        public SessionCreatedEventArgs(bool success, string message, bool ignoreMessage = false)
        {
            Success = success;
            Message = message;
            IgnoreMessage = ignoreMessage;
        }

        public bool Success { get; }

        public string Message { get; set; }

        public bool IgnoreMessage { get; set; }

        public string ErrorCaption { get; set; }
    }
}
