/*
 * Requests automatic or manual app reviews, or asynchronously fetches a web review URL.
 */
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IAppReview
    {
        Task<bool> RequestAutomaticReviewAsync();
        Task<bool> RequestManualReviewAsync();
        Task<string> GetWebReviewUrlAsync();
    }
}
