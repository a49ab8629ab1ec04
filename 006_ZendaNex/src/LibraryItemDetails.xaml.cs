/*
 * Manages a library item's details panel. On Android TV it steers D-pad focus between the play,
 * download and back buttons; elsewhere it collapses or expands the description label. OnAppearing
 * and OnDisappearing attach and detach the orientation handler, so they need to be called in
 * pairs. Orientation changes, text changes and the more-button toggle all lead to
 * invalidateDescriptionLabelSize. The label's size-changed handler decides whether the text is
 * tall enough to be expandable. Focus moves also retarget the back button's right and down
 * neighbours to the button that gets focus.
 */
using System;
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LibraryItemDetails : ItemDetailsView, IItemDetails
    {
        /// <summary>
        /// Resolved once per instance from the service container; GetRequiredService throws if
        /// IDeviceInfo is not registered.
        /// </summary>
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public LibraryItemDetails()
        {
            InitializeComponent();

            if (deviceInfoService.IsAndroidTV)
            {
                // Only on Android TV does the view watch the download button, so focus can be
                // moved if that button hides while focused.
                downloadButton.PropertyChanged += downloadButton_PropertyChanged;
            }
        }

        public bool AutoFocusPlayButton
        {
            get { return (bool)GetValue(AutoFocusPlayButtonProperty); }
            set { SetValue(AutoFocusPlayButtonProperty, value); }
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

        public int BackButtonID
        {
            get { return (int)GetValue(BackButtonIDProperty); }
            set { SetValue(BackButtonIDProperty, value); }
        }

        private void downloadButton_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A hidden button that still holds D-pad focus would leave focus nowhere, so focus
            // moves to play and the back button's right and down navigation follows it.
            if (e.PropertyName == IsVisibleProperty.PropertyName && !downloadButton.IsVisible && downloadButton.IsDpadFocused)
            {
                playButton.RequestFocus(500);

                BackButtonNextFocusRightID = PlayButtonID;
                BackButtonNextFocusDownID = PlayButtonID;
            }
        }

        public void OnAppearing()
        {
            deviceInfoService.OrientationChanged += orientationChange;
            // Uses a 200 ms timeout instead of the 1000 ms default of RequestFocus.
            RequestFocus(200);
        }

        public void OnDisappearing()
        {
            deviceInfoService.OrientationChanged -= orientationChange;
        }

        private void orientationChange(object sender, DeviceOrientation e)
        {
            invalidateDescriptionLabelSize();
        }

        private void moreButtonTapped(object sender, EventArgs e)
        {
            IsExpanded = !IsExpanded;

            invalidateDescriptionLabelSize();
        }

        private void onDescriptionLabelSizeChanged(object sender, EventArgs e)
        {
            if (!deviceInfoService.IsAndroidTV)
            {
                // The text counts as expandable once its measured height reaches the collapsed
                // limit, and while collapsed the label is clamped to that limit.
                IsExpandable = descriptionLabel.Height >= Library.DescriptionNotExpandedHeight;

                if (IsExpandable && !IsExpanded)
                {
                    descriptionLabel.HeightRequest = Library.DescriptionNotExpandedHeight;
                }
            }
        }

        public void onDescriptionLabelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Xamarin.Forms.Label.TextProperty.PropertyName)
            {
                invalidateDescriptionLabelSize();
            }
        }

        private void invalidateDescriptionLabelSize()
        {
            if (!deviceInfoService.IsAndroidTV)
            {
                if (IsExpanded || !IsExpandable)
                {
                    // A HeightRequest of -1 clears the explicit height, so the label sizes to its
                    // full text.
                    descriptionLabel.HeightRequest = -1;
                }
                else
                {
                    descriptionLabel.HeightRequest = Library.DescriptionNotExpandedHeight;
                }
            }
        }

        private void castButtonTouch(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                // iOS touch feedback dims both the button and its icon to 30 percent opacity until
                // castButtonReleased restores them to 1.
                castButton.Opacity = castIcon.Opacity = .3;
            }
        }

        private void castButtonReleased(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                castButton.Opacity = castIcon.Opacity = 1;
            }
        }

        /// <summary>
        /// Does nothing off Android TV. AutoFocusPlayButton picks play or download as the focus
        /// target, and the back button's right and down focus are pointed at that same button so
        /// the D-pad path stays consistent.
        /// </summary>
        public void RequestFocus(int timeout = 1000)
        {
            if (deviceInfoService.IsAndroidTV)
            {
                if (AutoFocusPlayButton)
                {
                    playButton.RequestFocus(timeout);

                    BackButtonNextFocusRightID = PlayButtonID;
                    BackButtonNextFocusDownID = PlayButtonID;
                }
                else
                {
                    downloadButton.RequestFocus(timeout);

                    BackButtonNextFocusRightID = DownloadButtonID;
                    BackButtonNextFocusDownID = DownloadButtonID;
                }
            }
        }
    }
}
