/*
 * Runs one background fetch asynchronously and reports the result as a bool.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAppBackgroundFetch
    {
        Task<bool> PerformFetchAsync();
    }
}
