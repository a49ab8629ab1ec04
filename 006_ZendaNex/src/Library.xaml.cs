/*
 * Code-behind for a sliding library panel with three tabs (cloud, device and home), each of which
 * shows a list. Tapping a tab logs an analytics event and sets SelectedView. The RequestFocus
 * command sends focus to the selected tab's list when SelectedItem is set, and otherwise to that
 * tab's button after scrolling every list back to its first item. invalidateNextFocusDownBindings
 * points down-navigation from the tab buttons and the settings icon at the current list. The tab
 * icons are hidden whenever the visible tab buttons, measured with icons shown, would not fit in
 * the tabs layout.
 */
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Library : SlidingContentView
    {
        /// <summary>
        /// Phones get 42 and every other idiom gets 82.
        /// </summary>
        public static int DescriptionNotExpandedHeight => Device.Idiom == TargetIdiom.Phone ? 42 : 82;

        /// <summary>
        /// Resolved once per instance from Host.Services; GetRequiredService throws if no
        /// IAnalyticsEventTracker is registered, so construction would fail.
        /// </summary>
        private readonly IAnalyticsEventTracker analyticsEventTrackerService = Host.Services.GetRequiredService<IAnalyticsEventTracker>();

        public Library()
        {
            InitializeComponent();

            // Phones get a tighter padding of 6 on the library element.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                library.Padding = 6;
            }

            // The rows of the cloud, home and live search lists are built in code.
            cloudItemsView.ItemTemplate = new DataTemplate(CreateLibraryItemCell);
            // Each home row template is handed the home list and this Library through
            // parentValues.
            homeItemsView.ItemTemplate = new DataTemplate(() => new HomeItemTemplate { parentValues = new object[] { homeItemsView, this } }.LoadDataTemplate());
            realTimeSearchListView.ItemTemplate = CreateRealTimeSearchItemTemplate();

            // The command's integer parameter is forwarded as the focus timeout to requestFocus.
            RequestFocus = new Command<int>(n => requestFocus(n));
        }

        public int CloudButtonID
        {
            get { return (int)GetValue(CloudButtonIDProperty); }
            set { SetValue(CloudButtonIDProperty, value); }
        }

        public int DeviceButtonID
        {
            get { return (int)GetValue(DeviceButtonIDProperty); }
            set { SetValue(DeviceButtonIDProperty, value); }
        }
        public int DownloadButtonID
        {
            get { return (int)GetValue(DownloadButtonIDProperty); }
            set { SetValue(DownloadButtonIDProperty, value); }
        }

        public int PlayButtonID
        {
            get { return (int)GetValue(PlayButtonIDProperty); }
            set { SetValue(PlayButtonIDProperty, value); }
        }

        public LibraryViewMode SelectedView
        {
            get { return (LibraryViewMode)GetValue(SelectedViewProperty); }
            set { SetValue(SelectedViewProperty, value); }
        }

        public int ItemsCount
        {
            get { return (int)GetValue(ItemsCountProperty); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
        }

        public int SelectedCloudItemIndex
        {
            get { return (int)GetValue(SelectedCloudItemIndexProperty); }
        }

        /// <summary>
        /// With items, all four controls bind NextFocusDown to the ID of the list for SelectedView;
        /// for example, Device with ItemsCount 3 binds them to localItemsView. Any value that is
        /// neither Cloud nor Device, Home included, maps to homeItemsView. With zero items, each
        /// control binds to its own ID, so moving down leaves focus in place.
        /// </summary>
        private static void invalidateNextFocusDownBindings(object bindable)
        {
            Library library = bindable as Library;
            // A bindable that is not a Library is only logged; no bindings change.
            if (library == null)
            {
                Logger.Log($"WARNING: {nameof(Library)}.{nameof(invalidateNextFocusDownBindings)}: 'library' is null");
                return;
            }

            if (library.ItemsCount > 0)
            {
                IBaseNavigation nextFocus;
                if (library.SelectedView == LibraryViewMode.Cloud)
                {
                    nextFocus = library.cloudItemsView;
                }
                else if (library.SelectedView == LibraryViewMode.Device)
                {
                    nextFocus = library.localItemsView;
                }
                else
                {
                    nextFocus = library.homeItemsView;
                }
                setNextFocusDownBinding(library.cloudButton, CustomButton.NextFocusDownProperty, nextFocus);
                setNextFocusDownBinding(library.homeButton, CustomButton.NextFocusDownProperty, nextFocus);
                setNextFocusDownBinding(library.deviceButton, CustomButton.NextFocusDownProperty, nextFocus);
                setNextFocusDownBinding(library.settingsIcon, BaseButton.NextFocusDownProperty, nextFocus);
            }
            else
            {
                setNextFocusDownBinding(library.cloudButton, CustomButton.NextFocusDownProperty, library.cloudButton);
                setNextFocusDownBinding(library.homeButton, CustomButton.NextFocusDownProperty, library.homeButton);
                setNextFocusDownBinding(library.deviceButton, CustomButton.NextFocusDownProperty, library.deviceButton);
                setNextFocusDownBinding(library.settingsIcon, BaseButton.NextFocusDownProperty, library.settingsIcon);
            }
        }

        /// <summary>
        /// Because this is a binding on the source's ID rather than a copied value, NextFocusDown
        /// follows later changes to that ID.
        /// </summary>
        private static void setNextFocusDownBinding(BindableObject bindableObject, BindableProperty bindableProperty, IBaseNavigation source)
        {
            bindableObject.SetBinding(bindableProperty, new Binding(nameof(BaseFrame.ID), source: source));
        }

        /// <summary>
        /// Each tab handler logs its own analytics event before switching SelectedView.
        /// </summary>
        private void setCloudSelectedItem(object sender, System.EventArgs e)
        {
            analyticsEventTrackerService.LogCustomEvent("Library_Cloud_Clicked");
            SelectedView = LibraryViewMode.Cloud;
        }

        private void setDeviceSelectedItem(object sender, System.EventArgs e)
        {
            analyticsEventTrackerService.LogCustomEvent("Library_Device_Clicked");
            SelectedView = LibraryViewMode.Device;
        }

        private void setHomeSelectedItem(object sender, System.EventArgs e)
        {
            analyticsEventTrackerService.LogCustomEvent("Library_Home_Clicked");
            SelectedView = LibraryViewMode.Home;
        }

        /// <summary>
        /// Null-conditional calls make these focus requests do nothing while the target field is
        /// null; the timeout defaults to 1000.
        /// </summary>
        private void requestLocalItemsFocus(int timeout = 1000)
        {
            localItemsView?.RequestFocus(timeout);
        }

        private void requestCloudItemsFocus(int timeout = 1000)
        {
            cloudItemsView?.RequestFocus(timeout);
        }

        private void requestHomeItemsFocus(int timeout = 1000)
        {
            homeItemsView?.RequestFocus(timeout);
        }

        /// <summary>
        /// Before focusing a tab button, all lists are scrolled back to their start.
        /// </summary>
        private void requestDeviceButtonFocus(int timeout = 1000)
        {
            resetListViews();
            deviceButton?.RequestFocus(timeout);
        }

        private void requestCloudButtonFocus(int timeout = 1000)
        {
            resetListViews();
            cloudButton?.RequestFocus(timeout);
        }

        private void requestHomeButtonFocus(int timeout = 1000)
        {
            resetListViews();
            homeButton?.RequestFocus(timeout);
        }

        /// <summary>
        /// A non-null SelectedItem sends focus into the selected tab's list; otherwise focus goes
        /// to that tab's button. A SelectedView outside the three cases does nothing.
        /// </summary>
        private void requestFocus(int timeout = 1000)
        {
            switch (SelectedView)
            {
                case LibraryViewMode.Cloud:
                    if (SelectedItem != null)
                    {
                        requestCloudItemsFocus(timeout);
                    }
                    else
                    {
                        requestCloudButtonFocus(timeout);
                    }
                    break;
                case LibraryViewMode.Device:
                    if (SelectedItem != null)
                    {
                        requestLocalItemsFocus(timeout);
                    }
                    else
                    {
                        requestDeviceButtonFocus(timeout);
                    }
                    break;
                case LibraryViewMode.Home:
                    if (SelectedItem != null)
                    {
                        requestHomeItemsFocus(timeout);
                    }
                    else
                    {
                        requestHomeButtonFocus(timeout);
                    }
                    break;
            }
        }

        public ICommand RequestFocus
        {
            get { return (ICommand)GetValue(RequestFocusProperty); }
            set { SetValue(RequestFocusProperty, value); }
        }

        /// <summary>
        /// Only sources that are an IList with at least one element are scrolled to index 0; empty
        /// or non-IList sources are skipped.
        /// </summary>
        private void resetListViews()
        {
            if (localItemsView.ItemsSource is System.Collections.IList list &&
                list.Count > 0)
            {
                localItemsView.ScrollTo(list[0]);
            }

            if (cloudItemsView.ItemsSource is System.Collections.IList list1 &&
                list1.Count > 0)
            {
                cloudItemsView.ScrollTo(list1[0]);
            }

            if (homeItemsView.ItemsSource is System.Collections.IList list2 &&
                list2.Count > 0)
            {
                homeItemsView.ScrollTo(list2[0]);
            }
        }

        /// <summary>
        /// Only width or visibility changes on the home button trigger a recheck of the icon
        /// layout.
        /// </summary>
        private void homeButtonPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.WidthProperty.PropertyName ||
                e.PropertyName == VisualElement.IsVisibleProperty.PropertyName)
            {
                hideTabsIconsIfNeeded();
            }
        }

        private void ontabsStackLayoutSizeChanged(object sender, System.EventArgs e)
        {
            hideTabsIconsIfNeeded();
        }

        private void hideTabsIconsIfNeeded()
        {
            bool areImagesVisible;
            // If the layout has no positive width yet, or the home button is hidden or has width
            // -1, the check is skipped and icons stay visible.
            if (tabsStackLayout.Width > 0  &&
                homeButton.IsVisible && homeButton.Width > -1)
            {
                // Worked example: layout width 300, cloud and device visible at 120 wide with 5+5
                // margins each, home hidden, icons visible, gives tabsWidth 260. Since 300 > 260,
                // the icons show.
                double tabsWidth = 0;
                List<CustomButton> buttons = new List<CustomButton> { cloudButton, deviceButton, homeButton };
                foreach (CustomButton button in buttons)
                {
                    if (button.IsVisible)
                    {
                        tabsWidth += button.Width + button.Margin.Left + button.Margin.Right;
                        // When an icon is currently hidden, its ImageWidthRequest plus
                        // ElementsSpacing is added back, so the sum estimates the width with icons
                        // shown. In the example, hidden 24-wide icons with spacing 8 on both
                        // buttons give 260 + 64 = 324, which is not below 300, so the icons stay
                        // hidden.
                        if (!button.IsImageVisible && button.ImageWidthRequest > -1)
                        {
                            tabsWidth += button.ImageWidthRequest + button.ElementsSpacing;
                        }
                    }
                }

                // Icons show only when the layout is strictly wider than the summed width.
                areImagesVisible = tabsStackLayout.Width > tabsWidth;
            }
            else
            {
                areImagesVisible = true;
            }

            // All three buttons always get the same icon visibility.
            cloudButton.IsImageVisible = deviceButton.IsImageVisible = homeButton.IsImageVisible = areImagesVisible;
        }
    }
}
