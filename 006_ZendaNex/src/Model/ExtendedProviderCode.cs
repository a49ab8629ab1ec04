using System;
using System.Collections.Generic;

namespace ZendaNex.Model
{
    /// <summary>
    /// A cable provider the user signed in with, the credentials used, and the channels they
    /// were used for. Two entries are equal when code and name are (the credentials do not count).
    /// </summary>
    public class ExtendedProviderCode : ProviderCode
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public List<string> Channels { get; set; } = new List<string>();

        public override bool Equals(object obj)
        {
            return obj is ExtendedProviderCode other &&
                   string.Equals(other.Code, Code, StringComparison.Ordinal) &&
                   string.Equals(other.Name, Name, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Code, Name);
        }
    }
}
