/*
 * Resolves a numeric link ID to a URL string asynchronously.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IWebLinkClient
    {
        Task<string> GetUrlAsync(long id);
    }
}
