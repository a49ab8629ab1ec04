/*
 * Builds in code the view for one channel setting inside ChannelLogin: an icon, a rounded entry
 * bound to the setting, and an underline beneath both. Styles are looked up first in this view's
 * resources, then in the application's.
 */
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	public partial class ChannelLogin : ContentView
	{
		/// <summary>
		/// Channel defaults to null and binds two-way unless a binding says otherwise.
		/// </summary>
		public static readonly BindableProperty ChannelProperty =
		   BindableProperty.Create(nameof(Channel), typeof(ChannelEx), typeof(ChannelLogin), null, BindingMode.TwoWay);

		View LoadSettingTemplate()
		{
			var settingStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var settingGrid = new Grid { HorizontalOptions = LayoutOptions.FillAndExpand };
			// The icon column sizes to its content and the entry column takes the remaining width.
			settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			var settingImage = new Image { Source = "account.png" };
			Grid.SetColumn(settingImage, 0);
			settingImage.Style = FindStyle("RegisterImage");
			settingGrid.Children.Add(settingImage);

			var settingEntry = new RoundEntry();
			Grid.SetColumn(settingEntry, 1);
			// These bindings have no source, so they resolve against the inherited BindingContext,
			// which needs Value, Name and IsLast.
			settingEntry.SetBinding(Entry.TextProperty, new Binding("Value", BindingMode.TwoWay));
			settingEntry.SetBinding(Entry.PlaceholderProperty, new Binding("Name"));
			settingEntry.Style = FindStyle("RegisterRoundEntry");
			settingEntry.SetValue(RoundEntry.TagProperty, 4);
			settingEntry.Completed += saveSettings;
			settingEntry.SetValue(Entry.ReturnTypeProperty, ReturnType.Next);
			settingEntry.SetValue(RoundEntry.EnableShouldReturnProperty, false);
			settingEntry.SetValue(RoundEntry.KeyboardTypeProperty, VirtualKeyboardType.Default);
			// 46 on phones, 64 on every other idiom.
			settingEntry.HeightRequest = Device.Idiom == TargetIdiom.Phone ? 46d : 64d;

			// When IsLast matches "True", the return key changes from Next to Done.
			var lastTrigger = new DataTrigger(typeof(RoundEntry))
			{
				Binding = new Binding("IsLast"),
				Value = "True"
			};
			lastTrigger.Setters.Add(new Setter { Property = Entry.ReturnTypeProperty, Value = ReturnType.Done });
			settingEntry.Triggers.Add(lastTrigger);
			settingGrid.Children.Add(settingEntry);

			var underline = new BoxView { VerticalOptions = LayoutOptions.End };
			Grid.SetColumnSpan(underline, 2);
			underline.Style = FindStyle("RegisterBoxView");
			settingGrid.Children.Add(underline);

			settingStack.Children.Add(settingGrid);
			return settingStack;
		}

		/// <summary>
		/// Returns null if neither resource dictionary has the key or the value found is not a
		/// Style.
		/// </summary>
		Style FindStyle(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value as Style;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value as Style;
			return null;
		}
	}
}
