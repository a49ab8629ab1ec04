/*
 * Declares one async details load for a given LibraryItem.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ILibraryService
    {
        Task LoadItemDetailsAsync(Model.LibraryItem item);
    }
}
