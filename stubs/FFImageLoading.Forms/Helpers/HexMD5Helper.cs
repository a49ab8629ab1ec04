// Part of the FFImageLoading stand-in: the IMD5Helper a Configuration has, the MD5 of the text as hex digits.
using System;
using System.Text;

namespace FFImageLoading.Helpers
{
    internal sealed class HexMD5Helper : IMD5Helper
    {
        public string MD5(string input)
        {
            return Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        }
    }
}
