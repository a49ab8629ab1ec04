using System;

namespace ZendaNex.Droid
{
    /// <summary>
    /// A purchase could not be verified with the server or settled with the store; Code tells
    /// which (the server's error code, or the store step that failed), and is null when the
    /// server could not be reached.
    /// </summary>
    public class VerificationException : Exception
    {
        public VerificationException(string message) : base(message)
        {
        }

        public VerificationException(string code, string message) : base(message)
        {
            Code = code;
        }

        public string Code { get; }
    }
}
