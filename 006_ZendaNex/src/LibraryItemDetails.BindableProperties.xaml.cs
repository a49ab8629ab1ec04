/*
 * Registers five one-way bindable properties on the partial LibraryItemDetails view: a boolean
 * play-button autofocus flag and integer IDs for the device, download, play and back buttons.
 */
using Xamarin.Forms;

namespace ZendaNex
{
	public partial class LibraryItemDetails : ItemDetailsView, IItemDetails
	{
		/// <summary>
		/// Defaults to false; one-way binding means values flow from the binding source into the
		/// view, not back.
		/// </summary>
		public static readonly BindableProperty AutoFocusPlayButtonProperty = BindableProperty.Create
		("AutoFocusPlayButton",
		typeof(bool),
		typeof(LibraryItemDetails),
		defaultValue: false,
		defaultBindingMode: BindingMode.OneWay);

		/// <summary>
		/// Each button ID defaults to -1 until it is set or bound.
		/// </summary>
		public static readonly BindableProperty DeviceButtonIDProperty = BindableProperty.Create
		("DeviceButtonID",
		typeof(int),
		typeof(LibraryItemDetails),
		defaultValue: -1,
		defaultBindingMode: BindingMode.OneWay);

		/// <summary>
		/// Same registration pattern as DeviceButtonIDProperty.
		/// </summary>
		public static readonly BindableProperty DownloadButtonIDProperty = BindableProperty.Create
		("DownloadButtonID",
		typeof(int),
		typeof(LibraryItemDetails),
		defaultValue: -1,
		defaultBindingMode: BindingMode.OneWay);

		public static readonly BindableProperty PlayButtonIDProperty = BindableProperty.Create
		("PlayButtonID",
		typeof(int),
		typeof(LibraryItemDetails),
		defaultValue: -1,
		defaultBindingMode: BindingMode.OneWay);

		/// <summary>
		/// Last registered property.
		/// </summary>
		public static readonly BindableProperty BackButtonIDProperty = BindableProperty.Create
		("BackButtonID",
		typeof(int),
		typeof(LibraryItemDetails),
		defaultValue: -1,
		defaultBindingMode: BindingMode.OneWay);
	}
}
