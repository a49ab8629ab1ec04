/*
 * Wraps one ChannelEx so that loading its personal items, browsing a folder and searching all go
 * through a one-slot semaphore and run one at a time per instance. BrowseAsync fetches folder
 * content and retries once after a SessionExpiredException, by refreshing personalized categories
 * and copying fresh IDs onto the channel's children by name. Browse and search results get their
 * indexes, image ratio, parent and channel set, and the parent's Children collection is replaced
 * on the main thread. SearchAsync first makes sure GetPersonalAsync has succeeded once.
 * CancelAsync trips a token that is checked between steps, and any failure or cancellation is
 * logged and returned as null.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZendaNex
{
    public class ChannelBrowseWrapper : IDisposable
    {
        /// <summary>
        /// The service fields resolve from Host.Services when the object is built, so the host must
        /// be set up before any wrapper is created; GetRequiredService throws if a service is not
        /// registered.
        /// </summary>
        readonly ILogger logger = Host.Services.GetRequiredService<ILogger<ChannelBrowseWrapper>>();
        private readonly IChannelManagerService channelManagerService = Host.Services.GetRequiredService<IChannelManagerService>();
        private readonly IRestSettingsService restSettingsService = Host.Services.GetRequiredService<IRestSettingsService>();
        private readonly IContentClient contentClient = Host.Services.GetRequiredService<IContentClient>();
        private ChannelEx channel;
        /// <summary>
        /// A count of one lets only one operation run at a time. It is not reentrant, which is why
        /// SearchAsync calls GetPersonalAsync before taking it rather than while holding it.
        /// </summary>
        private SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// A single token source is used for the whole lifetime and is never replaced, so once
        /// CancelAsync runs, every later call on this instance sees cancellation.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        private bool disposedValue;
        /// <summary>
        /// Set only after a personal load completes; if GetPersonalAsync returns early because of
        /// cancellation, it stays false.
        /// </summary>
        private bool getPersonalExecuted;

        public ChannelBrowseWrapper(ChannelEx channel)
        {
            this.channel = channel;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The semaphore is disposed only on the disposing path, while the token source is disposed
        /// and nulled either way; the null check in CancelAsync makes a call after Dispose do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    semaphore.Dispose();
                }

                if (cancellationTokenSource != null)
                {
                    cancellationTokenSource.Dispose();
                    cancellationTokenSource = null;
                }

                disposedValue = true;
            }
        }

        public ChannelEx Channel => channel;

        /// <summary>
        /// Returns null when cancelled. Unlike the other public methods, service exceptions are not
        /// caught here and reach the caller, though the finally still frees the semaphore.
        /// </summary>
        public async Task<IEnumerable<ContentItemEx>> GetPersonalAsync()
        {
            await semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                if (cancellationTokenSource.Token.IsCancellationRequested)
                {
                    return null;
                }
                var personal = await channelManagerService.GetPersonalAsync(channel).ConfigureAwait(false);
                getPersonalExecuted = true;
                return personal;
            }
            finally
            {
                semaphore.Release();
            }
        }

        public async Task<List<ContentItemEx>> BrowseAsync(ContentItemEx folder)
        {
            await semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                logger.LogInformation("BrowseAsync: Start loading {Channel} {Folder} content", channel.Name, folder.Name);
                try
                {
                    // The folder is tied to this channel before the fetch, so the service call
                    // sees it with its channel set.
                    folder.Channel = channel;
                    IEnumerable<ContentItemEx> children = null;
                    try
                    {
                        cancellationTokenSource.Token.ThrowIfCancellationRequested();
                        children = await channelManagerService.GetFolderContentAsync(this.channel, folder).ConfigureAwait(false);
                    }
                    catch (SessionExpiredException)
                    {
                        // Only one retry is made. If handleSessionExpiredAsync returns false,
                        // children stays null and null is returned. A second
                        // SessionExpiredException falls to the general catch below.
                        cancellationTokenSource.Token.ThrowIfCancellationRequested();
                        // retry
                        if (await handleSessionExpiredAsync().ConfigureAwait(false))
                        {
                            cancellationTokenSource.Token.ThrowIfCancellationRequested();
                            children = await channelManagerService.GetFolderContentAsync(this.channel, folder).ConfigureAwait(false);
                        }
                    }
                    if (children == null)
                    {
                        // Returning from inside the try still runs the finally blocks, so "End
                        // loading" is logged and the semaphore is released.
                        return null;
                    }
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    List<ContentItemEx> result = new List<ContentItemEx>();
                    // 9.0 forces floating-point division, giving about 1.778; 16 / 9 in integers
                    // would be 1.
                    double imageRatio = 16 / 9.0;
                    var items = children.ToList();
                    // Separate counters number series and non-series items. For [Series, Movie,
                    // Series], Index becomes 0, 1, 2, the series get TvIndex 0 and 1, and the
                    // movie gets MvIndex 0.
                    var tvIndex = 0;
                    var mvIndex = 0;
                    for (var i = 0; i < items.Count; i++)
                    {
                        ContentItemEx item = items[i];
                        item.Index = i;
                        if (item.MediaType == MediaType.Series)
                        {
                            item.TvIndex = tvIndex++;
                        }
                        else
                        {
                            item.MvIndex = mvIndex++;
                        }

                        item.ImageRatio = imageRatio;
                        item.Parent = folder;
                        item.Channel = channel;
                        item.IsDorlevikItem = true;
                        result.Add(item);
                    }
                    // The update is posted without waiting, so the method can return before
                    // folder.Children changes. The collection holds the same item objects as the
                    // returned list.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        folder.Children = new System.Collections.ObjectModel.ObservableCollection<IContentItem>(items);
                    });
                    return result;
                }
                catch (OperationCanceledException)
                {
                    logger.LogInformation("BrowseAsync: Cancel loading {Channel} {Folder} content", channel.Name, folder.Name);
                }
                catch (Exception ex)
                {
                    logger.LogError(ex, "BrowseAsync: Error loading {Channel} {Folder} content", channel.Name, folder.Name);
                }
                finally
                {
                    logger.LogInformation("BrowseAsync: End loading {Channel} {Folder} content", channel.Name, folder.Name);
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "BrowseAsync");
            }
            finally
            {
                semaphore.Release();
            }
            // Reached only after cancellation or an error; the success path returns earlier.
            return null;
        }

        public async Task<List<ContentItemEx>> SearchAsync(string searchPhrase)
        {
            // The personal load runs before the semaphore is taken because SemaphoreSlim is not
            // reentrant and GetPersonalAsync acquires it itself.
            if (!getPersonalExecuted)
            {
                await this.GetPersonalAsync().ConfigureAwait(false);
            }
            await semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                logger.LogInformation("SearchAsync: Start searching {Channel}", channel.Name);
                try
                {
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    var results = await channelManagerService.SearchAndHandleExceptionsAsync(channel, searchPhrase, false).ConfigureAwait(false);
                    // A null response or null Results skips the block and ends in the null return
                    // below.
                    if (results != null && results.Results != null)
                    {
                        cancellationTokenSource.Token.ThrowIfCancellationRequested();
                        // The synthetic folder uses the search phrase as both ID and Name and
                        // takes the channel as its parent; for "news" it gets ID "news".
                        var folder = new ContentItemEx
                        {
                            Type = ContentType.Folder,
                            ID = searchPhrase,
                            Parent = channel,
                            Channel = channel,
                            Name = searchPhrase,
                            IsFromSearch = true
                        };
                        List<ContentItemEx> result = new List<ContentItemEx>();
                        double imageRatio = 16 / 9.0;
                        var items = results.Results.ToList();
                        // Unlike BrowseAsync, search results get no TvIndex or MvIndex.
                        for (var i = 0; i < items.Count; i++)
                        {
                            ContentItemEx item = items[i];
                            item.Index = i;
                            item.ImageRatio = imageRatio;
                            item.Parent = folder;
                            item.Channel = channel;
                            item.IsDorlevikItem = true;
                            result.Add(item);
                        }
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            folder.Children = new System.Collections.ObjectModel.ObservableCollection<IContentItem>(items);
                        });
                        return result;
                    }
                }
                catch (OperationCanceledException)
                {
                    logger.LogInformation("SearchAsync: Cancel searching {Channel}", channel.Name);
                }
                catch (Exception ex)
                {
                    logger.LogError(ex, "SearchAsync: Error searching {Channel}", channel.Name);
                }
                finally
                {
                    logger.LogInformation("SearchAsync: End searching {Channel}", channel.Name);
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "SearchAsync");
            }
            finally
            {
                semaphore.Release();
            }
            return null;
        }

        /// <summary>
        /// Called while BrowseAsync holds the semaphore. It refreshes categories from GBLRestUrl
        /// and discards the result, then reloads personal items and returns false only if they are
        /// null.
        /// </summary>
        private async Task<bool> handleSessionExpiredAsync()
        {
            await this.contentClient.GetPersonalizedCategoriesAsync(restSettingsService.GBLRestUrl).ConfigureAwait(false);
            var newChannels = await channelManagerService.GetPersonalAsync(channel).ConfigureAwait(false);
            var items = newChannels;
            if (items == null)
            {
                return false;
            }

            await Xamarin.Forms.Device.InvokeOnMainThreadAsync(() =>
            {
                // The update runs and is awaited on the main thread, where the Children
                // collections are replaced elsewhere. Each child takes the ID of the first
                // reloaded item with the same Name, and a child with no match keeps its old ID.
                // The method returns true even if nothing matched.
                foreach (var existingItem in channel.Children)
                {
                    ContentItemEx newItem = items.FirstOrDefault(item => item.Name == existingItem.Name);
                    if (newItem != null)
                    {
                        existingItem.ID = newItem.ID;
                    }
                }
            }).ConfigureAwait(false);

            return true;
        }

        /// <summary>
        /// Despite its name, this runs synchronously. The token is not passed to the service calls,
        /// so a call already in flight completes and the next check then returns null.
        /// </summary>
        public void CancelAsync()
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }
        }
    }
}
