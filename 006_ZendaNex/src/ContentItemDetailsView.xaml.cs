/*
 * Collapses a description label to a fixed height once its measured height reaches that limit,
 * with a more button toggling full height. Text edits, orientation changes and toggles reset the
 * height request, then the size-changed handler decides whether to clamp again. OnAppearing and
 * OnDisappearing must be paired; on Android TV nothing is clamped.
 */
using System;
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZendaNex
{
	public partial class ContentItemDetailsView: ItemDetailsView, IItemDetails
	{
		IDeviceInfo deviceInfoService = Host.Services.GetRequiredService<IDeviceInfo>();

		public ContentItemDetailsView()
		{
			InitializeComponent();
		}

        
        public bool IsInDetailsPage
		{
			get => (bool) GetValue(IsInDetailsPageProperty);
			set => SetValue(IsInDetailsPageProperty, value);
		}

		public void OnAppearing()
		{
			deviceInfoService.OrientationChanged += orientationChange;
		}

		public void OnDisappearing()
		{
			deviceInfoService.OrientationChanged -= orientationChange;
		}

		void orientationChange(object sender, DeviceOrientation e)
		{
			invalidateDescriptionLabelSize();
		}

		void moreButtonTapped(object sender, EventArgs e)
		{
			IsExpanded = !IsExpanded;

			invalidateDescriptionLabelSize();
		}

		void onDescriptionLabelSizeChanged(object sender, EventArgs e)
		{
			if (deviceInfoService.IsAndroidTV)
				return;
			
			// Uses >= so a label already clamped to exactly the limit stays expandable: with a
			// limit of 100, a 140-high label is clamped to 100, and the next size change still
			// counts.
			IsExpandable = descriptionLabel.Height >= Library.DescriptionNotExpandedHeight;
			
			if (IsExpandable && !IsExpanded)
				descriptionLabel.HeightRequest = Library.DescriptionNotExpandedHeight;
		}

		public void onDescriptionLabelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Label.TextProperty.PropertyName)
				invalidateDescriptionLabelSize();
		}

		void invalidateDescriptionLabelSize()
		{
			if (deviceInfoService.IsAndroidTV)
				return;
			
			// A request of -1 clears the clamp so the label measures its full text and the
			// size-changed handler can recompute expandability.
			if (IsExpanded || !IsExpandable)
				descriptionLabel.HeightRequest = -1;
			else
				descriptionLabel.HeightRequest = Library.DescriptionNotExpandedHeight;
		}
	}
}
