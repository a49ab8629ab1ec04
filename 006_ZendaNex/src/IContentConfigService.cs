/*
 * Exposes two environment flags and an async lookup of the content-service URLs to query.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ZendaNex
{
    public interface IContentConfigService
    {
        bool IsOnDev { get; }
        bool IsLocaleAU { get; }

        Task<IEnumerable<string>> GetCDSUrlsAsync();
    }
}
