/*
 * Gets a linking code and validates a linking code, each returning a string.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IPairingClient
    {
        Task<string> GetLinkingCodeAsync();

        Task<string> ValidateCodeAsync(string linkingCode);
    }
}
