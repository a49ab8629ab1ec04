/*
 * Loads details for a given queue item and returns only a Task, not a value.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IQueueService
    {
        Task LoadItemDetailsAsync(RecordQueueItem item);
    }
}
