using System;

namespace ZendaNex
{
    /// <summary>
    /// A sign-in or sign-up finished. Error holds the server's message when it failed.
    /// </summary>
    public class SignInEventArgs : EventArgs
    {
        public SignInEventArgs(bool isSignedIn, SignInActionType actionType, string error = null)
        {
            IsSignedIn = isSignedIn;
            ActionType = actionType;
            Error = error;
        }

        public bool IsSignedIn { get; }

        public SignInActionType ActionType { get; }

        public string Error { get; }
    }
}
