/*
 * Apple sign-in that returns AppleAuth, plus a Callback taking a URL string.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAppleSignInService
    {
        Task<AppleAuth> SignInAsync();
        bool Callback(string url);
    }
}
