/*
 * Exposes whether an invoke is required from the current thread.
 */
namespace ZendaNex
{
    public interface IThreadingHelper
    {
        bool InvokeRequired { get; }
    }
}
