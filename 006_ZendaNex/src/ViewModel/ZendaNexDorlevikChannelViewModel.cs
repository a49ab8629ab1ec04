using System.Threading.Tasks;
using System.Windows.Input;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	// This class is responsible for changing the page title and retrieving the list of linked channels
	// dynamically when a channel is tapped. This is particular to Dorlevik, since it allows multiple
	// sub-channels under a particular service.
	internal sealed class ZendaNexDorlevikChannelViewModel : DorlevikChannelViewModel
	{
		private ICommand goHome;
		private IMediaContentRecord mediaContentRecord;

		/// <summary>
		/// Subscribes to ChannelTapped with no unsubscribe, so the record keeps this view model
		/// alive.
		/// </summary>
		public ZendaNexDorlevikChannelViewModel(ICommand goHome, IMediaContentRecord mediaContentRecord)
		{
			this.goHome = goHome;
			this.mediaContentRecord = mediaContentRecord;
			CanRecord = true;
			this.RecordFolder = mediaContentRecord.RecordFolder;
			mediaContentRecord.ChannelTapped += MediaContentRecord_ChannelTapped;
		}

		public bool CanRefresh { get; set; }

		private async void MediaContentRecord_ChannelTapped(object sender, IContentItem e)
		{
			if (e is Model.ChannelEx channel)
			{
				// Refresh is allowed only while on the Dorlevik root channel, and is re-checked on
				// every tap.
				this.CanRefresh = channel.IsDorlevikRoot;
				await RefreshAsync().ConfigureAwait(true);
			}
		}

		public override Task RefreshAsync()
		{
			if (!CanRefresh)
				return Task.CompletedTask;

			return base.RefreshAsync();
		}

		public async override Task<bool> GoBackAsync()
		{
			var res = await base.GoBackAsync().ConfigureAwait(true);
			// When base navigation has no earlier level, refresh is disabled before going home, so
			// a later refresh does nothing until a root channel is tapped again.
			if (!res)
			{
				this.CanRefresh = false;
				goHome.Execute(null);
			}
			return res;
		}
		protected override void OpenContentItemDetails(ContentItemEx contentItemEx)
		{
			// Show details only when recording status is active
			if (CanRecord)
			{
				// We are showing the media item details here. As we are using MediaContentView as the detail view,
				// we need to hide the details button and the channel drop-down. Initialize HideMediaItemDetails to
				// false for now. MediaContentView will figure out and set it appropriately based on the current
				// OS state
				mediaContentRecord.HideMediaItemDetails = false;
				// The root channel is selected before the media item, so the item is shown under
				// it.
				mediaContentRecord.SelectChannel(c => c.IsDorlevikRoot);
				mediaContentRecord.SelectMediaItem(contentItemEx);
			}
			base.OpenContentItemDetails(contentItemEx);
		}

		protected override Task OpenDetailsPageAsync()
		{
			// We need to return an awaitable task within a task. We let MediaContentView do the navigation as required
			if (CanRecord)
				return mediaContentRecord.OpenDetailsPageAsync();
			else
				return base.OpenDetailsPageAsync();
		}
	}
}
