/*
 * Product catalog lookups: everything for a partner and variant, products of one platform type by
 * IDs, or only consumables or subscriptions.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IProductClient
    {
        Task<RecorderServiceProductCollectionAll> GetAllAsync(long partnerID, long variantID);
        /// <summary>
        /// pids is a params array, so callers can pass IDs inline or pass none.
        /// </summary>
        Task<RecorderServiceProductCollection> GetAsync(ProductType type, params string[] pids);
        Task<RecorderServiceProductCollection> GetConsumablesAsync();
        Task<RecorderServiceProductCollection> GetSubscriptionsAsync();
    }
}
