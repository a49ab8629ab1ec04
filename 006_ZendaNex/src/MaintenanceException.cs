using System;

namespace ZendaNex
{
    /// <summary>
    /// The server is down for maintenance.
    /// </summary>
    public class MaintenanceException : Exception
    {
        public MaintenanceException(string message) : base(message)
        {
        }
    }
}
