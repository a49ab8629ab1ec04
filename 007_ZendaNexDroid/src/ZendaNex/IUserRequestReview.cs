using System.Threading.Tasks;

namespace ZendaNex
{
    /// <summary>
    /// Sends the user to the store page to review the app; true when the store was opened.
    /// </summary>
    public interface IUserRequestReview
    {
        Task<bool> RequestReview();
    }
}
