using System;
using System.Globalization;

namespace ZendaNex
{
    /// <summary>
    /// A channel cannot be browsed until the user signs in to it. ErrorMessage is what the server
    /// said (may be empty); ShowError false asks not to show it.
    /// </summary>
    public class ChannelLoginException : Exception
    {
        public ChannelLoginException(string channelName, string errorMessage = null, bool showError = true)
            : base(string.Format(CultureInfo.InvariantCulture, "Channel '{0}' needs login.", channelName))
        {
            ChannelName = channelName;
            ErrorMessage = errorMessage;
            ShowError = showError;
        }

        public string ChannelName { get; }

        public string ErrorMessage { get; }

        public bool ShowError { get; }
    }
}
