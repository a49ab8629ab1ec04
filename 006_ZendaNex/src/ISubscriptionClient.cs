/*
 * Gets a subscription URL of the given kind; context is optional and null by default.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ISubscriptionClient
    {
        Task<string> GetUrlAsync(SubscriptionUrlType type, string context = null);
    }
}
