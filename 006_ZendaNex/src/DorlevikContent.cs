/*
 * A Xamarin.Forms view model base for browsing channels, categories and content items, with back
 * navigation, content-type filtering and analytics events. The constructor subscribes to
 * channel-service events and the app logout message, and builds the commands the view binds to.
 * Picking a group or folder pushes it onto historyStack, and GoBackAsync pops that stack to
 * restore the previous group or folder, or resets to home when the stack runs out. Derived classes
 * supply RefreshAsync, which the refresh command, home navigation and channel login, logout and
 * profile events all call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ZendaNex.Model;
using ZendaNex.ViewModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Leaves data loading to subclasses through RefreshAsync and overrides MediaContentBase hooks
    /// to add analytics, history tracking and the Dorlevik details page.
    /// </summary>
    public abstract class DorlevikContent : MediaContentBase
    {
        public DorlevikContent()
        {
            // Each handler only reacts to channels whose IsPersonalized is true, because only
            // those change what the home content shows.
            channelService.ChannelLogoutComplete += ChannelService_ChannelLogoutComplete;
            channelService.ChannelLoginComplete += ChannelService_ChannelLoginComplete;
            channelService.ChannelProfileChanged += ChannelService_ChannelProfileChanged;

            // The finally block resets IsRefreshing whether RefreshAsync completes or throws, so
            // the refresh indicator does not stay on after a failure.
            refreshCommand = new AsyncCommand(async () =>
            {
                try
                {
                    logger.LogInformation("RefreshAsync: Refresh command executed");
                    // ConfigureAwait(true) resumes on the captured context, so IsRefreshing is set
                    // on the same context that started the command.
                    await RefreshAsync().ConfigureAwait(true);
                }
                finally
                {
                    IsRefreshing = false;
                }
            });
            
            SearchSuggestions = new SearchSuggestionsViewModel("https://ss.search-suggestions.example/v1/all/");

            dismissBrokenChannelsMessage = new Command(() =>
            {
                BrokenChannelsMessageDismissed = true;
            });
            
            showSearchBox = new Command<bool>((p) =>
            {
                SearchBoxVisible = p;
            });

            // Clears the three selections before the history, because the SelectedGroup setter
            // pushes only non-null groups; setting it to null adds nothing, and the stack is then
            // emptied.
            goHome = new Command(() => {
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Home_Clicked");

                SelectedGroup = null;
                SelectedItem = null;
                SelectedFolder = null;

                historyStack.Clear();

                ApplyContentFilter(DorlevikContentTypeFilter.All);

                // The flag is cleared before the refresh starts, so a deferred refresh runs once.
                // RefreshAsync is not awaited here, so the command returns before loading ends.
                if(RootNeedsToRefresh)
                {
                    RootNeedsToRefresh = false;
                    RefreshAsync();
                }
            });

            // With history and selections cleared, GoBackAsync takes its empty-history branch and
            // pops the navigation page. If the details page is open, it closes that page instead.
            exit= new Command(async() => {
                historyStack.Clear();

                SelectedGroup = null;
                SelectedItem = null;
                SelectedFolder = null;

                await GoBackAsync().ConfigureAwait(true);
            });

            // p.Name is read before the assignment, so the command expects a non-null group.
            // Setting SelectedGroup also pushes the group onto historyStack.
            selectCategory = new Command<DorlevikContentItemsGroupViewModel>((p) =>
            {
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Category_Item_Clicked", new Dictionary<string, object>
                {
                    { "Category_Name", p.Name }
                });

                SelectedGroup = p;
            });

            filterContent = new Command<DorlevikContentTypeFilter>((filter) =>
            {
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Filter_Clicked", new Dictionary<string, object>
                {
                    { "Filter_Name", filter.ToString() }
                });

                ApplyContentFilter(filter);
            });

            this.OpenChannelSettings = new Command(() =>
            {
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Setup_Clicked");
                // Both settings pages reuse the application's binding context and are pushed
                // without animation.
                Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new ChannelSettingsPage(){BindingContext = Application.Current.BindingContext}, false);
            });

            this.OpenAccountSettings = new Command(() =>
            {
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Settings_Clicked");
                Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new AccountPage(){BindingContext = Application.Current.BindingContext}, false);
            });

            // Makes the tapped breadcrumb the current item and folder, and pushes it so a later
            // GoBackAsync treats it as the current entry. It is pushed even when it is not a
            // folder.
            this.SelectBreadcrumb = new Command<IContentItem>((p) =>
            {
                this.SelectedItem = p;
                this.SelectedFolder = p;
                this.historyStack.Push(p);
            });

            // On app logout the view returns home if something is selected; it does not refresh.
            Xamarin.Forms.MessagingCenter.Subscribe<object>(this, "ZendaNex.AppLogOut", (x) => HandleMessage_AppLogout());
        }

        /// <summary>
        /// Loads channel and category data; each subclass implements it.
        /// </summary>
        abstract public Task RefreshAsync();

        /// <summary>
        /// Field initializers run before the constructor body, so these services are already
        /// resolved when the constructor subscribes to channelService.
        /// </summary>
        private readonly ILogger logger = Host.Services.GetRequiredService<ILogger<DorlevikContent>>();
        private readonly IChannelService channelService = Host.Services.GetRequiredService<IChannelService>();
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();
        private readonly IUserStoreService userStoreService = Host.Services.GetRequiredService<IUserStoreService>();
        private readonly IAlertView alertViewService = Host.Services.GetRequiredService<IAlertView>();

        /// <summary>
        /// Channels, ChannelsUnsorted and Categories keep one instance and are exposed read-only.
        /// The active, inactive and broken collections can be replaced through setters that raise
        /// change notification.
        /// </summary>
        private readonly ObservableCollection<ChannelEx> channels = new ObservableCollection<ChannelEx>();
        private readonly ObservableCollection<ChannelEx> channelsUnsorted = new ObservableCollection<ChannelEx>();
        private ObservableCollection<ChannelEx> brokenChannels = new ObservableCollection<ChannelEx>();
        private ObservableCollection<ChannelEx> activeChannels = new ObservableCollection<ChannelEx>();
        private ObservableCollection<ChannelEx> inActiveChannels = new ObservableCollection<ChannelEx>();
        private readonly ObservableCollection<DorlevikCategoryViewModel> categories = new ObservableCollection<DorlevikCategoryViewModel>();

        private readonly ICommand dismissBrokenChannelsMessage;
        private readonly ICommand selectCategory;
        private readonly ICommand filterContent;
        private readonly ICommand refreshCommand;
        private readonly ICommand showSearchBox;
        private readonly ICommand goHome;
        private readonly ICommand exit;
 
        /// <summary>
        /// Set by the dismiss command; nothing in this class sets it back to false.
        /// </summary>
        private bool brokenChannelsMessageDismissed = false;
        private DorlevikContentItemsGroupViewModel selectedGroup;
        private DorlevikContentTypeFilter contentTypeFilter = DorlevikContentTypeFilter.All;
        private bool searchBoxVisible = false;
        /// <summary>
        /// Set elsewhere to defer a refresh until the user returns to the root; goHome and
        /// GoBackAsync consume it.
        /// </summary>
        private bool rootNeedsToRefresh = false;

        /// <summary>
        /// Holds groups (DorlevikContentItemsGroupViewModel) and content items (IContentItem).
        /// GoBackAsync treats these two types differently.
        /// </summary>
        private readonly Stack<object> historyStack = new Stack<object>();

        public ObservableCollection<ChannelEx> Channels => this.channels;
        public ObservableCollection<ChannelEx> ChannelsUnsorted => this.channelsUnsorted;

        public ObservableCollection<ChannelEx> ActiveChannels
        {
            get { return this.activeChannels; }
            set { this.SetField(ref this.activeChannels, value); }
        }

        public ObservableCollection<ChannelEx> InActiveChannels
        {
            get { return this.inActiveChannels; }
            set { this.SetField(ref this.inActiveChannels, value); }
        }

        public ObservableCollection<ChannelEx> BrokenChannels
        {
            get { return this.brokenChannels; }
            set { this.SetField(ref this.brokenChannels, value); }
        }

        public ObservableCollection<DorlevikCategoryViewModel> Categories => this.categories;

        public ICommand GoHome => this.goHome;
        public ICommand Exit => this.exit;
        public ICommand ShowSearchBox => this.showSearchBox;
        public ICommand DismissBrokenChannelsMessage => this.dismissBrokenChannelsMessage;
        public ICommand RefreshCommand => this.refreshCommand;
        public ICommand SelectCategory => this.selectCategory;
        public ICommand FilterContent => this.filterContent;
        public ICommand OpenChannelSettings { get; set; }
        public ICommand OpenAccountSettings { get; set; }
        public ICommand SelectBreadcrumb { get; set; }

        public DorlevikContentTypeFilter ContentTypeFilter
        {
            get
            {
                return this.contentTypeFilter;
            }
            set
            {
                this.SetField(ref contentTypeFilter, value);
            }
        }
        
        /// <summary>
        /// Item and folder are cleared only when the group actually changes. A non-null group is
        /// pushed every time it is assigned, even when unchanged. GoBackAsync relies on this to
        /// keep the restored group on top as the current entry.
        /// </summary>
        public DorlevikContentItemsGroupViewModel SelectedGroup
        {
            get
            {
                return this.selectedGroup;
            }
            set
            {
                if(this.SetField(ref this.selectedGroup, value))
                {
                    this.SelectedItem = null;
                    this.SelectedFolder = null;
                }
                
                // Example: stack [G1, F1] (top last). Going back pops F1, then pops G1 and assigns
                // it, which pushes G1 again, leaving [G1]. The next back empties the stack and
                // returns home.
                if(this.selectedGroup != null)
                {
                    this.historyStack.Push(this.selectedGroup);
                }
            }
        }

        /// <summary>
        /// Both checks allow a null collection, because the setters can assign null.
        /// </summary>
        public bool HasBrokenChannels => this.brokenChannels != null && this.brokenChannels.Count > 0;
        public bool HasActiveChannels => this.activeChannels != null && this.activeChannels.Count > 0;
        public bool HasActiveOrBrokenChannels => this.HasActiveChannels || this.HasBrokenChannels;

        public bool BrokenChannelsMessageDismissed
        {
            get { return this.brokenChannelsMessageDismissed; }
            set { this.SetField(ref this.brokenChannelsMessageDismissed, value); }
        }

        public bool SearchBoxVisible
        {
            get { return this.searchBoxVisible; }
            set { this.SetField(ref this.searchBoxVisible, value); }
        }

        public bool RootNeedsToRefresh
        {
            get { return this.rootNeedsToRefresh; }
            set { this.SetField(ref this.rootNeedsToRefresh, value); }
        }
        
        /// <summary>
        /// Pushes the filter down to every category and to the selected group, so lists outside
        /// Categories also pick up the new filter.
        /// </summary>
        public void ApplyContentFilter(DorlevikContentTypeFilter filter)
        {
            this.ContentTypeFilter = filter;

            foreach(var category in this.Categories)
            {
                category.ContentTypeFilter = filter;
            }

            if(this.SelectedGroup != null)
            {
                this.SelectedGroup.ContentTypeFilter = filter;
            }
        }

        /// <summary>
        /// Returns false only when it pops this page off the navigation stack. Every other path
        /// handles the back action inside the view and returns true. The open details page is
        /// checked first, then an empty history, then the stack entries.
        /// </summary>
        public override async Task<bool> GoBackAsync()
        {
            logger.LogInformation("GoBackAsync");

            // Closing details restores SelectedItem to the folder it was opened from; historyStack
            // is left as it is.
            if (DorlevikDetailsPage.IsOpen == true)
            {
                await DorlevikDetailsPage.CloseAsync();

                this.SetSelectedMediaItem(null);

                this.SelectedItem = this.SelectedFolder;

                return true;
            }

            // An empty history with nothing selected means the user is at the root, so the page
            // itself is popped. An empty history with a selection falls back to goHome.
            if(historyStack.Count == 0)
            {
                if(this.SelectedGroup == null && this.SelectedItem == null && this.SelectedFolder == null)
                {
                    await Application.Current.MainPage.Navigation.PopAsync(false);
                    return false;
                }
                else
                {
                    this.goHome.Execute(null);
                    return true;
                }
            }

            //pop and discard current element, not needed.
            historyStack.Pop();

            // now inspect what we have next
            if (historyStack.Count == 0) // no elements left in history, return to home
            {
                // Same reset as goHome, except that the deferred refresh is awaited here.
                SelectedGroup = null;
                SelectedItem = null;
                SelectedFolder = null;

                ApplyContentFilter(DorlevikContentTypeFilter.All);

                if(this.RootNeedsToRefresh)
                {
                    this.RootNeedsToRefresh = false;
                    await this.RefreshAsync();
                }
                
                return true;
            }
            else
            {
                // we have something in history, lets pop it and see what it is
                var item = historyStack.Pop();

                // Assigning SelectedGroup pushes the group back on, so it becomes the current
                // entry again.
                if(item is DorlevikContentItemsGroupViewModel)
                {  
                    SelectedGroup = item as DorlevikContentItemsGroupViewModel;
                    SelectedItem = null;
                    SelectedFolder = null;

                    return true;
                }
                else if(item is IContentItem)
                {
                    // An expired item is skipped by calling GoBackAsync again. That call discards
                    // the next entry as current and inspects the one below it.
                    if(item is ContentItemEx && (item as ContentItemEx).Expired)
                    {
                        return await this.GoBackAsync();
                    }

                    // A folder is pushed back as the current entry. A non-folder goes through
                    // SetSelectedItem with autoBrowse false, and the override pushes only folders,
                    // so a non-folder is not re-added.
                    if((item as IContentItem).IsFolder)
                    {
                        this.SelectedItem = item as IContentItem;
                        this.SelectedFolder = item as IContentItem;
                        historyStack.Push(this.SelectedItem);
                    }
                    else
                    {
                        this.SetSelectedItem(item as IContentItem, false);
                    }

                    return true;
                }
            }

            // Reached only for a stack entry that is neither a group nor an IContentItem.
            return true;
        }

        /// <summary>
        /// Logs the analytics event, then delegates the actual selection to the base class.
        /// </summary>
        protected override void UpNextSelectExecute()
        {
            analyticsEventTrackerService.LogCustomEvent("Dorlevik_Channel_Content_Item_Up_Next_Clicked");
            base.UpNextSelectExecute();
        }

        protected override void PreviousSelectExecute()
        {
            analyticsEventTrackerService.LogCustomEvent("Dorlevik_Channel_Content_Item_Previous_Clicked");
            base.PreviousSelectExecute();
        }

        /// <summary>
        /// The analytics event needs a non-null item and reads its Channel. The watch count and the
        /// base call run even when contentItemEx is null.
        /// </summary>
        protected override void WatchNowExecute(ContentItemEx contentItemEx)
        {
            if(contentItemEx != null)
            {
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Channel_Content_Item_Watch_Now_Clicked", new Dictionary<string, object>
                {
                    { "Category_Name", this.selectedGroup?.Name },
                    { "Channel_ID", contentItemEx.Channel.ID },
                    { "Channel_Name", contentItemEx.Channel.Name },
                    { "Browse_Path", contentItemEx.BuildBrowsePath(false) },
                        
                    { "Name", contentItemEx.Name },
                    { "Series", contentItemEx.Series },
                    { "Content_ID", contentItemEx.ContentID }
                });
            }
            
            this.userStoreService.IncrementWatchNowCount();

            base.WatchNowExecute(contentItemEx);
        }

        /// <summary>
        /// The base selection runs first; only folders are then recorded in history, so GoBackAsync
        /// can return to them.
        /// </summary>
        protected override void SetSelectedItem(IContentItem item, bool autoBrowse)
        {
            base.SetSelectedItem(item, autoBrowse);

            if(item?.IsFolder == true)
            {
                this.historyStack.Push(item);
            }
        }

        /// <summary>
        /// Taps on anything other than ChannelEx are ignored. An unavailable channel shows an
        /// alert, and a channel needing web-view login starts that login. Only the remaining case
        /// opens the channel through SelectItem.
        /// </summary>
        protected override async Task ChannelTappedExecuteAsync(IContentItem tappedChannel)
        {
            if (!(tappedChannel is ChannelEx channel))
                return;

            this.analyticsEventTrackerService.LogCustomEvent("Dorlevik_Channel_Clicked", new Dictionary<string, object>
            {
                { "Channel_ID", channel.ID },
                { "Channel_Name", channel.Name }
            });

            if (!channel.IsAvailable)
            {
                await this.alertViewService.ShowAlertAsync(string.Empty, StringResources.ChannelNotAvailableMessage, StringResources.OkAction);
                return;
            }

            if (channel.WebViewRequiresLogin)
            {
                // The method returns after login without opening the channel; any refresh comes
                // later through ChannelLoginComplete.
                await this.channelService.PerformChannelWebViewLoginAsync(channel).ConfigureAwait(true);
                return;
            }

            this.SelectItem.Execute(channel);
        }

        /// <summary>
        /// Logs the item with the current category name and browse path before the base class opens
        /// the details.
        /// </summary>
        protected override void OpenContentItemDetails(ContentItemEx contentItemEx)
        {
            if(contentItemEx != null)
            {
                analyticsEventTrackerService.LogCustomEvent("Dorlevik_Channel_Content_Item_Clicked", new Dictionary<string, object>
                {
                    { "Category_Name", this.selectedGroup?.Name },
                    { "Channel_ID", contentItemEx.Channel.ID },
                    { "Channel_Name", contentItemEx.Channel.Name },
                    { "Browse_Path", contentItemEx.BuildBrowsePath(false) },
                        
                    { "Name", contentItemEx.Name },
                    { "Series", contentItemEx.Series },
                    { "Content_ID", contentItemEx.ContentID }
                });
            }

            base.OpenContentItemDetails(contentItemEx);
        }

        /// <summary>
        /// Opens the page only when it is closed, so repeated calls do not stack details pages.
        /// </summary>
        protected async override Task OpenDetailsPageAsync()
        {
            if (DorlevikDetailsPage.IsOpen == false)
            {
                await DorlevikDetailsPage.OpenAsync(this).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Closes only when open, mirroring OpenDetailsPageAsync.
        /// </summary>
        protected async override Task CloseDetailsPageAsync()
        {
            if (DorlevikDetailsPage.IsOpen == true)
            {
                await DorlevikDetailsPage.CloseAsync().ConfigureAwait(true);
            }
        }

        /// <summary>
        /// async void because it is an event handler. It refreshes only after a successful login to
        /// a personalized channel.
        /// </summary>
        private async void ChannelService_ChannelLoginComplete(object sender, ChannelLoginEventArgs e)
        {
            if(e.Success == true)
            {
                if(e.Channel?.IsPersonalized == true)
                {
                    this.logger.LogInformation("ChannelService_ChannelLoginComplete: refreshing");
                    await this.GoHomeIfNeededAndRefreshAsync().ConfigureAwait(true);
                }
            }
        }

        /// <summary>
        /// Unlike login, no success flag is checked; any logout event for a personalized channel
        /// triggers the refresh.
        /// </summary>
        private async void ChannelService_ChannelLogoutComplete(object sender, ChannelLogoutEventArgs e)
        {
            if(e.Channel?.IsPersonalized == true)
            {
                this.logger.LogInformation("ChannelService_ChannelLogoutComplete: refreshing");
                await this.GoHomeIfNeededAndRefreshAsync().ConfigureAwait(true);
            }
        }

        private async void ChannelService_ChannelProfileChanged(object sender, ChannelProfileChangedEventArgs e)
        {
            if(e.Channel?.IsPersonalized == true)
            {
                this.logger.LogInformation("ChannelService_ChannelProfileChanged: refreshing");
                await this.GoHomeIfNeededAndRefreshAsync().ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Navigates home only when a group or folder is selected, then awaits RefreshAsync in
        /// every case, so the root shows the new data.
        /// </summary>
        public async Task GoHomeIfNeededAndRefreshAsync()
        {
            if (this.SelectedGroup != null || this.SelectedFolder != null)
            {
                this.GoHome.Execute(null);
            }

            await this.RefreshAsync().ConfigureAwait(true); ;
        }

        /// <summary>
        /// Same home check as GoHomeIfNeededAndRefreshAsync, but with no refresh after it.
        /// </summary>
        private void HandleMessage_AppLogout()
        {
            if (this.SelectedGroup != null || this.SelectedFolder != null)
            {
                this.GoHome.Execute(null);
            }
        }
    }
}
