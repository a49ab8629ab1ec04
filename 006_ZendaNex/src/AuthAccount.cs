/*
 * Holds an account's username, which starts empty, and a map of extra string properties that
 * callers fill in.
 */
using System.Collections.Generic;


namespace ZendaNex
{
    public class AuthAccount
    {
        public string Username { get; set; } = string.Empty;
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }
}
