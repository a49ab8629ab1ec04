/*
 * Fetches a partner's configuration for a given partner ID and variant ID.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IPartnerStoreClient
    {
        Task<PartnerConfig> GetConfigAsync(long partnerID, long variantID);
    }
}
