/*
 * Submits a support request together with an rid and log contents.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ISupportClient
    {
        Task<RestRequestResponse> SubmitAsync(string requestContent, string rid, string logContents);
    }
}
