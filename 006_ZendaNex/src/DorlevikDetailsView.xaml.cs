/*
 * Shows item details with a description label that can be collapsed to a fixed height and expanded
 * by a tap. Text changes, taps and orientation changes reset the label's height request, and the
 * label's size-changed handler then checks whether it is tall enough to collapse. Android TV skips
 * this sizing logic. OnAppearing and OnDisappearing should be paired so the orientation handler is
 * added and removed once each.
 */
using System;
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZendaNex.Model;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikDetailsView : ItemDetailsView, IItemDetails
    {
        /// <summary>
        /// Resolved when the view is constructed; GetRequiredService throws if no IDeviceInfo is
        /// registered.
        /// </summary>
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public DorlevikDetailsView()
        {
            InitializeComponent();
        }

        public bool IsInDetailsPage
        {
            get { return (bool)GetValue(IsInDetailsPageProperty); }
            set { SetValue(IsInDetailsPageProperty, value); }
        }

        public void OnAppearing()
        {
            deviceInfoService.OrientationChanged += orientationChange;
        }

        public void OnDisappearing()
        {
            // Detaching stops orientation events from resizing a view that is no longer shown.
            deviceInfoService.OrientationChanged -= orientationChange;
        }

        private void orientationChange(object sender, ZendaNex.Model.DeviceOrientation e)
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
            if (deviceInfoService.IsAndroidTV)
            {
                return;
            }

            // A label at or above the collapsed height counts as expandable, so the more button
            // has something to reveal.
            IsExpandable = descriptionLabel.Height >= descriptionNotExpandedHeight;

            if (IsExpandable && !IsExpanded)
            {
                // The label is clamped only while collapsed; an expanded label keeps its natural
                // height.
                descriptionLabel.HeightRequest = descriptionNotExpandedHeight;
            }
        }

        public void onDescriptionLabelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Label.TextProperty.PropertyName)
            {
                invalidateDescriptionLabelSize();
            }
        }

        void invalidateDescriptionLabelSize()
        {
            if (deviceInfoService.IsAndroidTV)
            {
                return;
            }
            
            if (IsExpanded || !IsExpandable)
            {
                // Setting -1 clears the request so the label measures its full text, and any
                // resulting size change repeats the expandable check.
                descriptionLabel.HeightRequest = -1;
            } else
            {
                descriptionLabel.HeightRequest = descriptionNotExpandedHeight;
            }
            
        }
    }
}
