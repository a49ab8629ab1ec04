/*
 * This view model drives channel browsing and recording. Navigation goes through SetSelectedItem
 * and LoadChildrenAsync: contentService fetches children, the root keeps only recordable channels
 * and loads featured items, and RefreshMediaItemsOnlyCountAsync recounts what can still be queued.
 * Browsing shares browsingTokenSource, which CancelBrowsing replaces, and channelPostLoginAction,
 * which a browse or deep link stores when it hits a login exception and
 * ChannelService_ChannelLoginComplete later replays. Queuing checks credits and offers, shows the
 * legal disclaimer, then pauses the REST server action queue and in-app message display until the
 * add finishes. Matches against queue and library entries set each item's InQueue, IsRecording and
 * IsRecorded flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using ZendaNex.Model;
using Prism.Commands;
using Xamarin.Forms;
using FFImageLoading;

namespace ZendaNex.ViewModel
{
    /// <summary>
    /// Extends MediaContentBase and implements IMediaContentRecord explicitly at the end of the
    /// class. Every service is resolved from Host.Services in a field initializer, and field
    /// initializers run before the constructor body. If any service is missing, GetRequiredService
    /// throws and the instance is never built.
    /// </summary>
    public class MediaContent : MediaContentBase, IMediaContentRecord
    {
        /// <summary>
        /// Used only inside FilterExistingOrPendingItemsAsync. It tags each queue or library entry
        /// so that a matching browse item gets the right combination of IsRecorded, IsRecording and
        /// InQueue.
        /// </summary>
        private enum RecordingState
        {
            Recorded,
            Recording,
            Pending
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 is not a named member. Every add method
        /// therefore sets Status to Failed explicitly before trying anything.
        /// addToQueueInternalAsync shows an alert only for Failed and Timeout, and none for
        /// PlaybackException.
        /// </summary>
        private enum AddToQueueStatus
        {
            Failed = 1,
            Success = 2,
            Timeout = 3,
            PlaybackException = 4
        }

        /// <summary>
        /// Count is filled in only on success: 1 for the legacy single add, or the number of
        /// children for the batch add. Any other status leaves it at 0.
        /// </summary>
        private sealed class AddToQueueResult
        {
            public AddToQueueStatus Status { get; set; }

            public int Count { get; set; }
        }

        /// <summary>
        /// These are resolved once per instance. Because they are field initializers, they are all
        /// in place before the constructor attaches event handlers to channelService,
        /// contentService and remoteNotificationsService.
        /// </summary>
        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
        private readonly IAccountService accountService = Host.Services.GetRequiredService<IAccountService>();
        private readonly IChannelManagerService channelManagerService = Host.Services.GetRequiredService<IChannelManagerService>();
        private readonly IChannelService channelService = Host.Services.GetRequiredService<IChannelService>();
        private readonly IContentService contentService = Host.Services.GetRequiredService<IContentService>();
        private readonly IContentCompareService contentCompareService = Host.Services.GetRequiredService<IContentCompareService>();
        private readonly IContentImageService contentImageService = Host.Services.GetRequiredService<IContentImageService>();
        private readonly IImageTools imageToolsService = Host.Services.GetRequiredService<IImageTools>();
        private readonly IIterablePlatformSDK iterableSDKService = Host.Services.GetRequiredService<IIterablePlatformSDK>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();
        private readonly IRemoteNotifications remoteNotificationsService = Host.Services.GetRequiredService<IRemoteNotifications>();
        private readonly IFeaturedItemsService featuredItemsService = Host.Services.GetRequiredService<IFeaturedItemsService>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IRestService restService = Host.Services.GetRequiredService<IRestService>();
        private readonly IImageClient imageClient = Host.Services.GetRequiredService<IImageClient>();
        private readonly IContentClient contentClient = Host.Services.GetRequiredService<IContentClient>();
        private readonly IContentImageClient contentImageClient = Host.Services.GetRequiredService<IContentImageClient>();
        private readonly IQueueClient queueClient = Host.Services.GetRequiredService<IQueueClient>();
        /// <summary>
        /// Synthetic top of the content tree, with an empty ID. Its Children list is the channel
        /// list exposed as Channels. SetSelectedItem and GoHome compare against this exact instance
        /// to detect a return home.
        /// </summary>
        private readonly IContentItem root = new RootContentItemEx
        {
            ID = string.Empty,
            Name = "Channels"
        };

        /// <summary>
        /// Backing field for SelectedChannel. Internal code changes it through setSelectedChannel,
        /// which also resets unfinished login info, the search suggestion URL, stale post-login
        /// actions and the masthead.
        /// </summary>
        private ChannelEx selectedChannel;

        /// <summary>
        /// Created empty in the constructor. LoadChildrenAsync replaces it when the root loads, and
        /// the notification-registration handler inserts or removes the notification entry in place
        /// on the main thread.
        /// </summary>
        private ObservableCollection<FeaturedContentItemEx> featuredItems;

        private string mastheadLoadingPlaceholder;

        private int mediaItemsOnlyCount;

        /// <summary>
        /// Set to false when the content service reports an upgrade or maintenance condition, and
        /// set back to true when RootChannelsLoadComplete fires. While it is false,
        /// RefreshSelectedFolderAsync only refreshes when forced.
        /// </summary>
        private bool canRefresh = true;

        /// <summary>
        /// Starts at DateTime.MaxValue, so UtcNow minus it is negative and PollAsync will not
        /// trigger a refresh until a real load time has been stored. RootChannelsLoadComplete and
        /// every RefreshSelectedFolderAsync call stamp it.
        /// </summary>
        private DateTime lastChannelsLoaded = DateTime.MaxValue;
        private Queue queueViewModel;
        private Library libraryViewModel;
        private Products productsViewModel;
        /// <summary>
        /// Its token is passed to channel logins, child loads and browse-path lookups.
        /// CancelBrowsing cancels it and swaps in a new source, so work started before a navigation
        /// sees cancellation and later work gets a fresh token.
        /// </summary>
        private CancellationTokenSource browsingTokenSource = new CancellationTokenSource();

        /// <summary>
        /// True for the whole of queueSingleRecordingAsync. It is one of the PurchaseContentItem
        /// CanExecute conditions, so the record button is disabled while a single add is in flight.
        /// </summary>
        private bool purchasing;

        private bool isLoginLoading;

        private bool isLoginGettingProfiles;

        /// <summary>
        /// Guards RefreshAsync so that at most one folder reload waits in TaskQueue at a time.
        /// While it is set, later calls skip the load but still run the base refresh.
        /// </summary>
        private bool refreshQueued;

        /// <summary>
        /// Remembers where to resume after a login that interrupted a featured-item browse or a
        /// deep link. ChannelService_ChannelLoginComplete consumes it. setSelectedChannel drops it
        /// when another channel is selected, unless it is a deep link. SetSelectedItem drops a
        /// featured-browse action when the user leaves that channel for the root.
        /// </summary>
        private ChannelPostLoginAction channelPostLoginAction;

        /// <summary>
        /// Backing delegate for the explicit IMediaContentRecord.ChannelTapped event. It is raised
        /// at the end of ChannelTappedExecuteAsync.
        /// </summary>
        private EventHandler<IContentItem> channelTapped;

        /// <summary>
        /// Wires this view model to the channel service, MessagingCenter, the content service and
        /// the queue and library view models, then builds every command. Handlers are attached to
        /// the library and queue view models straight away, so both arguments must be non-null.
        /// </summary>
        public MediaContent(Queue queueViewModel, Library libraryViewModel, Products productsViewModel)
        {
            channelService.ChannelLogoutComplete += ChannelService_ChannelLogoutComplete;
            channelService.ChannelLoginComplete += ChannelService_ChannelLoginComplete;
            channelService.SearchComplete += ChannelService_SearchComplete;

            MessagingCenter.Subscribe<object, bool>(this, "ZendaNex.ChannelIsGettingProfiles", (c,x) =>
                {
                    IsLoginGettingProfiles = x;
                });
            // The login-in-progress message drives both the general IsLoading flag and
            // IsLoginLoading, so the page spinner and the login spinner turn on and off together.
            MessagingCenter.Subscribe<object, bool>(this, "ZendaNex.ChannelIsLoggingIn", (c,x) =>
                {
                    IsLoading = x;
                    IsLoginLoading = x;
                });
            MessagingCenter.Subscribe<object>(this, "ZendaNex.AppLogOut", x =>
                {
                    HandleMessage_AppLogout();
                });
            // A completed root channel load resets the polling clock and clears a block left by an
            // upgrade or maintenance error, so refreshes are allowed again.
            contentService.RootChannelsLoadComplete += (s, r) =>
            {
                lastChannelsLoaded = DateTime.UtcNow;
                canRefresh = true;
            };

            this.queueViewModel = queueViewModel;
            this.libraryViewModel = libraryViewModel;
            this.productsViewModel = productsViewModel;
            SearchSuggestions = new SearchSuggestionsViewModel();

            // Deleting a library item or a queue item, or a change of active recording, can make
            // items queueable again, so the Record All count is recomputed. The returned task is
            // not awaited; the method catches and logs its own errors.
            this.libraryViewModel.ItemDeleted += (object sender, LibraryItem e) =>
                {
                    RefreshMediaItemsOnlyCountAsync();
                };
            // Playback sets IsDetailsLoading for as long as it runs. That flag is also part of the
            // PurchaseContentItem CanExecute check, so recording is disabled during playback.
            this.libraryViewModel.PlaybackStarted += (object sender, LibraryItem e) =>
                {
                    IsDetailsLoading = true;
                };
            this.libraryViewModel.PlaybackEnded += (object sender, LibraryItem e) =>
                {
                    IsDetailsLoading = false;
                };
            this.queueViewModel.ItemDeleted += (object sender, EventArgs e) =>
                {
                    RefreshMediaItemsOnlyCountAsync();
                };
            this.queueViewModel.ActiveRecordingChanged += (object sender, EventArgs e) =>
                {
                    RefreshMediaItemsOnlyCountAsync();
                };
            // When the queue changes, the flags of the media item currently shown are recomputed.
            // A null selection returns at once.
            this.queueViewModel.Updated += (object sender, EventArgs e) =>
                {
                    CheckRecordingStatusAsync(SelectedMediaItem);
                };

            featuredItems = new ObservableCollection<FeaturedContentItemEx>();

            // Looks up the tapped breadcrumb by ordinal ID and navigates only when it is not the
            // last one. For example, with three breadcrumbs, tapping index 1 gives 3 - 1 - 1 = 1 >
            // 0, so it navigates and sends breadcrumbs[2]. Tapping index 2 gives 0 and does
            // nothing. An empty ID or an empty breadcrumb list returns early.
            SelectBreadcrumbsItem = new Xamarin.Forms.Command<IContentItem>(async selectedItem =>
                {
                    var breadcrumbs = (SelectedItem as ContentItemEx)?.Breadcrumbs;
                    if (string.IsNullOrEmpty(selectedItem?.ID) || breadcrumbs == null || !breadcrumbs.Any())
                    {
                        return;
                    }

                    var item = breadcrumbs.FirstOrDefault(b => selectedItem.ID.Equals(b.ID, StringComparison.Ordinal));
                    if (item != null)
                    {
                        var indexOfItem = breadcrumbs.IndexOf(item);
                        if (breadcrumbs.Count - indexOfItem - 1 > 0)
                        {
                            // The count is zeroed and in-flight browsing cancelled before the
                            // selection changes, so the old folder's count and any late results do
                            // not carry over to the new folder.
                            MediaItemsOnlyCount = 0;

                            CancelBrowsing();

                            SelectedItem = item;
                            SelectedFolder = SelectedItem;

                            // The message carries the breadcrumb one level below the new
                            // selection, which is the level being left.
                            MessagingCenter.Send<object, object>(this, "ZendaNex.PreviousContentItemSelected", breadcrumbs[indexOfItem + 1]);

                            await RefreshMediaItemsOnlyCountAsync().ConfigureAwait(true);
                        }
                    }
                });

            // The login runs under the activity indicator and with the current browsing token, so
            // CancelBrowsing also abandons it.
            ChannelLogin = new AsyncCommand<ChannelEx>(parameter =>
                {
                    return AwaitTaskWithActivityIndicatorAsync(async () => await channelService.PerformChannelLoginAsync(parameter, false, browsingTokenSource?.Token).ConfigureAwait(true));
                });

            // After logout, showChannelWebViewLoginAfterLogoutAsync reopens the web-view login
            // only for channels whose LoginMetadata asks for a web view; other channels just stay
            // logged out.
            ChannelLogout = new AsyncCommand<ChannelEx>(parameter =>
                {
                    return AwaitTaskWithActivityIndicatorAsync(async () =>
                    {
                        await channelService.PerformChannelLogoutAsync(parameter, true).ConfigureAwait(true);
                        await showChannelWebViewLoginAfterLogoutAsync(parameter).ConfigureAwait(true);
                    });
                });

            ChannelClearLoginVerification = new Xamarin.Forms.Command<ChannelEx>(parameter =>
                {
                    channelService.ClearChannelVerification(parameter);
                });

            ChannelLoginHelp = new Xamarin.Forms.Command<ChannelEx>(parameter =>
                {
                    MessagingCenterManager.ShowPopupAsync(new ChannelLoginHelp()
                    {
                        BindingContext = global::Xamarin.Forms.Application.Current.BindingContext
                    });
                });

            // A MediaBrowsingLoginException from profile selection is swallowed. Web-view-login
            // channels then fall back to a full web-view login; other channels do nothing more.
            // ObservesProperty re-evaluates CanExecute whenever IsLoading changes, so the command
            // is blocked during loads.
            SelectChannelProfile = new DelegateCommand<ChannelEx>(async parameter =>
            {
                var needToSetProfileManually = false;
                try
                {
                    await channelService.OptionallyShowProfileSelectionAsync(parameter, ChannelProfilesControllerMode.ChannelSettings).ConfigureAwait(true);
                }
                catch (MediaBrowsingLoginException)
                {
                    needToSetProfileManually = true;
                }

                if (needToSetProfileManually && parameter.IsWebViewLogin)
                {
                    await channelService.PerformChannelWebViewLoginAsync(parameter).ConfigureAwait(true);
                }
            }, p => !IsLoading).ObservesProperty(() => IsLoading);

            // Reads selectedChannel without a null check, so it must only run while a channel is
            // selected. Web-view channels log in and then get a silent refresh if the login
            // succeeded. Other channels get the login popup, and dismissing it with a false result
            // cancels browsing.
            ShowChannelLoginControls = new Xamarin.Forms.Command(async () =>
            {
                if (selectedChannel.IsWebViewLogin)
                {
                    if (await channelService.PerformChannelWebViewLoginAsync(selectedChannel).ConfigureAwait(true))
                    {
                        await RefreshAsync(true).ConfigureAwait(false);
                    }
                }
                else
                {
                    // The lambda is invoked at once, so the popup task is already running when the
                    // sign-in tip starts. WhenAll then waits for both.
                    var showLoginControlsTask = new Func<Task>(async () =>
                    {
                        if (!await MessagingCenterManager.ShowPopupAsync(new ChannelLoginPopup()
                        {
                            BindingContext = this
                        }).ConfigureAwait(true))
                        {
                            CancelBrowsing();
                        }
                    })();

                    var optionallyShowChannelSignInTipTask = WalkthroughTipController.OptionallyShowChannelSigninTipAsync(selectedChannel.Name);
                    await Task.WhenAll(showLoginControlsTask, optionallyShowChannelSignInTipTask).ConfigureAwait(false);
                }
            });

            ShowLoginDropdown = new Xamarin.Forms.Command(() =>
            {
                MessagingCenterManager.ShowPopupAsync(new LoginPopup()
                {
                    BindingContext = global::Xamarin.Forms.Application.Current.BindingContext
                });
            });

            ShowChannelLoginInfo = new Xamarin.Forms.Command(() =>
            {
                MessagingCenterManager.ShowPopupAsync(new ChannelLoginInfoView()
                {
                    BindingContext = global::Xamarin.Forms.Application.Current.BindingContext
                });
            });

            // Creates LoginInfo when it is missing, so the hidden-bar flag has somewhere to be
            // stored. With no selected channel nothing happens.
            HideLoginInfoBar = new Xamarin.Forms.Command(() =>
            {
                if (selectedChannel != null)
                {
                    if (selectedChannel.LoginInfo == null)
                    {
                        selectedChannel.LoginInfo = new ChannelLoginInfo();
                    }

                    selectedChannel.LoginInfo.HideLoginInfoBar = true;
                }
            });

            // Enabled only while IsOnDev is true. The link task runs under the activity indicator
            // and is not awaited by the command.
            CreateLink = new DelegateCommand(() =>
            {
                AwaitTaskWithActivityIndicatorAsync(() =>
                {
                    return channelService.CreateLinkAsync(SelectedChannel, SelectedItem);
                });
            }).ObservesCanExecute(() => IsOnDev);

            // Parameters that are not FeaturedContentItemEx, and unknown types, are ignored.
            // Normal items are logged to analytics and browsed through TaskQueue, so the browse
            // runs in order with other queued work. The notification item opens app settings once
            // a registration has been attempted, and otherwise starts registration. The trial item
            // shows trial information.
            OpenFeaturedItem = new Xamarin.Forms.Command((parameter) =>
            {
                if (!(parameter is FeaturedContentItemEx featuredContentItem))
                {
                    return;
                }

                switch (featuredContentItem.ExType)
                {
                    case FeaturedContentItemExType.Normal:
                        analyticsEventTrackerService.LogCustomEvent(
                            "Channels_Featured_Content_Item_Clicked",
                            parameters: new Dictionary<string, object>
                            {
                                {"Channel_ID", featuredContentItem.ProviderID},
                                {"Channel_Name", featuredContentItem.ProviderName},
                                {"Browse_Path", featuredContentItem.BrowsePath},
                                {"Series", featuredContentItem.Series},
                                {"Featured_ID", featuredContentItem.ID}
                            });

                        TaskQueue.Enqueue(() => browseFeaturedItemByPathAsync(featuredContentItem));
                        break;
                    case FeaturedContentItemExType.FeaturedNotificationMessage:
                        analyticsEventTrackerService.LogCustomEvent("Channels_Featured_Notification_Item_Clicked");
                        if (remoteNotificationsService.IsRemoteNotificationsRegisteredOnce)
                        {
                            remoteNotificationsService.OpenGeneralAppSettings();
                        }
                        else
                        {
                            remoteNotificationsService.RegisterForNotifications();
                        }
                        break;
                    case FeaturedContentItemExType.FeaturedTrial:
                        analyticsEventTrackerService.LogCustomEvent("Channels_Featured_Trial_Item_Clicked");
                        AwaitTaskWithActivityIndicatorAsync(RegisterNew.ShowTrialInfoAsync(accountService.SignedIn));
                        break;
                    default:
                        return;
                }
            });

            // A forced, non-silent refresh of the selected folder. The finally clears IsRefreshing
            // even when the refresh throws or is skipped because something else is loading, so the
            // pull-to-refresh indicator always stops.
            RefreshSelected = new Xamarin.Forms.Command(async () =>
            {
                try
                {
                    await RefreshSelectedFolderAsync(forceRefresh: true, silent: false).ConfigureAwait(true);
                }
                finally
                {
                    IsRefreshing = false;
                }
            });

            // Analytics are logged only for a ContentItemEx, but queueMultipleRecordingsAsync is
            // called either way. With a null folder, FilterExistingOrPendingItemsAsync returns an
            // empty list, so the call logs a warning and returns.
            RecordFolder = new Xamarin.Forms.Command(parameter =>
            {
                var contentItemEx = parameter as ContentItemEx;
                if (contentItemEx != null)
                {
                    analyticsEventTrackerService.LogCustomEvent(
                        "Channels_Channel_Content_Folder_Record_All_Clicked",
                        parameters: new Dictionary<string, object>
                        {
                            {"Channel_ID", contentItemEx.Channel.ID},
                            {"Channel_Name", contentItemEx.Channel.Name},
                            {"Browse_Path", contentItemEx.BuildBrowsePath()},
                            {"Name", contentItemEx.Name}
                        });
                }
                queueMultipleRecordingsAsync(contentItemEx);
            });

            // Runs on the main thread because it changes the bound FeaturedItems collection. Only
            // the first two entries are searched for the notification message. Once registered,
            // the message is removed. If registration is still possible and the message is absent,
            // it is inserted at index 0.
            remoteNotificationsService.RegisteredForNotifications += (s, e) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    var existingMessageItem = featuredItems?.Take(2).FirstOrDefault(x => x.ExType == FeaturedContentItemExType.FeaturedNotificationMessage);

                    if (remoteNotificationsService.IsRegisteredForNotifications())
                    {
                        if (existingMessageItem != null)
                        {
                            featuredItems.Remove(existingMessageItem);
                        }
                    }
                    else if (remoteNotificationsService.CanRegisterForNotifications() && existingMessageItem == null)
                    {
                        featuredItems.Insert(0, new FeaturedContentItemEx { ExType = FeaturedContentItemExType.FeaturedNotificationMessage });
                    }
                });
            };

            // A pending special offer is shown once: the flag is cleared before the dialog. If the
            // offer is taken, the item is queued with further offers skipped. Otherwise a
            // signed-in user queues directly, and a signed-out user first goes through sign-up;
            // the item is queued unless sign-up returns NoOffers or Skipped. CanExecute needs a
            // parameter and no details load, products load or purchase in progress.
            PurchaseContentItem = new DelegateCommand<IContentItem>(async p =>
            {
                if (p is ContentItemEx contentItemEx)
                {
                    analyticsEventTrackerService.LogCustomEvent(
                        "Channels_Channel_Content_Item_Record_Clicked",
                        parameters: new Dictionary<string, object>
                        {
                            {"Channel_ID", contentItemEx.Channel.ID},
                            {"Channel_Name", contentItemEx.Channel.Name},
                            {"Browse_Path", contentItemEx.BuildBrowsePath()},
                            {"Name", contentItemEx.Name},
                            {"Series", contentItemEx.Series},
                            {"Content_ID", contentItemEx.ContentID}
                        });
                }

                if (LaunchData.HasSpecialOffer)
                {
                    LaunchData.HasSpecialOffer = false;
                    var specialOfferResult = await AwaitTaskWithActivityIndicatorAsync(RegisterNew.ShowSpecialOfferAsync(accountService.SignedIn)).ConfigureAwait(true);
                    if (specialOfferResult != RegisterNewResult.NoOffers && specialOfferResult != RegisterNewResult.Skipped)
                    {
                        await queueSingleRecordingAsync(p, true).ConfigureAwait(false);
                        return;
                    }
                }

                if (accountService.SignedIn)
                {
                    await queueSingleRecordingAsync(p, false).ConfigureAwait(false);
                }
                else
                {
                    RegisterNewResult result = await AwaitTaskWithActivityIndicatorAsync(RegisterNew.ShowSignUpAsync(RegisterNewContext.Queue)).ConfigureAwait(true);
                    if (result != RegisterNewResult.NoOffers && result != RegisterNewResult.Skipped)
                    {
                        await queueSingleRecordingAsync(p, false).ConfigureAwait(false);
                    }
                }
            }, p => p != null && !IsDetailsLoading && !Products.IsLoading && !Purchasing)
            .ObservesProperty(() => IsDetailsLoading).ObservesProperty(() => Purchasing).ObservesProperty(() => Products.IsLoading);

            // Items opened as a top show came from a featured-item browse, so closing their
            // details goes home. Otherwise the media selection is cleared and the folder becomes
            // selected again. A null SelectedFolder leaves everything as it is.
            MessagingCenter.Subscribe<DetailsPage>(this, "ZendaNex.DetailsPageClosed", (sender) =>
                {
                if (SelectedItem != null && SelectedItem.IsTopShow)
                {
                    GoHome();
                }
                else if (SelectedFolder != null)
                {
                    SetSelectedMediaItem(null);
                    SelectedItem = SelectedFolder;
                    }
                });
            }

        /// <summary>
        /// Disposes only the current browsing token source. Earlier sources were already disposed
        /// by CancelBrowsing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                browsingTokenSource?.Dispose();
            }

            base.Dispose(disposing);
        }

        public ICommand CreateLink { get; private set; }

        #region Purchase

        public bool Purchasing
        {
            get
            {
                return purchasing;
            }
            set
            {
                SetField(ref purchasing, value, nameof(Purchasing));
            }
        }

        #region Tracking Events

        /// <summary>
        /// The navigation and watch overrides log an analytics event and then defer to the base
        /// behavior.
        /// </summary>
        protected override void UpNextSelectExecute()
        {
            analyticsEventTrackerService.LogCustomEvent("Channels_Channel_Content_Item_Up_Next_Clicked");
            base.UpNextSelectExecute();
        }

        protected override void PreviousSelectExecute()
        {
            analyticsEventTrackerService.LogCustomEvent("Channels_Channel_Content_Item_Previous_Clicked");
            base.PreviousSelectExecute();
        }

        protected override void WatchNowExecute(ContentItemEx contentItemEx)
        {
            if (contentItemEx != null)
            {
                analyticsEventTrackerService.LogCustomEvent(
                    "Channels_Channel_Content_Item_Watch_Now_Clicked",
                    parameters: new Dictionary<string, object>
                    {
                        {"Channel_ID", contentItemEx.Channel.ID},
                        {"Channel_Name", contentItemEx.Channel.Name},
                        {"Browse_Path", contentItemEx.BuildBrowsePath()},
                        {"Name", contentItemEx.Name},
                        {"Series", contentItemEx.Series},
                        {"Content_ID", contentItemEx.ContentID}
                    });
            }

            base.WatchNowExecute(contentItemEx);
        }

        #endregion Tracking Events

        /// <summary>
        /// Every failure, including a wrong item type, an item already in the queue or a declined
        /// disclaimer, is thrown into the outer catch and only logged; no alert is shown. The
        /// nested finally blocks restore IsLoading first, then the REST server action queue and
        /// in-app message display, and finally Purchasing, on every path.
        /// </summary>
        private async Task queueSingleRecordingAsync(IContentItem item, bool skipOffers)
        {
            var success = false;
            Purchasing = true;
            try
            {
                if (!(item is ContentItemEx itemEx))
                {
                    throw new ArgumentException("Requested item is null after cast", nameof(item));
                }

                if (itemEx.InQueue)
                {
                    throw new Exception("Item is already in the queue.");
                }

                // pause the RESTService queue so that the Iterable API requests don't get queued up ahead of the queue request
                iterableSDKService.SetInAppMessageAutoDisplay(false);
                restService.PauseServerActionQueue();

                try
                {
                    IsLoading = true;
                    try
                    {
                        // skipOffers only suppresses the promotional dialogs. The credit check,
                        // start-now upgrade and credit purchase still run, and a false result
                        // skips the disclaimer and the add.
                        if (await showOffersAndPurchaseCreditsAsNeededAsync(skipOffers).ConfigureAwait(true))
                        {
                            if (!await LegalDisclaimerController.OptionallyShowLegalDisclaimerAsync().ConfigureAwait(true))
                            {
                                throw new Exception("Legal conditions haven't been met");
                            }

                            success = await addToQueueAsync(itemEx).ConfigureAwait(true);
                        }
                    }
                    finally
                    {
                        IsLoading = false;
                    }

                    // don't show a new featured tip until the item has been successfully queued
                    if (success && SelectedChannel != null)
                    {
                        await WalkthroughTipController.OptionallyShowQueuedTipAsync(SelectedChannel.Name).ConfigureAwait(true);
                    }
                }
                finally
                {
                    restService.ResumeServerActionQueue();
                    iterableSDKService.SetInAppMessageAutoDisplay(true);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.purchaseContentItemAndAddToQueueAsync: {ex.Message}");
            }
            finally
            {
                Purchasing = false;
            }
        }

        /// <summary>
        /// Removes items that are already recorded, recording or queued, then needs a signed-in
        /// account and a count that IsRecordAllApplicable accepts. After the user confirms and
        /// credits are covered, it pauses the same queues as the single path and adds the whole
        /// batch. The busy flag here is Products.IsLoading, not Purchasing or IsLoading. Any
        /// exception is logged and swallowed.
        /// </summary>
        private async Task queueMultipleRecordingsAsync(ContentItemEx folder)
        {
            try
            {
                var filteredItems = await FilterExistingOrPendingItemsAsync(folder, folder?.Children).ConfigureAwait(true);
                var filteredItemsCount = filteredItems.Count;

                if (filteredItemsCount <= 0)
                {
                    Logger.Log("WARNING: MediaContent.queueMultipleRecordingsAsync: Filtered items count is <= 0");
                    return;
                }

                if (!accountService.SignedIn || !RecordAllButtonVisibilityConverter.IsRecordAllApplicable(filteredItemsCount))
                {
                    Logger.Log("WARNING: MediaContent.queueMultipleRecordingsAsync: Filtered items count is not applicable");
                    return;
                }

                if (!await confirmMultiAddToQueueAndPurchaseCreditsAsNeededAsync(filteredItemsCount).ConfigureAwait(true))
                {
                    return;
                }

                // pause the RESTService queue so that the Iterable API requests don't get queued up ahead of the queue request
                iterableSDKService.SetInAppMessageAutoDisplay(false);
                restService.PauseServerActionQueue();

                var success = false;
                try
                {
                    Products.IsLoading = true;
                    try
                    {
                        if (!await LegalDisclaimerController.OptionallyShowLegalDisclaimerAsync().ConfigureAwait(true))
                        {
                            throw new Exception("Legal conditions haven't been met");
                        }

                        Logger.Log($"INFO: MediaContent.queueMultipleRecordingsAsync: Adding {filteredItemsCount} items to the queue");
                        success = await addToQueueAsync(folder, filteredItems).ConfigureAwait(true);
                    }
                    finally
                    {
                        Products.IsLoading = false;
                    }

                    // don't show a completion tip until the after the items has been successfully queued
                    if (success)
                    {
                        // Takes the channel name from the folder and falls back to the selected
                        // channel. The tip is skipped if neither has a name.
                        var optChannelName = folder.Channel?.Name ?? SelectedChannel?.Name;
                        if (!string.IsNullOrEmpty(optChannelName))
                        {
                            await WalkthroughTipController.OptionallyShowQueuedTipAsync(optChannelName).ConfigureAwait(true);
                        }
                    }
                }
                finally
                {
                    restService.ResumeServerActionQueue();
                    iterableSDKService.SetInAppMessageAutoDisplay(true);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.queueMultipleRecordingsAsync: {ex}");
            }
        }

        /// <summary>
        /// Sends one item as a one-element batch under its Parent, with the queue view model's
        /// video quality. It uses the singular analytics event and shows no success dialog.
        /// </summary>
        private Task<bool> addToQueueAsync(ContentItemEx item)
        {
            return addToQueueInternalAsync(() =>
            {
                return addToQueueAsync(item.Parent, new List<IContentItem> { item }, queueViewModel.VideoQuality);
            }, "Queue_Item_Added", StringResources.QueueTitle, false);
        }

        /// <summary>
        /// The batch variant uses the Record All title and shows a success dialog with the number
        /// queued.
        /// </summary>
        private Task<bool> addToQueueAsync(IContentItem parentItem, ICollection<IContentItem> children)
        {
            return addToQueueInternalAsync(() =>
            {
                return addToQueueAsync(parentItem, children, queueViewModel.VideoQuality);
            }, "Queue_Items_Added", StringResources.RecordAllTitle, true);
        }

        /// <summary>
        /// On success it logs analytics with the count, increases the queue's NewItemsCount,
        /// refreshes the queue, optionally shows the success alert and recomputes the Record All
        /// count. Failed and Timeout show an alert unless the app is sleeping. PlaybackException
        /// shows nothing here. Account status is fetched again for every status, so Credits
        /// reflects any charge. The result is true only for Success.
        /// </summary>
        private async Task<bool> addToQueueInternalAsync(Func<Task<AddToQueueResult>> queueMethod, string eventName, string title, bool showSuccessDialog)
        {
            var result = await queueMethod.Invoke().ConfigureAwait(true);
            switch (result.Status)
            {
                case AddToQueueStatus.Success:
                    {
                        var count = result.Count;
                        analyticsEventTrackerService.LogCustomEvent(eventName, count, parameters: new Dictionary<string, object>{{"Count", count}});

                        queueViewModel.NewItemsCount += result.Count;
                        await queueViewModel.UpdateAsync().ConfigureAwait(true);

                        if (showSuccessDialog)
                        {
                            // The format is chosen by count: 1 picks the singular format, and 3
                            // picks the plural one, with 3 then substituted using the invariant
                            // culture.
                            var messageFormat = count == 1
                                ? StringResources.MediaContentQueueSuccessSingularMessageFormat
                                : StringResources.MediaContentQueueSuccessPluralMessageFormat;

                            await alertViewService.ShowAlertAsync(title, string.Format(CultureInfo.InvariantCulture, messageFormat, count), StringResources.OkAction).ConfigureAwait(true);
                        }

                        await RefreshMediaItemsOnlyCountAsync().ConfigureAwait(false);
                    }
                    break;
                case AddToQueueStatus.Failed:
                case AddToQueueStatus.Timeout:
                    if (!AppState.Sleeping)
                    {
                        string message;
                        // Timeout and Failed each have their own messages, and each picks singular
                        // or plural by testing result.Count == 1.
                        if (result.Status == AddToQueueStatus.Timeout)
                        {
                            message = result.Count == 1
                                ? StringResources.MediaContentQueueTimeoutSingularErrorMessage
                                : StringResources.MediaContentQueueTimeoutPluralErrorMessage;
                        }
                        else
                        {
                            message = result.Count == 1
                                ? StringResources.MediaContentQueueFailedSingularErrorMessage
                                : StringResources.MediaContentQueueFailedPluralErrorMessage;
                        }

                        await alertViewService.ShowAlertAsync(title, message, StringResources.OkAction).ConfigureAwait(true);
                    }
                    break;
            }

            await accountService.FetchAccountStatusAsync().ConfigureAwait(false);
            return result.Status == AddToQueueStatus.Success;
        }

        /// <summary>
        /// Builds a record token, then collects a 192x108 and a 720x405 thumbnail, each from the
        /// image cache first and the network second, falling back to the channel thumbnail. It
        /// sends all three to queueClient.AddAsync. A MediaPlaybackException gives
        /// PlaybackException; any other exception leaves Failed. IsDetailsLoading is on for the
        /// duration.
        /// </summary>
        private async Task<AddToQueueResult> addToQueueLegacyAsync(ContentItemEx item, VideoQuality videoQuality)
        {
            var result = new AddToQueueResult
            {
                Status = AddToQueueStatus.Failed
            };

            IsDetailsLoading = true;
            try
            {
                var recordToken = string.Empty;
                // A SessionExpiredException leaves the token empty, which triggers one renewal of
                // the item ID and one retry. An exception from that retry is not caught here and
                // ends in the outer catch as Failed.
                try
                {
                    recordToken = await contentClient.GetRecordTokenAsync(item.CDSUrl, item.ID, videoQuality).ConfigureAwait(true);
                }
                catch (SessionExpiredException)
                {
                    // error fetching a record token, attempt to renew the item ID
                }

                if (string.IsNullOrEmpty(recordToken))
                {
                    // attempt to renew the items's session
                    await channelManagerService.RenewItemIDAsync(item).ConfigureAwait(true);

                    // attempt to re-fetch the record token
                    recordToken = await contentClient.GetRecordTokenAsync(item.CDSUrl, item.ID, videoQuality).ConfigureAwait(true);
                }

                if (string.IsNullOrEmpty(recordToken))
                {
                    throw new Exception($"RecordToken is empty ( CDS failure )");
                }

                byte[] smallThumb;
                string smallThumbUrl;
                // With a small image ID the URL is built by imageClient from that ID. Without one,
                // contentImageClient builds it from the item's own ID.
                if (!string.IsNullOrEmpty(item.SmallImageID))
                {
                    smallThumbUrl = imageClient.GetSmallImageUrl(item.CDSUrl, item.SmallImageID, 192, 108);
                    smallThumb = await imageToolsService.GetImageFromCacheAsync(smallThumbUrl).ConfigureAwait(true);
                    if (smallThumb == null)
                    {
                        smallThumb = await imageClient.GetImageFromUrlAsync(smallThumbUrl).ConfigureAwait(true);
                    }
                }
                else
                {
                    smallThumbUrl = contentImageClient.GetSmallImageUrl(item.CDSUrl, item.ID, 192, 108);
                    smallThumb = await imageToolsService.GetImageFromCacheAsync(smallThumbUrl).ConfigureAwait(true);
                    if (smallThumb == null)
                    {
                        smallThumb = await contentImageClient.GetImageFromUrlAsync(smallThumbUrl).ConfigureAwait(true);
                    }
                }

                // When there is no large image ID, the small image ID is used to build the large
                // URL. Only when both are empty does contentImageClient build it from the item ID.
                var largeThumbID = !string.IsNullOrEmpty(item.LargeImageID) ? item.LargeImageID : item.SmallImageID;
                byte[] largeThumb;
                if (!string.IsNullOrEmpty(largeThumbID))
                {
                    smallThumbUrl = imageClient.GetLargeImageUrl(item.CDSUrl, largeThumbID, 720, 405);
                    largeThumb = await imageToolsService.GetImageFromCacheAsync(smallThumbUrl).ConfigureAwait(true);
                    if (null == largeThumb)
                    {
                        largeThumb = await imageClient.GetImageFromUrlAsync(smallThumbUrl).ConfigureAwait(true);
                    }
                }
                else
                {
                    smallThumbUrl = contentImageClient.GetLargeImageUrl(item.CDSUrl, item.ID, 720, 405);
                    largeThumb = await imageToolsService.GetImageFromCacheAsync(smallThumbUrl).ConfigureAwait(true);
                    if (null == largeThumb)
                    {
                        largeThumb = await contentImageClient.GetImageFromUrlAsync(smallThumbUrl).ConfigureAwait(true);
                    }
                }

                var isSmallThumbValid = ImageTools.IsValidImage(smallThumb);
                var isLargeThumbValid = ImageTools.IsValidImage(largeThumb);
                // Each thumbnail that fails IsValidImage is replaced with the channel thumbnail,
                // so both can end up with the same bytes. Without a channel thumbnail URL, the
                // invalid data is sent as it is.
                if (!isSmallThumbValid || !isLargeThumbValid)
                {
                    var channelImageUrl = item.ChannelThumbnailUrl;
                    if (!string.IsNullOrEmpty(channelImageUrl))
                    {
                        var channelImage = await imageClient.GetImageFromUrlAsync(channelImageUrl).ConfigureAwait(true);
                        if (!isSmallThumbValid)
                        {
                            smallThumb = channelImage;
                        }
                        if (!isLargeThumbValid)
                        {
                            largeThumb = channelImage;
                        }
                    }
                }

                var response = await queueClient.AddAsync(recordToken, smallThumb, largeThumb).ConfigureAwait(true);
                if (response == null)
                {
                    throw new Exception("Null Response");
                }
                if (!response.Success)
                {
                    throw new Exception("Failed Response");
                }

                // Marking the item as queued makes a later queueSingleRecordingAsync for the same
                // item throw before any purchase step runs.
                item.InQueue = true;

                result.Count = 1;
                result.Status = AddToQueueStatus.Success;
            }
            catch (MediaPlaybackException mediaPlaybackException)
            {
                Logger.Log($"ERROR: MediaContent.addToQueueLegacyAsync: {mediaPlaybackException.Message}");

                result.Status = AddToQueueStatus.PlaybackException;
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.addToQueueLegacyAsync: {ex}");
            }
            finally
            {
                IsDetailsLoading = false;
            }

            return result;
        }

        /// <summary>
        /// Asks for library permissions first, then sends the parent's CDS URL and ID with the
        /// child IDs in one request. If the session has expired, it renews the IDs and retries
        /// once. On success it marks every ContentItemEx in the children passed in as queued, and
        /// Count becomes their number. Each exception type maps to a status that
        /// addToQueueInternalAsync uses to choose its alert.
        /// </summary>
        private async Task<AddToQueueResult> addToQueueAsync(IContentItem parentItem, ICollection<IContentItem> children, VideoQuality videoQuality)
        {
            var result = new AddToQueueResult
            {
                Status = AddToQueueStatus.Failed
            };

            IsDetailsLoading = true;
            try
            {
                await libraryViewModel.RequestPermissionsAsync().ConfigureAwait(true);

                RestRequestResponse response = null;
                // The stopwatch is not restarted for the retry, so the retry log line reports the
                // time of both attempts together.
                var stopwatch = Stopwatch.StartNew();
                try
                {
                    response = await queueClient.AddAsync(
                        parentItem.CDSUrl,
                        parentItem.ID,
                        children.Select(x => x.ID),
                        videoQuality).ConfigureAwait(true);
                    Logger.Log($"INFO: MediaContent.addToQueueAsync: The items (of parent {parentItem.ID}) are added to the queue for {stopwatch.Elapsed.TotalSeconds} seconds");
                }
                catch (SessionExpiredException)
                {
                    // error fetching a record token, attempt to renew the item ID
                    await channelManagerService.RenewItemIDAsync(parentItem).ConfigureAwait(true);

                    ICollection<IContentItem> updatedItems = new List<IContentItem>();
                    // A single child just gets its own ID renewed. For several, the parent's
                    // children are fetched again and re-filtered. If the count differs, for
                    // example 4 sent but 3 still queueable after renewal, it throws and the result
                    // stays Failed.
                    if (children.Count == 1)
                    {
                        var item = children.FirstOrDefault();
                        await channelManagerService.RenewItemIDAsync(item).ConfigureAwait(true);
                        updatedItems.Add(item);
                    }
                    else
                    {
                        var folder = parentItem;
                        var parentItemChildren = await contentService.GetItemChildrenAsync(parentItem, true, false, null).ConfigureAwait(true);
                        updatedItems = await FilterExistingOrPendingItemsAsync(folder, parentItemChildren).ConfigureAwait(true);
                        if (updatedItems.Count != children.Count)
                        {
                            throw new Exception("INFO: MediaContent.addToQueueAsync(SessionExpiredException): The filtered items count is different after renewing of the parent");
                        }
                    }

                    response = await queueClient.AddAsync(
                        parentItem.CDSUrl,
                        parentItem.ID,
                        updatedItems.Select(x => x.ID),
                        videoQuality).ConfigureAwait(true);
                    Logger.Log($"INFO: MediaContent.addToQueueAsync(SessionExpiredException): The items (of parent {parentItem.ID}) are added to the queue for {stopwatch.Elapsed.TotalSeconds} seconds");
                }

                if (response == null)
                {
                    throw new Exception("Null Response");
                }
                if (!response.Success)
                {
                    throw new Exception($"Failed Response - {response.ErrorMessageClean}");
                }

                foreach (var child in children)
                {
                    if (child is ContentItemEx contentItemEx)
                    {
                        contentItemEx.InQueue = true;
                    }
                }

                result.Count = children.Count;
                result.Status = AddToQueueStatus.Success;
            }
            catch (MediaPlaybackProviderLoginUpdateException mediaPlaybackProviderLoginUpdateException)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var message = !string.IsNullOrEmpty(mediaPlaybackProviderLoginUpdateException.Title) ? mediaPlaybackProviderLoginUpdateException.Title : StringResources.WarningTitle;
                    var description = mediaPlaybackProviderLoginUpdateException.Message;
                    if (!string.IsNullOrEmpty(description))
                    {
                        await alertViewService.ShowAlertAsync(message, description, StringResources.OkAction).ConfigureAwait(true);
                    }

                    await DetailsPage.CloseAsync().ConfigureAwait(true);
                    showChannelLoginScreen(((ContentItemEx)parentItem).Channel, new ChannelLoginException(string.Empty, mediaPlaybackProviderLoginUpdateException.Message, showError: false));
                });

                Logger.Log($"ERROR: MediaContent.addToQueueAsync(MediaPlaybackProviderLoginUpdateException): {mediaPlaybackProviderLoginUpdateException.Message}");

                result.Status = AddToQueueStatus.PlaybackException;
            }
            catch (MediaPlaybackException mediaPlaybackException)
            {
                Logger.Log($"ERROR: MediaContent.addToQueueAsync(MediaPlaybackException): {mediaPlaybackException.Message}");

                result.Status = AddToQueueStatus.PlaybackException;
            }
            catch (MediaBrowsingLoginException mediaBrowsingLoginException)
            {
                Logger.Log($"ERROR: MediaContent.addToQueueAsync(MediaBrowsingLoginException): {mediaBrowsingLoginException.Message}");
            }
            catch (TaskCanceledException taskCanceledException)
            {
                Logger.Log($"ERROR: MediaContent.addToQueueAsync(TaskCanceledException): {taskCanceledException.Message}");

                result.Status = AddToQueueStatus.Timeout;
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.addToQueueAsync: {ex}");
            }
            finally
            {
                IsDetailsLoading = false;
            }

            return result;
        }

        /// <summary>
        /// Returns whether the account can afford one recording once the prompts are done; with no
        /// products view model it returns false. Unless offers are skipped: when credits are short,
        /// it tries the email-verification bonus and then the trial prompt; when credits are enough
        /// but there is no subscription, it shows the plan prompt. Then trial users can start their
        /// plan early, and finally anyone still short is offered consumable credits. Each accepted
        /// step re-checks the balance from the server.
        /// </summary>
        private async Task<bool> showOffersAndPurchaseCreditsAsNeededAsync(bool skipOffers)
        {
            if (productsViewModel == null)
            {
                return false;
            }

            var timerStart = Stopwatch.StartNew();
            var hasEnoughCredits = await hasEnoughCreditsToRecordAsync().ConfigureAwait(true);
            Logger.Log($"INFO: MediaContent.purchaseCreditsAsNeededAsync: verifyAccountHasCredits seconds - {timerStart.Elapsed.TotalSeconds}");

            #region Offers
            // if the user is new, show a promo dialog about free trial credits

            if (!skipOffers)
            {
                if (!hasEnoughCredits)
                {
                    // 0: check notifications - Notification Free Credits
                    if (UserInfo?.PendingEmailVerifyFreeCredits > 0)
                    {
                        var notAcceptedNotificationOffer = await RegisterNew.ShowVerifyEmailAsync().ConfigureAwait(true);
                        if (notAcceptedNotificationOffer == RegisterNewResult.SpecialOfferTaken)
                        {
                            hasEnoughCredits = await hasEnoughCreditsToRecordAsync().ConfigureAwait(true);
                        }
                    }

                    // 1: Trial Free Credits
                    if (!hasEnoughCredits && Host.Services.GetRequiredService<IOptions<OBEOptions>>().Value.UseTrial)
                    {
                        if (UserInfo?.Subscription == null)
                        {
                            if (UserInfo?.UsesTrials ?? false)
                            {
                                var trialPromptResult = await RegisterNew.ShowTrialWaitAsync().ConfigureAwait(true);
                                if (trialPromptResult == RegisterNewResult.NoOffers)
                                {
                                    return false;
                                }
                                else if (trialPromptResult == RegisterNewResult.TrialCreated)
                                {
                                    hasEnoughCredits = await hasEnoughCreditsToRecordAsync().ConfigureAwait(true);
                                }
                            }
                        }
                    }
                }
                else if (UserInfo?.Subscription == null)
                {
                    var planPromptResult = await RegisterNew.ShowPlanWaitAsync().ConfigureAwait(true);
                    if (planPromptResult != RegisterNewResult.NoOffers && planPromptResult != RegisterNewResult.Skipped)
                    {
                        hasEnoughCredits = await hasEnoughCreditsToRecordAsync().ConfigureAwait(true);
                    }
                }
            }
            #endregion

            // Start-now applies only to an account that is in a trial, still short of credits, and
            // has a StartNowPID. Each later step runs only if the previous one returned true: the
            // alert's Start Now button, then a successful upgrade, then the credit check.
            var startNow = !hasEnoughCredits && (UserInfo?.Subscription?.InTrial ?? false) && !string.IsNullOrEmpty(UserInfo?.Subscription?.StartNowPID);
            if (startNow)
            {
                // Credits at or below zero picks the out-of-trial-credits text. A positive balance
                // that is still too small, for example 1 credit with 2 needed per recording, picks
                // the not-enough text.
                startNow = await alertViewService.ShowAlertAsync(StringResources.OopsTitle, Credits <= 0 ? StringResources.MediaContentQueueOutOfTrialCeditsErrorMessage : StringResources.MediaContentQueueNotEnoughTrialCeditsErrorMessage, StringResources.StartNowAction, StringResources.MaybeLaterAction).ConfigureAwait(true);
            }

            if (startNow)
            {
                startNow = await productsViewModel.ShowUpgradeTrialAsync().ConfigureAwait(true);
            }

            if (startNow)
            {
                hasEnoughCredits = await hasEnoughCreditsToRecordAsync().ConfigureAwait(true);
            }

            var purchased = false;
            if (!hasEnoughCredits)
            {
                purchased = await productsViewModel.ShowPopupAsync(ProductSet.Consumables).ConfigureAwait(true);
            }

            if (purchased)
            {
                hasEnoughCredits = await hasEnoughCreditsToRecordAsync().ConfigureAwait(true);
            }

            return hasEnoughCredits;
        }

        /// <summary>
        /// Builds a message stating how many recordings will be made and how many credits there
        /// are. If the balance covers them all, it is a plain OK/Cancel confirmation. Otherwise a
        /// sentence naming the Continue button is added, and Continue opens the consumables popup.
        /// After a purchase, the balance is checked again for the full count. Cancelling, or buying
        /// nothing, returns false.
        /// </summary>
        private async Task<bool> confirmMultiAddToQueueAndPurchaseCreditsAsNeededAsync(int numRecordings)
        {
            if (productsViewModel == null)
            {
                return false;
            }

            var creditsCount = Credits;
            var alertOK = StringResources.OkAction;
            var alertContinue = StringResources.ContinueAction;
            var alertCancel = StringResources.CancelAction;
            var alertTitle = StringResources.RecordAllTitle;
            // Each part picks its own singular or plural format. For example, 3 recordings with 1
            // credit give the plural recordings text with 3 and the singular credits text with 1.
            var alertMessage = string.Format(CultureInfo.InvariantCulture, numRecordings == 1 ? StringResources.MediaContentRecordAllConfirmRecordingsSingularMessageFormat : StringResources.MediaContentRecordAllConfirmRecordingsPluralMessageFormat, numRecordings);
            alertMessage += $" {string.Format(CultureInfo.InvariantCulture, creditsCount == 1 ? StringResources.MediaContentRecordAllConfirmCreditsSingularMessageFormat : StringResources.MediaContentRecordAllConfirmCreditsPluralMessageFormat, creditsCount)}";

            var hasEnoughCredits = await hasEnoughCreditsToRecordAsync(numRecordings).ConfigureAwait(true);
            if (hasEnoughCredits)
            {
                return await alertViewService.ShowAlertAsync(alertTitle, alertMessage, alertOK, alertCancel).ConfigureAwait(true);
            }
            alertMessage += $" {string.Format(CultureInfo.InvariantCulture, StringResources.MediaContentRecordAllConfirmMoreCreditsMessageFormat, alertContinue)}";

            var cont = await alertViewService.ShowAlertAsync(alertTitle, alertMessage, alertContinue, alertCancel).ConfigureAwait(true);
            if (cont)
            {
                Logger.Log("INFO: MediaContent.purchaseMultipleCreditsAsNeededAsync: Current credits are not enough to record all items. Showing products popup screen");

                var productsAction = await productsViewModel.ShowPopupAsync(ProductSet.Consumables).ConfigureAwait(true);
                if (productsAction)
                {
                    return await hasEnoughCreditsToRecordAsync(numRecordings).ConfigureAwait(true); // retest the ability to record
                }
            }
            return false;
        }

        /// <summary>
        /// Fetches account status again first, so the comparison uses the current balance. Example:
        /// 5 recordings at 2 credits each need 10, so a balance of 9 returns false.
        /// </summary>
        private async Task<bool> hasEnoughCreditsToRecordAsync(int numRecordings = 1)
        {
            await accountService.FetchAccountStatusAsync().ConfigureAwait(true);
            return Credits >= numRecordings * CreditsPerRecording;
        }

        private User UserInfo => accountService.UserInfo;

        /// <summary>
        /// The cost of one recording at the video quality stored in the user store. It is 1 when
        /// there is no user info or no per-quality table.
        /// </summary>
        private int CreditsPerRecording => accountService.UserInfo?.CreditsPerVideoQuality?.GetCreditsForVideoQuality(userStoreService.GetVideoQuality()) ?? 1;

        /// <summary>
        /// Zero when no user is loaded, which makes every credit check fail for a signed-out
        /// account.
        /// </summary>
        private int Credits => accountService.UserInfo?.Credits ?? 0;

        /// <summary>
        /// Returns the media items (not folders, channels or roots) that match no active recording,
        /// queue entry, or cloud or local library item under the folder's browse path. Matched
        /// items have their flags set instead. Null or empty input, or an empty browse path, gives
        /// an empty list. Entries are dictionary keys, so adding the same entry twice throws
        /// ArgumentException, which callers catch and log.
        /// </summary>
        public async Task<ICollection<IContentItem>> FilterExistingOrPendingItemsAsync(IContentItem folder, IEnumerable<IContentItem> items)
        {
            if (items == null)
            {
                Logger.Log("WARNING: MediaContent.FilterExistingOrPendingItems: Current items are null");
                return new List<IContentItem>();
            }

            var mediaItems = items.Where(i => !i.IsFolder && !i.IsChannel && !i.IsRoot);
            if (mediaItems == null || !mediaItems.Any())
            {
                return new List<IContentItem>();
            }

            var currentBrowsePath = string.Empty;
            if (folder is ContentItemEx)
            {
                currentBrowsePath = (folder as ContentItemEx).GetBrowsePathByBreadcrumbs();
            }
            // A search-results folder is matched under the selected channel's name joined to the
            // formatted search-results title. This replaces the breadcrumb path.
            if (SelectedChannel != null && folder != null && folder.IsFromSearch)
            {
                currentBrowsePath = SelectedChannel.Name + ContentItemEx.BrowsePathSeparator + string.Format(CultureInfo.InvariantCulture, StringResources.SearchResultsFormat, folder.Name);
            }

            var notAvailableItems = new Dictionary<RecordingItem, RecordingState>();

            // Without breadcrumbs, the path is the folder's own browse path plus the separator and
            // its name. A folder that is not a ContentItemEx leaves it empty, and the method gives
            // up with an empty list.
            if (string.IsNullOrWhiteSpace(currentBrowsePath))
            {
                if (folder is ContentItemEx contentItemEx)
                {
                    currentBrowsePath = $"{contentItemEx.BuildBrowsePath()}{ContentItemEx.BrowsePathSeparator}{contentItemEx.Name}";
                }
                if (string.IsNullOrWhiteSpace(currentBrowsePath))
                {
                    Logger.Log("WARNING: MediaContent.FilterExistingOrPendingItems: Current browse path is null/empty");
                    return new List<IContentItem>();
                }
            }

            if (queueViewModel.ActiveRecording != null)
            {
                notAvailableItems.Add(queueViewModel.ActiveRecording, RecordingState.Recording);
            }

            if (queueViewModel.Items != null)
            {
                foreach (var queueItem in queueViewModel.Items)
                {
                    notAvailableItems.Add(queueItem, RecordingState.Pending);
                }
            }

            // Cloud library items are refreshed before comparison. Local items are read as they
            // currently are.
            await libraryViewModel.UpdateCloudItemsAsNeededAsync().ConfigureAwait(true);
            foreach (var libraryItem in libraryViewModel.CloudItems)
            {
                notAvailableItems.Add(libraryItem, RecordingState.Recorded);
            }

            foreach (var libraryItem in libraryViewModel.LocalItems)
            {
                notAvailableItems.Add(libraryItem, RecordingState.Recorded);
            }

            var filteredItems = new List<IContentItem>();
            foreach (var item in mediaItems)
            {
                var addToFilteredItems = true;

                // The comparison service may update either item while comparing. The first
                // matching entry decides the item's flags, and the loop stops there.
                foreach (var notAvailableItem in notAvailableItems.Keys)
                {
                    var currentItem = item as ContentItemEx;
                    if (await contentCompareService.UpdateItemsIfNeededAndCheckEqualityAsync(notAvailableItem, currentItem, currentBrowsePath).ConfigureAwait(true))
                    {
                        addToFilteredItems = false;

                        switch (notAvailableItems[notAvailableItem])
                        {
                            case RecordingState.Recorded:
                                currentItem.IsRecording = false;
                                currentItem.InQueue = false;
                                currentItem.IsRecorded = true;
                                break;
                            case RecordingState.Recording:
                                currentItem.InQueue = false;
                                currentItem.IsRecorded = false;
                                currentItem.IsRecording = true;
                                break;
                            case RecordingState.Pending:
                                currentItem.IsRecorded = false;
                                currentItem.IsRecording = false;
                                currentItem.InQueue = true;
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                }

                if (addToFilteredItems)
                {
                    filteredItems.Add(item);
                }
            }

            return filteredItems;
        }

        /// <summary>
        /// Splits the featured item's browse path and finds the channel by provider ID or by the
        /// first path segment. It resolves the path to an item, then either browses into a folder
        /// or shows the item's details. An unavailable channel gets an error alert. A login
        /// exception stores a BrowseFeaturedItem post-login action and selects the channel, so
        /// ChannelService_ChannelLoginComplete can replay the browse. Errors are logged, and
        /// IsLoading is always cleared.
        /// </summary>
        private async Task browseFeaturedItemByPathAsync(FeaturedContentItemEx featuredItem)
        {
            string browsePath = featuredItem?.BrowsePath;
            if (string.IsNullOrEmpty(browsePath))
            {
                return;
            }

            IsLoading = true;

            try
            {
                // RemoveEmptyEntries drops empty segments, so path[0] is the first non-empty name,
                // used only when no channel ID matches the provider ID.
                var path = browsePath.Split(new[] { ContentItemEx.BrowsePathSeparator }, StringSplitOptions.RemoveEmptyEntries);

                ChannelEx channel = null;
                if (root.Children != null)
                {
                    channel = root.Children.FirstOrDefault(c => c.ID == featuredItem.ProviderID || c.Name == path[0]) as ChannelEx;
                }
                if (channel == null || !channel.IsAvailable)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        alertViewService.ShowAlertAsync(StringResources.GenericErrorTitle, StringResources.MediaContentBrowseErrorMessage, StringResources.OkAction);
                    });
                    return;
                }

                setSelectedChannel(channel);

                IContentItem currentItem = null;
                try
                {
                    currentItem = await contentService.GetItemByBrowsePathAsync(channel, browsePath, browsingTokenSource?.Token).ConfigureAwait(true);
                    OnPropertyChanged(nameof(SelectedChannel));

                    if (currentItem == null)
                    {
                        return;
                    }
                }
                catch (MediaBrowsingLoginException)
                {
                    OnPropertyChanged(nameof(SelectedChannelNeedsLogin));

                    // set a post-login action that'll
                    // resume the browse here after login
                    channelPostLoginAction = new ChannelPostLoginAction(channel.ID, browsePath, ChannelPostLoginActionType.BrowseFeaturedItem);
                    SetSelectedItem(channel, autoBrowse: true);
                    return;
                }

                // Folders are marked as a top show and browsed into automatically, so closing or
                // going back from them returns home.
                if (currentItem.IsFolder)
                {
                    currentItem.IsTopShow = true;
                    SetSelectedItem(currentItem, autoBrowse: true);
                    return;
                }

                if (currentItem is ContentItemEx)
                {
                    await contentImageService.SetRatioAndThumbnailWidthAsync(currentItem as ContentItemEx, channel.CDSUrl).ConfigureAwait(true);
                }

                try
                {
                    // Landscape is treated as the tablet layout. There the parent folder is loaded
                    // and the matching child, compared by name and ID, is selected in place. In
                    // portrait the item's details are loaded and the details page opens, unless it
                    // is already open.
                    var isTablet = deviceInfoService.GetScreenOrientation() == DeviceOrientation.Landscape;
                    if (isTablet)
                    {
                        if (currentItem.Parent != null)
                        {
                            SelectedFolder = currentItem.Parent;
                            await LoadChildrenAsync(SelectedFolder, false, false, true).ConfigureAwait(true);
                            var existingItemInFolder = SelectedFolder.Children.FirstOrDefault(c =>
                                c.Name == currentItem.Name &&
                                c.ID == currentItem.ID);
                            SetSelectedItem(existingItemInFolder ?? currentItem, autoBrowse: true);
                        }
                    }
                    else
                    {
                        if (!DetailsPage.IsOpen)
                        {
                            SelectedItem = currentItem;
                            SelectedMediaItem = (ContentItemEx)currentItem;
                            SelectedMediaItem.IsTopShow = true;
                            await LoadContentItemDetailsAsync(SelectedMediaItem).ConfigureAwait(true);
                            if (currentItem.Parent != null)
                            {
                                SelectedFolder = currentItem.Parent;
                            }
                            await DetailsPage.OpenAsync(new ContentItemDetailsView()).ConfigureAwait(true);
                        }
                    }

                    // The final selection is marked as a top show, so DetailsPageClosed and
                    // goBackAsync send the user home.
                    SelectedItem.IsTopShow = true;
                }
                catch (Exception ex)
                {
                    Logger.Log($"ERROR: MediaContent.browseItemPath (BeginInvokeOnMainThread): {ex}");
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.browseItemPath: {ex}");
            }
            finally
            {
                IsLoading = false;
            }
        }

        #endregion Purchase

        #region Commands

        public DelegateCommand<IContentItem> PurchaseContentItem { get; protected set; }

        public ICommand SelectBreadcrumbsItem { get; protected set; }

        public ICommand ChannelLogin { get; protected set; }

        public ICommand ChannelLogout { get; protected set; }

        public ICommand ChannelClearLoginVerification { get; protected set; }

        public ICommand ChannelLoginHelp { get; protected set; }

        public ICommand SelectChannelProfile { get; protected set; }

        public ICommand ShowChannelLoginControls { get; protected set; }

        public ICommand ShowChannelLoginInfo { get; protected set; }

        public ICommand ShowLoginDropdown { get; protected set; }

        public ICommand HideLoginInfoBar { get; protected set; }

        public ICommand RefreshSelected { get; protected set; }

        public ICommand OpenFeaturedItem { get; protected set; }

        #endregion Commands

        /// <summary>
        /// Base initialization runs first, then the selection is reset to the root. Products are
        /// initialized through TaskQueue only if they have not been already.
        /// </summary>
        public override async Task InitAsync()
        {
            await base.InitAsync().ConfigureAwait(true);

            resetSelectedItems();

            if (!productsViewModel.Initialized)
            {
                await TaskQueue.EnqueueAndWaitAsync(() => productsViewModel.InitAsync()).ConfigureAwait(false);
            }
        }

        public Products Products
        {
            get
            {
                return productsViewModel;
            }
            set
            {
                SetField(ref productsViewModel, value, nameof(Products));
            }
        }

        #region Root

        public IContentItem Root => root;

        public ObservableCollection<IContentItem> Channels
        {
            get
            {
                return root.Children;
            }
        }

        public string MastheadLoadingPlaceholder
        {
            get
            {
                return mastheadLoadingPlaceholder;
            }
            set
            {
                SetField(ref mastheadLoadingPlaceholder, value, nameof(MastheadLoadingPlaceholder));
            }
        }

        /// <summary>
        /// Null assignments are ignored, so the selection can never be cleared through this
        /// property. Every real change also raises SelectedItemIsRoot.
        /// </summary>
        public override IContentItem SelectedItem
        {
            get
                {
                return base.SelectedItem;
            }
            set
                {
                    if (value == null)
                    {
                        return;
                    }
                    base.SelectedItem = value;
                    OnPropertyChanged(nameof(SelectedItemIsRoot));
                }
            }

        /// <summary>
        /// Before the base selection runs, a pending featured-browse login action is dropped when
        /// the user leaves its channel for the root. The masthead placeholder is chosen from the
        /// old and new items. Returning to the root clears the selected media item and channel.
        /// Selecting a media item shows the details area again.
        /// </summary>
        protected override void SetSelectedItem(IContentItem item, bool autoBrowse)
        {
            if (item != null)
            {
                // set channel to null if coming from channel and the user
                // has tapped home or clicked back button           
                var previousItem = SelectedItem;
                if (previousItem is ChannelEx previousChannel &&
                    item.IsRoot &&
                    channelPostLoginAction != null &&
                    channelPostLoginAction.ActionType == ChannelPostLoginActionType.BrowseFeaturedItem &&
                    channelPostLoginAction.ChannelID == previousChannel.ID)
                {
                    channelPostLoginAction = null;
                }

                setMastheadLoadingPlaceholder(previousItem as ContentItemEx, item as ContentItemEx);

                // resetting selected var if browsing goes back to root
                if (item == root)
            {
                    SetSelectedMediaItem(null);
                    setSelectedChannel(null);
                }

                if (!item.IsChannel && !item.IsRoot && !item.IsFolder)
                {
                    HideMediaItemDetails = false;
                }
            }

            base.SetSelectedItem(item, autoBrowse);
        }

        public bool SelectedItemIsRoot
        {
            get
            {
                if (SelectedItem == null)
                {
                    return false;
                }

                return SelectedItem.IsRoot;
            }
        }

        /// <summary>
        /// Search-result folders repeat the search by their name. Deep-link folders navigate again
        /// using their ID as the link on the selected channel. All others load their children
        /// normally.
        /// </summary>
        protected override Task LoadContentFolderChildrenAsync(IContentItem folder, bool autoBrowse)
        {
            if (folder.IsFromSearch && !string.IsNullOrWhiteSpace(folder.Name))
            {
                return SearchAsync(folder.Name);
            }
            if (folder.IsDeepLink && !string.IsNullOrWhiteSpace(folder.ID))
            {
                return NavigateToDeepLinkAsync(selectedChannel, folder.ID);
            }
            return LoadChildrenAsync(folder, false, false, autoBrowse);
        }

        /// <summary>
        /// Re-evaluates PurchaseContentItem's CanExecute for the new item. Non-null selections also
        /// offer the record tip, without waiting for it.
        /// </summary>
        protected override void SetSelectedMediaItem(ContentItemEx item)
        {
            base.SetSelectedMediaItem(item);

            PurchaseContentItem.RaiseCanExecuteChanged();

            if (item != null)
            {
                WalkthroughTipController.OptionallyShowRecordTipAsync();
            }
        }

        #endregion Root

        #region Channels

        /// <summary>
        /// SelectedChannelNeedsLogin is raised only when the channel actually changes. Assigning
        /// here directly skips the side effects of setSelectedChannel.
        /// </summary>
        public ChannelEx SelectedChannel
        {
            get
            {
                return selectedChannel;
            }
            set
            {
                if (SetField(ref selectedChannel, value, nameof(SelectedChannel)))
                {
                    OnPropertyChanged(nameof(SelectedChannelNeedsLogin));
                }
            }
        }

        /// <summary>
        /// Does nothing if the channel is the same. It clears login info that was never completed,
        /// sets the channel and its search suggestion URL, and stops if the channel is null.
        /// Otherwise it queues the sign-in tip when a login is needed, drops post-login actions for
        /// other channels (deep links excepted), sets the masthead URL and starts loading cable
        /// providers if needed, without waiting for them.
        /// </summary>
        private void setSelectedChannel(ChannelEx channel)
        {
            if (selectedChannel == channel)
            {
                return;
            }

            // reset the login info etc for if the user cancels
            if (selectedChannel != null && selectedChannel.LoginInfo != null && !selectedChannel.LoginInfo.LoginPerformed)
            {
                selectedChannel.LoginInfo.Clear();
            }

            SelectedChannel = channel;
            SearchSuggestions.SetUrl(selectedChannel?.SearchSuggestionUrl);

            if (selectedChannel == null)
            {
                return;
            }

            if (SelectedChannelNeedsLogin)
            {
                TaskQueue.Enqueue(() => WalkthroughTipController.OptionallyShowChannelSigninTipAsync(selectedChannel.Name));
            }

            // clear any outdated channel post login actions
            if (channelPostLoginAction != null &&
                channelPostLoginAction.ChannelID != selectedChannel.ID &&
                channelPostLoginAction.ActionType != ChannelPostLoginActionType.LoadDeepLink)
            {
                channelPostLoginAction = null;
            }

            MastheadLoadingPlaceholder = selectedChannel.MastheadUrl;

            if (selectedChannel.NeedToLoadCableProviders)
            {
                channelManagerService.LoadChannelCableProvidersAsNeededAsync(selectedChannel)?.LogExceptions();
            }
        }

        /// <summary>
        /// Web-view channels are excluded because they log in through a web view instead of the
        /// login controls. Unavailable channels never count as needing login.
        /// </summary>
        public bool SelectedChannelNeedsLogin
        {
            get
            {
                return selectedChannel != null && selectedChannel.IsAvailable && !selectedChannel.IsWebViewLogin && selectedChannel.RequiresLogin;
            }
        }

        public bool IsLoginLoading
        {
            get
            {
                return isLoginLoading;
            }
            set
            {
                SetField(ref isLoginLoading, value, nameof(IsLoginLoading));
            }
        }

        public bool IsLoginGettingProfiles
        {
            get
            {
                return isLoginGettingProfiles;
            }
            set
            {
                SetField(ref isLoginGettingProfiles, value, nameof(IsLoginGettingProfiles));
            }
        }

        #endregion Channels

        #region FeaturedItems

        /// <summary>
        /// Gets or sets the featured items.
        /// </summary>
        /// <value>The featured items.</value>
        public ObservableCollection<FeaturedContentItemEx> FeaturedItems
        {
            get
            {
                return featuredItems;
            }
            set
            {
                SetField(ref featuredItems, value, nameof(FeaturedItems));
            }
        }

        #endregion FeaturedItems

        #region Browse

        /// <summary>
        /// Get or sets the count of items in the current item's list.
        /// This excludes channels, folders and root items.
        /// </summary>
        public int MediaItemsOnlyCount
        {
            get
                {
                return mediaItemsOnlyCount;
                }
            set
                {
                SetField(ref mediaItemsOnlyCount, value, nameof(MediaItemsOnlyCount));
                }
            }

        /// <summary>
        /// Resets the REST session for the selected item's CDS URL, so SelectedItem must not be
        /// null. It then moves to the root, or, when already there, silently forces a refresh of
        /// the channel list.
        /// </summary>
        public async void GoHome()
        {
            restService.ResetSessionIfNeeded(SelectedItem.CDSUrl);

            if (SelectedItem != root)
            {
                SetSelectedItem(root, false);
            }
            else
            {
                await RefreshSelectedFolderAsync(forceRefresh: true, silent: true).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Sets the item's flags by priority: a match with the active recording means recording and
        /// queued; a match with a queue entry means queued only; otherwise both are cleared and
        /// cloud, then local, library items are checked for IsRecorded. If nothing matches,
        /// IsRecorded keeps its previous value. Null returns at once, and exceptions are logged.
        /// </summary>
        internal async Task CheckRecordingStatusAsync(ContentItemEx item)
        {
            try
            {
                if (item == null)
                {
                    return;
                }

                var activeRecording = queueViewModel.ActiveRecording;
                if (activeRecording != null && await contentCompareService.UpdateItemsIfNeededAndCheckEqualityAsync(activeRecording, item).ConfigureAwait(true))
                {
                    item.IsRecorded = false;
                    item.InQueue = true;
                    item.IsRecording = true;
                    return;
                }

                if (queueViewModel.Items != null)
                {
                    // Loops over a copy of Items, so changes to the queue during the awaited
                    // comparisons do not disturb this loop.
                    var queueItems = queueViewModel.Items.ToList();
                    foreach (var queueItem in queueItems)
                    {
                        if (await contentCompareService.UpdateItemsIfNeededAndCheckEqualityAsync(queueItem, item).ConfigureAwait(true))
                        {
                            item.IsRecorded = false;
                            item.InQueue = true;
                            item.IsRecording = false;
                            return;
                        }
                    }
                }

                item.InQueue = false;
                item.IsRecording = false;

                await libraryViewModel.UpdateCloudItemsAsNeededAsync().ConfigureAwait(true);
                foreach (var libraryItem in libraryViewModel.CloudItems)
                {
                    if (await contentCompareService.UpdateItemsIfNeededAndCheckEqualityAsync(libraryItem, item).ConfigureAwait(true))
                    {
                        item.IsRecorded = true;
                        return;
                    }
                }
                await libraryViewModel.UpdateLocalItemsAsNeededAsync().ConfigureAwait(true);
                foreach (var libraryItem in libraryViewModel.LocalItems)
                {
                    if (await contentCompareService.UpdateItemsIfNeededAndCheckEqualityAsync(libraryItem, item).ConfigureAwait(true))
                    {
                        item.IsRecorded = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.checkRecordingStatus: {ex}");
            }
        }

        /// <summary>
        /// Loads an item's children through contentService. It keeps only recordable channels at
        /// the root and fetches featured items there, sets thumbnail ratios and stores the
        /// children, then may auto-browse deeper. Channels that need a login are selected with
        /// empty children and no fetch. Any failure leaves the item with an empty child list. The
        /// Record All count is always recomputed.
        /// </summary>
        protected override async Task LoadChildrenAsync(IContentItem item, bool silent, bool isRefreshing, bool autoBrowse)
        {
            if (item == null)
            {
                return;
            }

            if (item.IsDorlevikRoot)
            {
                return;
            }

            if (item.IsChannel)
            {
                var channel = (ChannelEx)item;
                if (channel.RequiresLogin)
                {
                    channel.Children = new ObservableCollection<IContentItem>();
                    setSelectedChannel(channel);
                    return;
                }
            }

            // During a refresh the pull-to-refresh indicator shows progress, so IsLoading is left
            // alone. It is reset in the finally under the same condition.
            if (!isRefreshing)
            {
                IsLoading = true;
            }

            try
            {
                IEnumerable<IContentItem> children = new ObservableCollection<IContentItem>();

                if (item.IsChannel)
                {
                    var channel = (ChannelEx)item;
                    setSelectedChannel(channel);
                    // want to post titlecardpage as early as possible, but the channel
                    // must be set in setSelectedChannel first so it can be retrieved for metadata
                    await imageToolsService.PreloadUrlAsync(channel.MastheadUrl).ConfigureAwait(true);
                }

                try
                {
                    // Upgrade and maintenance errors block refreshes and clear the featured items.
                    // A channel login error opens the login screen. In both cases children is
                    // still the empty collection from before, so the item ends up with no
                    // children.
                    children = await contentService.GetItemChildrenAsync(item, silent, true, browsingTokenSource?.Token).ConfigureAwait(true);
                }
                catch (Exception ex) when (ex is UpgradeException || ex is MaintenanceException)
                {
                    if (item.IsRoot)
                    {
                        Logger.Log($"ERROR: MediaContent.loadChildrenAsync(Exception): {ex.Message}");
                    }

                    canRefresh = false;
                    FeaturedItems.Clear();
                }
                catch (ChannelLoginException cex)
                {
                    if (item.IsRoot)
                    {
                        Logger.Log($"ERROR: MediaContent.loadChildrenAsync(ChannelLoginException): {cex.Message}");
                    }

                    showChannelLoginScreen(item as ChannelEx, cex);
                }

                if (children != null)
                {
                    if (item.IsRoot)
                    {
                        // The root keeps only Channel instances flagged IsRecordable. For example,
                        // four returned channels with one not recordable give a three-channel
                        // list.
                        children = children.Where(c => c is Channel chl && chl.IsRecordable);
                    }

                    await contentImageService.SetRatioAndThumbnailWidthAsync(children, item).ConfigureAwait(true);
                    item.Children = new ObservableCollection<IContentItem>(children);

                    if (item.IsRoot)
                    {
                        // Featured items are built only from available channels and are replaced
                        // only when the service returns a list.
                        var featuredItems = await featuredItemsService.GetFeaturedItemsWithExtrasAsync(Channels.Cast<Channel>().Where(x => x.IsAvailable).ToList()).ConfigureAwait(true);
                        if (featuredItems != null)
                        {
                            FeaturedItems = new ObservableCollection<FeaturedContentItemEx>(featuredItems);
                        }
                    }
                }
                else
                {
                    Logger.Log($"WARNING: MediaContent.loadChildrenAsync: 'children' is null");
                    item.Children = new ObservableCollection<IContentItem>();
                }


                if (item.IsChannel)
                {
                    TaskQueue.Enqueue(() => WalkthroughTipController.OptionallyShowChannelSearchTipAsync());
                }

                // Auto-navigation skips the root and a browse cancelled meanwhile, for example by
                // a back tap during the load.
                if (!item.IsRoot && !browsingTokenSource.IsCancellationRequested && autoBrowse)
                {
                    AutoNavigateTheNextLevel(item, "browsing");
                }
            }
            catch (TaskCanceledException timeoutException)
            {
                Logger.Log($"ERROR: MediaContent.loadChildrenAsync: {timeoutException.Message}");
                item.Children = new ObservableCollection<IContentItem>();
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.loadChildrenAsync: {ex}");
                item.Children = new ObservableCollection<IContentItem>();
            }
            finally
            {
                // The inner finally guarantees IsLoading is reset even if the count refresh
                // throws.
                try
                {
                    await RefreshMediaItemsOnlyCountAsync().ConfigureAwait(true);
                }
                finally
                {
                    if (!isRefreshing)
                    {
            IsLoading = false;
                }
            }
            }
        }

        /// <summary>
        /// Clears the stored password and validation result, then raises the channel properties so
        /// the login UI updates. Web-view channels are logged out on the main thread and shown the
        /// web-view login again; neither call is awaited. Other channels get an alert only while a
        /// channel is selected, the exception asks for it and the message is not blank. A null
        /// channel, exception or LoginInfo ends it early.
        /// </summary>
        private void showChannelLoginScreen(ChannelEx channel, ChannelLoginException ex)
        {
            if (channel == null || ex == null)
            {
                return;
            }

            Logger.Log($"WARNING: MediaContent.showChannelLoginScreen: Channel login exception occured - {ex.ErrorMessage}");

            if (channel.LoginInfo == null)
            {
                return;
            }

            channel.LoginInfo.Password = null;
            channel.LoginInfo.ValidationSuccessful = false;
            OnPropertyChanged(nameof(SelectedChannel));
            OnPropertyChanged(nameof(SelectedChannelNeedsLogin));

            // resetting login state for the new call
            if (channel.IsWebViewLogin)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    channelService.PerformChannelLogoutAsync(channel, false);
                    showChannelWebViewLoginAfterLogoutAsync(channel);
                });
            }
            else if (SelectedChannel != null && ex.ShowError && !string.IsNullOrWhiteSpace(ex.ErrorMessage))
            {
                alertViewService.ShowAlert(string.Empty, ex.ErrorMessage, StringResources.OkAction);
            }
        }

        /// <summary>
        /// Counts the queueable items in SelectedFolder for the Record All button. The count
        /// becomes zero if the selected item has any folder, channel or root child. Example: 6
        /// episodes with 2 queued give 4, but adding one subfolder gives 0. Assignment happens in
        /// the finally, so an exception leaves 0.
        /// </summary>
        public async Task RefreshMediaItemsOnlyCountAsync()
        {
            var filteredCount = 0;
            try
            {
                if (SelectedItem?.Children != null)
                {
                    var filteredItems = await FilterExistingOrPendingItemsAsync(SelectedFolder, SelectedFolder?.Children).ConfigureAwait(true);
                    filteredCount = filteredItems.Count;
                    if (SelectedItem.Children.Any(c => c != null && (c.IsFolder || c.IsChannel || c.IsRoot)))
                    {
                        filteredCount = 0;
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.RefreshMediaItemsOnlyCount: {ex.Message}");
            }
            finally
            {
                MediaItemsOnlyCount = filteredCount;
            }
        }

        /// <summary>
        /// Recording flags are recomputed only after the base class has loaded the details, so they
        /// reflect the loaded item.
        /// </summary>
        protected override async Task LoadContentItemDetailsAsync(ContentItemEx item)
        {
            await base.LoadContentItemDetailsAsync(item).ConfigureAwait(true);

            await CheckRecordingStatusAsync(item).ConfigureAwait(true);
        }

        #endregion Browse

        #region Event Handlers

        /// <summary>
        /// Ignores logins that were not actually performed and channels that are not selected. It
        /// makes the channel the selected item and folder with an emptied child list, then either
        /// loads the children through TaskQueue or replays the stored post-login action. IsLoading
        /// and IsLoginLoading are on for the whole handler, and errors are logged.
        /// </summary>
        private async void ChannelService_ChannelLoginComplete(object sender, ChannelLoginEventArgs e)
        {
            IsLoading = true;
            try
            {
                IsLoginLoading = true;
                try
                {
                    var channel = e.Channel;
                    if (!channel.LoginInfo.LoginPerformed)
                    {
                        return;
                    }

                    if (SelectedChannel != channel)
                    {
                        return;
                    }

                    SelectedItem = channel;
                    SelectedItem.Children = new ObservableCollection<IContentItem>();
                    SelectedFolder = SelectedItem;
                    OnPropertyChanged(nameof(SelectedChannel));

                    if (channelPostLoginAction == null)
                    {
                        await TaskQueue.EnqueueAndWaitAsync(async () =>
                        {
                            await LoadChildrenAsync(SelectedItem, false, false, true).ConfigureAwait(true);
                        }).ConfigureAwait(true);
                    }
                    else
                    {
                        await performChannelPostLoginActionAsync(channel).ConfigureAwait(true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log($"ERROR: MediaContent.ChannelService_ChannelLoginComplete: Exception - {ex}");
                }
                finally
                {
                    IsLoginLoading = false;
                }
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// A featured browse fetches the featured list again, browses the item whose browse path
        /// matches the stored data exactly, and clears the action either way. A deep link for this
        /// same channel resets LoginPerformed, navigates and clears the action. Otherwise the
        /// channel just reloads and the action is kept.
        /// </summary>
        private async Task performChannelPostLoginActionAsync(ChannelEx channel)
        {
            if (channelPostLoginAction == null)
            {
                return;
            }

            switch (channelPostLoginAction.ActionType)
            {
                case ChannelPostLoginActionType.BrowseFeaturedItem:
                    var featuredItems = await featuredItemsService.GetFeaturedItemsAsync(Channels.Cast<Channel>().Where(x => x.IsAvailable).ToList()).ConfigureAwait(true);
                    if (featuredItems != null)
                    {
                        var featuredItem = featuredItems.FirstOrDefault(f => channelPostLoginAction.Data.Equals(f?.BrowsePath, StringComparison.Ordinal));
                        if (featuredItem != null)
                        {
                            await browseFeaturedItemByPathAsync(featuredItem).ConfigureAwait(true);
                        }
                    }
                    channelPostLoginAction = null;
                    break;

                case ChannelPostLoginActionType.LoadDeepLink:
                    await TaskQueue.EnqueueAndWaitAsync(async () =>
                    {
                        if (!string.IsNullOrEmpty(channelPostLoginAction.Data) && channel.ID == channelPostLoginAction.ChannelID)
                        {
                            // webView channels perform a login automatically, reset the login so this doesn't resolve a second time
                            channel.LoginInfo.LoginPerformed = false;

                            // if the login is performed call the function again
                            await NavigateToDeepLinkAsync(channel, channelPostLoginAction.Data).ConfigureAwait(true);
                            channelPostLoginAction = null;
                        }
                        else
                        {
                            // The user cancelled the deeplink login, perform a normal refresh
                            await LoadChildrenAsync(SelectedItem, false, false, true).ConfigureAwait(true);
                        }
                    }).ConfigureAwait(true);
                    break;
            }
        }

        /// <summary>
        /// Runs only for channels whose LoginMetadata specifies a web-view mode. If the web login
        /// fails while the channel is still selected, the app goes home. On success, a channel that
        /// is the selected item is refreshed in place; otherwise it is selected through SelectItem.
        /// </summary>
        private async Task showChannelWebViewLoginAfterLogoutAsync(ChannelEx channel)
        {
            if (channel.LoginMetadata == null || channel.LoginMetadata.WebViewMode == ChannelLoginWebViewMode.None)
            {
                return;
            }

            if (!await channelService.PerformChannelWebViewLoginAsync(channel).ConfigureAwait(true))
            {
                if (selectedChannel == channel)
                {
                    GoHome();
                }
                return;
            }

            if (SelectedItem == channel)
            {
                OnPropertyChanged(nameof(SelectedChannel));
                await RefreshAsync(false).ConfigureAwait(true);
            }
            else
            {
                SelectItem.Execute(channel);
            }
        }

        /// <summary>
        /// Only a logout of the selected channel matters. It reselects the channel with no children
        /// and reloads it through TaskQueue, so the post-logout content replaces what the user saw
        /// while logged in.
        /// </summary>
        private async void ChannelService_ChannelLogoutComplete(object sender, ChannelLogoutEventArgs e)
        {
            if (SelectedChannel != e.Channel)
            {
                return;
            }

            SelectedItem = e.Channel;
            SelectedItem.Children = new ObservableCollection<IContentItem>();
            SelectedFolder = SelectedItem;
            await TaskQueue.EnqueueAndWaitAsync(() => LoadChildrenAsync(SelectedItem, false, false, true)).ConfigureAwait(true);
            OnPropertyChanged(nameof(SelectedChannel));
        }

        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// Cancel must come before Dispose, because a disposed source cannot be cancelled. Tokens
        /// already handed out see the cancellation, and later work receives the new source's token.
        /// </summary>
        public void CancelBrowsing()
        {
            browsingTokenSource.Cancel();
            browsingTokenSource.Dispose();
            browsingTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Zeroes the count and cancels browsing first. A top-show item goes straight home. Leaving
        /// a channel resets its REST session. The parent is then reselected in full when it is the
        /// root, when leaving a deep link, or when it has no cached children. Otherwise it is
        /// restored in place from its cached children. The result is true on every path.
        /// </summary>
        private async Task<bool> goBackAsync(bool checkIsTopShow)
        {
            MediaItemsOnlyCount = 0;

            CancelBrowsing();

            if (checkIsTopShow)
            {
                if (SelectedItem != null && SelectedItem.IsTopShow && root != null)
                {
                    GoHome();
                    return true;
                }
            }

            var previousSelectedFolder = SelectedFolder;
            if (previousSelectedFolder == null)
            {
                return true;
            }

            if (previousSelectedFolder.IsChannel)
            {
                restService.ResetSessionIfNeeded(previousSelectedFolder.CDSUrl);
            }

            var newSelectedFolder = previousSelectedFolder.Parent;
            if (newSelectedFolder == null)
            {
                return true;
            }

            if (newSelectedFolder.IsRoot || previousSelectedFolder.IsDeepLink || newSelectedFolder.Children == null || !newSelectedFolder.Children.Any())
            {
                SetSelectedItem(newSelectedFolder, false);
            }
            else if (newSelectedFolder.IsChannel && selectedChannel != null && selectedChannel.IsDorlevikRoot)
            {
                SetSelectedItem(selectedChannel, false);
            }
            else
            {
                // The in-place path reuses the cached children, refreshes their thumbnail sizes
                // only if needed, re-selects the channel when the parent is one, and reports the
                // folder that was left.
                SelectedItem = newSelectedFolder;
                if (SelectedItem.Children != null)
                {
                    await contentImageService.SetRatioAndThumbnailWidthAsNeededAsync(SelectedItem.Children, SelectedItem).ConfigureAwait(true);
                }

                SelectedFolder = SelectedItem;

                if (SelectedItem.IsChannel)
                {
                    setSelectedChannel((ChannelEx)SelectedItem);
                }

                MessagingCenter.Send<object, object>(this, "ZendaNex.PreviousContentItemSelected", previousSelectedFolder);

                await RefreshMediaItemsOnlyCountAsync().ConfigureAwait(false);
            }

            return true;
        }

        /// <summary>
        /// Deep-link search results without children are loaded silently first. Results become the
        /// selected item and folder only while a channel is selected, and then auto-browse. A
        /// non-empty result clears the search suggestion phrase.
        /// </summary>
        private async void ChannelService_SearchComplete(object sender, SearchResultEventArgs e)
        {
            if (e == null || e.SearchResult == null)
            {
                return;
            }

            var searchResults = e.SearchResult;
            if (e.IsDeepLink && searchResults.Children == null)
            {
                await LoadChildrenAsync(searchResults, true, false, true).ConfigureAwait(true);
            }

            if (SelectedChannel != null)
            {
                SelectedItem = searchResults;
                SelectedFolder = SelectedItem;
                
                await RefreshMediaItemsOnlyCountAsync().ConfigureAwait(true);
         
                AutoNavigateTheNextLevel(searchResults, "search");
            }

            if ((searchResults.Children != null) && (searchResults.Children.Count > 0))
            {
                SearchSuggestions.Phrase = null;
            }
        }

        /// <summary>
        /// Looks up the channel by provider ID. An empty ID or an unknown channel returns a
        /// completed task and does nothing.
        /// </summary>
        public Task NavigateToDeepLinkAsync(string providerID, string link)
        {
            if (!string.IsNullOrEmpty(providerID))
            {
                var providerIDChannel = Channels?.FirstOrDefault(c => c.ID == providerID);
                if (providerIDChannel != null)
                {
                    return NavigateToDeepLinkAsync(providerIDChannel as ChannelEx, link);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Selects the channel, then logs in if needed and fetches its children. A login exception
        /// stores a LoadDeepLink post-login action and stops, so
        /// ChannelService_ChannelLoginComplete can resume the link. A null child list stops without
        /// loading. The link lands on a folder, and if that folder holds exactly one media item,
        /// the item is selected.
        /// </summary>
        public async Task NavigateToDeepLinkAsync(ChannelEx channel, string link)
        {
            if (channel == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(link))
            {
                return;
            }

            if (SelectedItem != null && !SelectedItem.IsRoot)
            {
                SelectedItem.Children = new ObservableCollection<IContentItem>();
            }

            IsLoading = true;
            try
            {
                if (!channel.IsAvailable)
                {
                    return;
                }

                // setting selected channel here because after the first login modal
                // dialog this channel may become the selected channel
                setSelectedChannel(channel);

                SelectedItem = channel;
                SelectedFolder = SelectedItem;

                try
                {
                    var channelChildren = await channelService.LoginIfNeededAndGetChannelChildrenAsync(channel, browsingTokenSource?.Token).ConfigureAwait(true);
                    OnPropertyChanged(nameof(SelectedChannel));

                    if (channelChildren == null)
                    {
                        return;
                    }
                }
                catch (MediaBrowsingLoginException)
                {
                    OnPropertyChanged(nameof(SelectedChannelNeedsLogin));

                    // set a post-login action that'll
                    // resume the deeplink here after login
                    channelPostLoginAction = new ChannelPostLoginAction(channel.ID, link, ChannelPostLoginActionType.LoadDeepLink);
                    return;
                }

                await loadDeepLinkAsync(link).ConfigureAwait(true);

                var folderChildren = SelectedFolder?.Children;
                if (folderChildren != null && folderChildren.Count == 1)
                {
                    var item = folderChildren[0];
                    if (!item.IsRoot && !item.IsChannel && !item.IsFolder)
                    {
                        SetSelectedItem(item, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.NavigateToDeepLinkAsync: {ex}");
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Clears the channel before the folder, and only then selects the root.
        /// </summary>
        private void resetSelectedItems()
        {
            setSelectedChannel(null);
            SelectedFolder = null;
            SetSelectedItem(root, false);
        }

        #endregion Methods

        private void HandleMessage_AppLogout()
        {
            resetSelectedItems();
        }

        /// <summary>
        /// The folder is captured before queuing, so the queued reload targets the folder that was
        /// selected when the refresh was asked for. refreshQueued keeps a second refresh from being
        /// queued meanwhile. The base refresh runs in every case.
        /// </summary>
        protected override async Task RefreshAsync(bool silent)
        {
            var folder = SelectedFolder;
            if (folder != null)
            {
                if (!refreshQueued)
                {
                    refreshQueued = true;
                    await TaskQueue.EnqueueAndWaitAsync(async () =>
                    {
                        await LoadChildrenAsync(folder, silent, true, true).ConfigureAwait(true);
                        refreshQueued = false;
                    }).ConfigureAwait(true);
                }
            }
            else
            {
                Logger.Log("WARNING: MediaContent.refreshAsync: Selected folder is null");
            }

            await base.RefreshAsync(silent).ConfigureAwait(false);
        }

        /// <summary>
        /// Stamps the polling clock even when the refresh is skipped. A refresh needs refreshing to
        /// be allowed, or forced, and nothing else loading.
        /// </summary>
        public async Task RefreshSelectedFolderAsync(bool forceRefresh, bool silent)
        {
            lastChannelsLoaded = DateTime.UtcNow;

            if ((canRefresh || forceRefresh) && !IsLoading)
            {
                await RefreshAsync(silent).ConfigureAwait(false);
            }
        }

        public async Task RefreshRootAsync(bool silent)
        {
            await LoadChildrenAsync(Root, silent, true, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Only a change from NotReachable to any reachable status triggers a non-silent refresh of
        /// the selected folder.
        /// </summary>
        protected override async void ReachabilityAndConnectivityService_StatusChanged(object sender, NetworkStatusChangedEventArgs e)
        {
            base.ReachabilityAndConnectivityService_StatusChanged(sender, e);

            if (e.OldStatus == NetworkStatus.NotReachable && e.NewStatus != NetworkStatus.NotReachable)
            {
                await RefreshAsync(false).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Chooses what the masthead shows while the next image loads. Reusing the previous image
        /// needs navigation into one of the previous item's own children, a non-root destination,
        /// and a previous image that is cached when the next one is not. Otherwise it falls back to
        /// the channel masthead. The disk-cache checks wait synchronously on .Result, and any error
        /// is logged.
        /// </summary>
        private void setMastheadLoadingPlaceholder(ContentItemEx previous, ContentItemEx next)
        {
            if (next == previous)
            {
                return;
            }

            try
            {
                if (next != null && previous != null)
                {
                    // don't use any previous image except for in-folder navigation
                    if (previous.Children != null && !previous.Children.Contains(next))
                    {
                        return;
                    }

                    // avoid using images in top-level navigation
                    if (next.IsRoot)
                    {
                        return;
                    }

                    var cachedConfig = ImageService.Instance.Config;
                    var nextImageCached = cachedConfig.DiskCache.ExistsAsync(cachedConfig.MD5Helper.MD5(next.LargeThumbnailMastheadUrl)).Result;
                    var previousImageCached = !nextImageCached && cachedConfig.DiskCache.ExistsAsync(cachedConfig.MD5Helper.MD5(previous.LargeThumbnailMastheadUrl)).Result;

                    if (!nextImageCached && previousImageCached)
                    {
                        MastheadLoadingPlaceholder = previous.LargeThumbnailMastheadUrl;
                        return;
                    }
                }

                if (selectedChannel != null)
                {
                    MastheadLoadingPlaceholder = selectedChannel.MastheadUrl;
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"ERROR: MediaContent.setMastheadLoadingPlaceholder: {ex}");
            }
        }

        /// <summary>
        /// Clears the current item's children unless it is a channel. The link is then loaded into
        /// the selected channel.
        /// </summary>
        private async Task loadDeepLinkAsync(string link)
        {
            if (SelectedItem != null && !SelectedItem.IsChannel)
            {
                SelectedItem.Children = new ObservableCollection<IContentItem>();
            }

            // the link retrieved is already validated by the channel extension file
            // we always land in some folder from there and this folder will be set
            // as if to be navigated into at the next level
            //
            // in other words, we do not land on the item pointed by the link but its parent
            await channelService.LoadDeepLinkAsync(selectedChannel, link).ConfigureAwait(false);
        }

        /// <summary>
        /// Only the root is polled. Once more than five minutes have passed since
        /// lastChannelsLoaded, for example six, a silent refresh runs that is not forced, so it is
        /// skipped while refreshing is blocked. Other views use the base poll.
        /// </summary>
        public override Task PollAsync(bool showLoading)
        {
            if (SelectedItem == root)
            {
                if (DateTime.UtcNow.Subtract(lastChannelsLoaded).TotalMinutes > 5)
                {
                    Logger.Log("INFO: MediaContent.PollAsync: refreshing channels list");

                    return RefreshSelectedFolderAsync(false, true);
                }
            }

            return base.PollAsync(showLoading);
        }

        /// <summary>
        /// IsLoading covers only starting the search. Results arrive through
        /// ChannelService_SearchComplete.
        /// </summary>
        protected override async Task SearchAsync(string searchTerms)
        {
            IsLoading = true;

            try
            {
                if (SelectedItem != null && !SelectedItem.IsChannel)
                {
                    SelectedItem.Children = new ObservableCollection<IContentItem>();
                }

                await channelService.SearchAsync(selectedChannel, searchTerms).ConfigureAwait(true);
                // asynchronously responds via ChannelService_SearchComplete
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// The public back action goes home first when the selection is a top show.
        /// </summary>
        public override Task<bool> GoBackAsync()
        {
            return goBackAsync(true);
        }

        protected override void OpenContentItemDetails(ContentItemEx contentItemEx)
        {
            if (contentItemEx != null)
            {
                analyticsEventTrackerService.LogCustomEvent(
                    "Channels_Channel_Content_Item_Clicked",
                    parameters: new Dictionary<string, object>
                    {
                        {"Channel_ID", contentItemEx.Channel.ID},
                        {"Channel_Name", contentItemEx.Channel.Name},
                        {"Browse_Path", contentItemEx.BuildBrowsePath()},
                        {"Name", contentItemEx.Name},
                        {"Series", contentItemEx.Series},
                        {"Content_ID", contentItemEx.ContentID}
                    });
            }

            base.OpenContentItemDetails(contentItemEx);
        }

        protected override async Task OpenDetailsPageAsync()
        {
            if (!DetailsPage.IsOpen)
            {
                await DetailsPage.OpenAsync(new ContentItemDetailsView()).ConfigureAwait(true);
            }
        }

        protected override async Task CloseDetailsPageAsync()
        {
            if (DetailsPage.IsOpen)
            {
                await DetailsPage.CloseAsync().ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Logs the tap, then, if the channel is unavailable, reloads the root silently and picks
        /// the reloaded instance with the same ID. If it is still unavailable, an alert is shown
        /// and it returns. Channels that need a web-view login enter only if that login succeeds.
        /// channelTapped is raised for every available channel, whether or not it was entered.
        /// </summary>
        protected override async Task ChannelTappedExecuteAsync(IContentItem tappedChannel)
        {
            if (!(tappedChannel is ChannelEx channel))
            {
                return;
            }

            analyticsEventTrackerService.LogCustomEvent(
                "Channels_Channel_Clicked",
                parameters: new Dictionary<string, object>
                {
                    {"Channel_ID", channel.ID},
                    {"Channel_Name", channel.Name}
                });

            if (!channel.IsAvailable)
            {
                await RefreshRootAsync(true).ConfigureAwait(true);

                if (root.Children.FirstOrDefault(c => c.ID == channel.ID) is ChannelEx refreshedChannel)
                {
                    channel = refreshedChannel;
                }
            }

            if (!channel.IsAvailable)
            {
                await alertViewService.ShowAlertAsync(string.Empty, StringResources.ChannelNotAvailableMessage, StringResources.OkAction).ConfigureAwait(true);
                return;
            }

            var enterChannel = !channel.WebViewRequiresLogin;
            if (!enterChannel)
            {
                enterChannel = await channelService.PerformChannelWebViewLoginAsync(channel).ConfigureAwait(true);
            }

            if (enterChannel)
            {
                SelectItem.Execute(channel);
            }

            channelTapped?.Invoke(this, tappedChannel);
        }

        event EventHandler<IContentItem> IMediaContentRecord.ChannelTapped
        {
            add
            {
                channelTapped += value;
            }
            remove
            {
                channelTapped -= value;
            }
        }

        ICommand IMediaContentRecord.RecordFolder => RecordFolder;

        /// <summary>
        /// Assigns SelectedChannel directly, so none of the setSelectedChannel side effects run. No
        /// match sets it to null.
        /// </summary>
        void IMediaContentRecord.SelectChannel(Func<IContentItem, bool> predicate)
        {
            SelectedChannel = Channels?.FirstOrDefault(predicate) as ChannelEx;
        }

        /// <summary>
        /// Sets the item as both the selected item and the media item, and updates the previous and
        /// next neighbors. Its recording-status check is started without waiting for it.
        /// </summary>
        void IMediaContentRecord.SelectMediaItem(ContentItemEx contentItemEx)
        {
            SelectedItem = contentItemEx;
            SelectedMediaItem = contentItemEx;
            UpdatePreviousAndNextMediaItems(contentItemEx);
            if (contentItemEx != null)
            {
                CheckRecordingStatusAsync(contentItemEx);
            }
        }

        Task IMediaContentRecord.OpenDetailsPageAsync()
        {
            return OpenDetailsPageAsync();
        }
    }
}
