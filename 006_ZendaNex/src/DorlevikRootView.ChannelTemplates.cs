/*
 * Builds Xamarin.Forms data templates for channel items, each wrapping a ContentView whose
 * ControlTemplate is found by key, first in this view's resources and then in the application's.
 * Image-only items get right and bottom margins, plain items only a right margin, and both get
 * wider margins off phones.
 */
namespace ZendaNex
{
	using Xamarin.Forms;

	public partial class DorlevikRootView : ContentView
	{
		private DataTemplate CreateChannelTemplate()
		{
			return new DataTemplate(() => CreateChannelView("channelControlTemplate"));
		}

		private DataTemplate CreateChannelImageOnlyItemTemplate()
		{
			return new DataTemplate(() =>
			{
				StackLayout stackLayout = new StackLayout
				{
					Margin = Device.Idiom == TargetIdiom.Phone
						? new Thickness(0.0, 0.0, 6.0, 6.0)
						: new Thickness(0.0, 0.0, 10.0, 10.0)
				};
				// A shrink of zero keeps each image tile at full size inside a FlexLayout.
				FlexLayout.SetShrink(stackLayout, 0f);
				stackLayout.Children.Add(CreateChannelView("channelControlTemplateImageOnly"));
				return stackLayout;
			});
		}

		private DataTemplate CreateChannelItemTemplate()
		{
			return new DataTemplate(() =>
			{
				StackLayout stackLayout = new StackLayout
				{
					Margin = Device.Idiom == TargetIdiom.Phone
						? new Thickness(0.0, 0.0, 6.0, 0.0)
						: new Thickness(0.0, 0.0, 10.0, 0.0)
				};
				stackLayout.Children.Add(CreateChannelView("channelControlTemplate"));
				return stackLayout;
			});
		}

		private View CreateChannelView(string templateKey)
		{
			return new ContentView
			{
				ControlTemplate = (ControlTemplate)FindTemplateResource(templateKey)
			};
		}

		/// <summary>
		/// Local resources win over application resources, and null comes back when neither holds
		/// the key.
		/// </summary>
		private object FindTemplateResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return value;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			return null;
		}
	}
}
