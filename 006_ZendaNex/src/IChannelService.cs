/*
 * Declares the channel actions the user triggers: web-view and credential login, logout, profile
 * selection, link creation, search and deep links, and fetching a channel's children with an
 * optional login first. Login, logout, profile changes and search completion are also announced
 * through the four events, so listeners can react without awaiting the call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ZendaNex
{
    public interface IChannelService
    {
        event EventHandler<ChannelLoginEventArgs> ChannelLoginComplete;
        event EventHandler<ChannelLogoutEventArgs> ChannelLogoutComplete;
        event EventHandler<Model.ChannelProfileChangedEventArgs> ChannelProfileChanged;
        event EventHandler<SearchResultEventArgs> SearchComplete;

        Task<bool> PerformChannelWebViewLoginAsync(Model.ChannelEx channel);
        /// <summary>
        /// useVerificationCode and cancellationToken are optional; the token is nullable, so
        /// omitting it passes null rather than CancellationToken.None.
        /// </summary>
        Task<bool> PerformChannelLoginAsync(Model.ChannelEx channel, bool useVerificationCode = false, CancellationToken? cancellationToken = null);
        Task PerformChannelLogoutAsync(Model.ChannelEx channel, bool clearWebViewLoginInfo);
        Task<bool> OptionallyShowProfileSelectionAsync(Model.ChannelEx channel, ChannelProfilesControllerMode mode);
        void OptionallyShowFailedValidationMessage(Model.CredentialsValidation validation);
        Task CreateLinkAsync(Model.ChannelEx channel, Model.IContentItem item);
        void ClearChannelVerification(Model.ChannelEx channel);
        Task<IEnumerable<Model.IContentItem>> GetChannelChildrenAsync(Model.ChannelEx channel, bool throwChannelLoginException, CancellationToken? cancellationToken);
        Task SearchAsync(Model.ChannelEx channel, string searchTerms);
        Task LoadDeepLinkAsync(Model.ChannelEx channel, string link);
        Task<IEnumerable<Model.IContentItem>> LoginIfNeededAndGetChannelChildrenAsync(Model.ChannelEx channel, CancellationToken? cancellationToken);
    }
}
