/*
 * Base for Apple sign-in services: subclasses sign in and handle callbacks and share a random
 * nonce generator.
 */
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ZendaNex
{
    public abstract class AppleSignInService : IAppleSignInService
    {
        public abstract Task<AppleAuth> SignInAsync();

        public abstract bool Callback(string url);

        protected string GenerateNonce()
        {
            var bytes = new byte[32];
            using (var r = RandomNumberGenerator.Create())
                r.GetNonZeroBytes(bytes);
            // 32 bytes encode to 44 Base64 characters with one '='. Trimming it and swapping + and
            // / leaves 43 URL-safe characters.
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
