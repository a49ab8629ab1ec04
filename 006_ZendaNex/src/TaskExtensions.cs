using System.Threading.Tasks;

namespace ZendaNex
{
    public static class TaskExtensions
    {
        /// <summary>
        /// For a task that nobody awaits: logs its failure instead of losing it.
        /// </summary>
        public static void LogExceptions(this Task task)
        {
            task?.ContinueWith(t => Logger.Log("ERROR: Unobserved task failure: " + t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
