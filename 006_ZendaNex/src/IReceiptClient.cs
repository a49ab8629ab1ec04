/*
 * Uploads one encoded receipt string and returns the server response.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IReceiptClient
    {
        Task<RestRequestResponse> AddAsync(string encodedReceipt);
    }
}
