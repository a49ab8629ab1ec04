using System;

namespace ZendaNex
{
    /// <summary>
    /// The server needs a newer version of the app.
    /// </summary>
    public class UpgradeException : Exception
    {
        public UpgradeException(string message) : base(message)
        {
        }
    }
}
