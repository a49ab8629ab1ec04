using System;
using System.Threading.Tasks;
using System.Windows.Input;
using ZendaNex.Model;

namespace ZendaNex.ViewModel
{
	// What the Dorlevik channel view model reaches on the main media content: its record command,
	// channel taps, and selecting a channel or an item to show its details.
	public interface IMediaContentRecord
	{
		event EventHandler<IContentItem> ChannelTapped;

		ICommand RecordFolder { get; }

		bool HideMediaItemDetails { get; set; }

		void SelectChannel(Func<IContentItem, bool> predicate);

		void SelectMediaItem(ContentItemEx contentItemEx);

		Task OpenDetailsPageAsync();
	}
}
