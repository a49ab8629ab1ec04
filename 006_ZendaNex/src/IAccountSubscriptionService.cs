/*
 * Opens a subscription web page by type and returns a three-state bool? result.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAccountSubscriptionService
    {
        Task<bool?> OpenSubscriptionWebPageAsync(SubscriptionUrlType type);
    }
}
