using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// Asks the platform's store to show its in-app review dialog; true when the flow completed.
    /// </summary>
    public interface IReviewAppManager
    {
        Task<bool> RequestAppReview();
    }
}
