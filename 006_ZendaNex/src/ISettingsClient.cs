/*
 * Channel login operations against a CDS URL. They list cable providers, get the web-view login
 * config and fetch profiles. They also validate credentials directly, step by step as a sequence,
 * or from web-view data.
 */
using ZendaNex.Model;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface ISettingsClient
    {
        Task<IEnumerable<ProviderCode>> GetCableProvidersAsync(string cdsUrl, string channelID);

        Task<ChannelCredentialsWebViewConfig> GetChannelCredentialsWebViewConfigAsync(string cdsUrl, string channelID);

        Task<List<ChannelProfile>> GetProfilesAsync(
            string cdsUrl, 
            string id, 
            ChannelLoginInfo info);

        /// <summary>
        /// Both cancellation inputs are optional: a ValueHolder that reports manual cancellation,
        /// and a nullable CancellationToken.
        /// </summary>
        Task<CredentialsValidation> ValidateCredentialsAsync(
            string cdsUrl, 
            string channelID, 
            ChannelLoginInfo loginInfo, 
            ValueHolder<bool> outIsCancelledManually = null, 
            System.Threading.CancellationToken? cancellationToken = null);

        /// <summary>
        /// Sends the current sequence status and receives a sequence command in return.
        /// </summary>
        Task<ChannelCredentialsSequenceCommand> ValidateSequenceLoginAsync(
            string cdsUrl, 
            string channelID, 
            ChannelCredentialsSequenceStatus data, 
            System.Threading.CancellationToken? cancellationToken = null);

        Task<CredentialsValidation> ValidateWebViewLoginAsync(
            string cdsUrl, 
            string channelID, 
            ChannelCredentialsWebViewData data);
    }
}
