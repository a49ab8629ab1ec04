/*
 * Lets a host bind commands to a Xamarin.Forms browse view, and builds the template used for each
 * breadcrumb entry. Two item commands take an object parameter and three toolbar commands take
 * none; each is a bindable property, so XAML bindings and code setters share one stored value. The
 * breadcrumb template is built in code. It binds each entry to its item's Name, IsChannel and
 * IsFromSearch, and sizes the entry from breadcrumbsPanel's HeightRequest.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace ZendaNex
{
	public partial class DorlevikBrowseView : ContentView
	{
	    /// <summary>
	    /// Every command property defaults to null, so nothing runs for an event until a command is
	    /// bound.
	    /// </summary>
	    static readonly BindableProperty ItemSelectedCommandProperty = BindableProperty.Create(
		nameof(ItemSelectedCommand),
		typeof(Command<object>),
		typeof(DorlevikBrowseView),
		default(Command<object>));

		static readonly BindableProperty ItemHoveredCommandProperty = BindableProperty.Create(
		nameof(ItemHoveredCommand),
		typeof(Command<object>),
		typeof(DorlevikBrowseView),
		default(Command<object>));

		static readonly BindableProperty ChannelsToolbarButtonClickedCommandProperty = BindableProperty.Create(
		nameof(ChannelsToolbarButtonClickedCommand),
		typeof(Command),
		typeof(DorlevikBrowseView),
		default(Command));


		static readonly BindableProperty MoviesToolbarButtonClickedCommandProperty = BindableProperty.Create(
		nameof(MoviesToolbarButtonClickedCommand),
		typeof(Command),
		typeof(DorlevikBrowseView),
		default(Command));
	
		static readonly BindableProperty TvToolbarButtonClickedCommandProperty = BindableProperty.Create(
		nameof(TvToolbarButtonClickedCommand),
		typeof(Command),
		typeof(DorlevikBrowseView),
		default(Command));

		/// <summary>
		/// The wrappers go through GetValue and SetValue, so a value bound in XAML is the same one
		/// read here.
		/// </summary>
		public Command<object> ItemSelectedCommand
		{
			get { return (Command<object>)GetValue(ItemSelectedCommandProperty); }
			set { SetValue(ItemSelectedCommandProperty, value); }
		}

		public Command<object> ItemHoveredCommand
		{
			get { return (Command<object>)GetValue(ItemHoveredCommandProperty); }
			set { SetValue(ItemHoveredCommandProperty, value); }
		}

		public Command ChannelsToolbarButtonClickedCommand
		{
			get { return (Command)GetValue(ChannelsToolbarButtonClickedCommandProperty); }
			set { SetValue(ChannelsToolbarButtonClickedCommandProperty, value); }
		}

		public Command MoviesToolbarButtonClickedCommand
		{
			get { return (Command)GetValue(MoviesToolbarButtonClickedCommandProperty); }
			set { SetValue(MoviesToolbarButtonClickedCommandProperty, value); }
		}
		public Command TvToolbarButtonClickedCommand
		{
			get { return (Command)GetValue(TvToolbarButtonClickedCommandProperty); }
			set { SetValue(TvToolbarButtonClickedCommandProperty, value); }
		}

		/// <summary>
		/// The factory lambda runs once for each rendered item, so every breadcrumb gets its own
		/// grid, panel and button.
		/// </summary>
		DataTemplate CreateBreadcrumbItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var grid = new Grid
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.Center
				};

				var panel = new StackLayout
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.Center,
					Orientation = StackOrientation.Horizontal
				};

				object inverseBoolConverter;
				// The view's own resources are searched first and the application's second. If
				// neither has the key, the binding below gets a null converter.
				if (!Resources.TryGetValue("inverseBoolConverter", out inverseBoolConverter))
					Application.Current?.Resources.TryGetValue("inverseBoolConverter", out inverseBoolConverter);

				// Because the bool is inverted, breadcrumb entries for channel items are hidden.
				panel.SetBinding(IsVisibleProperty, new Binding("IsChannel", converter: inverseBoolConverter as IValueConverter));
				// The panel and the button both copy breadcrumbsPanel's height, so entries stay in
				// line with the strip.
				panel.SetBinding(HeightRequestProperty, new Binding("HeightRequest", source: breadcrumbsPanel));

				var button = new Button();
				button.SetBinding(Button.TextProperty, "Name");
				button.FontAttributes = FontAttributes.Bold;
				button.BackgroundColor = Color.Transparent;
				button.SetDynamicResource(Button.TextColorProperty, "DorlevikTextColor");
				button.Margin = new Thickness(0, 0, 5, 0);
				button.Padding = new Thickness(0);
				button.SetBinding(HeightRequestProperty, new Binding("HeightRequest", source: breadcrumbsPanel));

				// When IsFromSearch matches this value, the setter replaces the plain Name text
				// with Name formatted by StringResources.StrippedSearchResultsFormat.
				var searchTrigger = new DataTrigger(typeof(Button))
				{
					Binding = new Binding("IsFromSearch"),
					Value = "True"
				};
				searchTrigger.Setters.Add(new Setter
				{
					Property = Button.TextProperty,
					Value = new Binding("Name", stringFormat: StringResources.StrippedSearchResultsFormat)
				});
				button.Triggers.Add(searchTrigger);

				// Phones get 14 point text and all other idioms get 22.
				button.FontSize = Device.Idiom == TargetIdiom.Phone ? 14d : 22d;

				panel.Children.Add(button);
				grid.Children.Add(panel);
				return grid;
			});
		}
	}
}
