/*
 * Declares fetching a Mark, starting and stopping a mark timer, and appending marks to given log
 * contents.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IMarkService
    {
        Task<Mark> GetMarkAsync();
        void StopMarkTimer();
        void StartMarkTimer();
        Task<string> AppendMarksToLogContentsAsync(string logContents);
    }
}
