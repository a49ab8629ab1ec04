/*
 * Declares a single async fetch of the app's GlobalConfig.
 */
using System.Threading.Tasks;
using ZendaNex.Model;

namespace ZendaNex
{
    public interface IGlobalClient
    {
        Task<GlobalConfig> GetConfigAsync();
    }
}
