/*
 * Detail view for a queue item that closes through a command or a button and sizes its description
 * scroll area. Any change of item, label text, orientation or expansion state sets a throwaway
 * negative height request, and the size-changed handler then resets it to -1 so the description is
 * measured again at its natural height. The orientation handler is attached only between
 * OnAppearing and OnDisappearing.
 */
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Prism.Commands;
using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QueueItemDetails : ItemDetailsView, IItemDetails
    {
        private readonly IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

        public QueueItemDetails()
        {
            InitializeComponent();
            // Both the command and the status button end in the same close path.
            CloseCommand = new DelegateCommand(() => close());
        }

        public ICommand CloseCommand
        {
            get => (ICommand)GetValue(CloseCommandProperty);
            set => SetValue(CloseCommandProperty, value);
        }

        private void statusBtnClicked(object sender, EventArgs e)
        {
            close();
        }

        private void close()
        {
            DetailsPage.CloseAsync();
        }

        public void OnAppearing()
        {
            deviceInfoService.OrientationChanged += orientationChange;
        }

        public void OnDisappearing()
        {
            deviceInfoService.OrientationChanged -= orientationChange;
        }

        private void onQueueSelectedItemDetailsChanged(object sender, EventArgs e)
        {
            invalidateDescriptionScrollSize();
        }

        private void orientationChange(object sender, DeviceOrientation e)
        {
            invalidateDescriptionScrollSize();
        }

        private void invalidateDescriptionScrollSize()
        {
            // The request alternates between -3 and -2 based on the current height, so the value
            // always changes and a size-changed pass follows.
            descriptionScroll.HeightRequest = descriptionScroll.Height == -2d ? -3 : -2;
        }

        private void onDescriptionScrollSizeChanged(object sender, EventArgs e)
        {
            // A height below -1 comes from the throwaway request, so the request is reset to -1
            // for a natural measurement and the next size change does the check.
            if(descriptionScroll.Height < -1d)
            {
                descriptionScroll.HeightRequest = -1d;
                return;
            }

            // A description exactly at the threshold already counts as expandable. If it is
            // collapsed, it is clamped to that height; if expanded, it keeps its natural height.
            IsExpandable = descriptionScroll.Height >= Library.DescriptionNotExpandedHeight;
            if (IsExpandable && !IsExpanded)
            {
                descriptionScroll.HeightRequest = Library.DescriptionNotExpandedHeight;
            }
        }

        public void onDescriptionLabelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == Label.TextProperty.PropertyName)
            {
                invalidateDescriptionScrollSize();
            }
        }

        private void moreButtonTapped(object sender, EventArgs e)
        {
            // Re-measuring is needed so the clamp is added or removed for the new state.
            IsExpanded = !IsExpanded;
            invalidateDescriptionScrollSize();
        }
    }
}
