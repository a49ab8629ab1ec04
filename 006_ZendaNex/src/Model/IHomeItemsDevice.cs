/*
 * A device that may hold a home library and reloads its items, forced or not.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZendaNex.Model
{
    public interface IHomeItemsDevice : IDevice
    {
        bool HasHomeLibrary { get; set; }

        Task<IEnumerable<LibraryItem>> ReloadItemsAsync(bool force);
    }
}
