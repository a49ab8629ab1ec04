/*
 * Runs credential validation for a channel at a CDS URL, with an optional cancellation token.
 */
using ZendaNex.Model;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IValidationSequencer
    {
        Task<CredentialsValidation> StartAsync(
            string cdsUrl, 
            string channelID, 
            Credentials credentials,
            System.Threading.CancellationToken? cancellationToken = null);
    }
}
