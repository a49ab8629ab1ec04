/*
 * Builds, in code, the visual tree for one channel item in the channel settings list: a bordered,
 * tappable frame holding the channel's short name and a sign-in hint row. LoadDataTemplate
 * assembles the views, and two helpers resolve named elements and static resources by searching
 * the enclosing elements in parentValues order before falling back to the application. Tapping the
 * frame sends the item itself to a command found on a named settings view.
 */
using System.Linq;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	public partial class ChannelSettingsView : ContentView
    {

		public ICommand MoreInfoCommand { get; private set; }

        private sealed partial class ChannelTemplateLoader
        {
            /// <summary>
            /// Returns the finished frame each time it is called, so every list item gets its own
            /// fresh set of views and bindings.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var channelFrame = new ChannelFrame();
                channelFrame.SetValue(ChannelFrame.HasTopBorderProperty, false);
                channelFrame.SetValue(ChannelFrame.HasBottomBorderProperty, true);
                // The command is read from the named settings view's BindingContext rather than
                // from the item, because the item supplies no handler of its own.
                channelFrame.SetBinding(ChannelFrame.CommandProperty, new Binding("BindingContext.Account.ChannelSettings.ChannelTapped", source: FindReference("channelSettingsView")));
                // Binding to "." passes the whole channel item to the command as its parameter.
                channelFrame.SetBinding(ChannelFrame.CommandParameterProperty, new Binding("."));

                // Spacing expects an OnIdiom<double> resource and converts it to the value for the
                // current device idiom.
                var channelStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Start,
                    Spacing = (double)(OnIdiom<double>)GetStaticResource("channelTemplateItemsVerticalSpacing")
                };

                var channelNameLabel = new Label
                {
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center
                };
                // The converter receives the whole item, not just a property, to derive the short
                // name it displays.
                channelNameLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)GetStaticResource("channelShortNameConverter")));
                channelNameLabel.SetDynamicResource(VisualElement.StyleProperty, "ExtraMediumFontLabel");
                channelStack.Children.Add(channelNameLabel);

                // Spacing is 9 by default and 6 on phones, which keeps the icon and hint closer
                // together on small screens.
                var signInStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Padding = new Thickness(0),
                    Margin = new Thickness(0, 3, 0, 0),
                    Spacing = (double)new OnIdiom<double> { Default = 9d, Phone = 6d }
                };

                // Height is 25 by default and 21 on phones; AspectFit scales the icon to that
                // height without distortion.
                var signInImage = new Image
                {
                    VerticalOptions = LayoutOptions.End,
                    Aspect = Aspect.AspectFit,
                    Margin = new Thickness(0),
                    Style = (Style)GetStaticResource("ChannelSettingsSignInImage"),
                    HeightRequest = (double)new OnIdiom<double> { Default = 25d, Phone = 21d }
                };
                signInStack.Children.Add(signInImage);

                var signInLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    TextColor = (Color)GetStaticResource("ChannelSettingsSignInColor"),
                    VerticalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                signInLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
                // The item's Name is placed into the instructions format string to build the
                // default hint.
                signInLabel.SetBinding(Label.TextProperty, new Binding("Name", stringFormat: StringResources.ChannelSettingsInstructionsFormat));

                // The trigger fires when the converter's result for the item equals "True".
                var loginOptionalTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding(".", converter: (IValueConverter)GetStaticResource("isLoginOptionalForChannelConverter")),
                    Value = "True"
                };
                // While the trigger is active, this text replaces the formatted hint; when it
                // stops matching, the bound text applies again.
                loginOptionalTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = StringResources.ChannelSettingsInstructionsBonus });
                signInLabel.Triggers.Add(loginOptionalTrigger);
                signInStack.Children.Add(signInLabel);

                channelStack.Children.Add(signInStack);
                channelFrame.Content = channelStack;

                return channelFrame;
            }

            /// <summary>
            /// Checks each bindable ancestor's name scope in parentValues order and returns the
            /// first match, or null if none holds the name.
            /// </summary>
            private object FindReference(string name)
            {
                foreach (var parent in parentValues.OfType<BindableObject>())
                {
                    var element = NameScope.GetNameScope(parent)?.FindByName(name);
                    if (element != null)
                    {
                        return element;
                    }
                }

                return null;
            }

            /// <summary>
            /// The nearest ancestor defining the key wins over any application-level value.
            /// </summary>
            private object GetStaticResource(string key)
            {
                foreach (var parent in parentValues.OfType<VisualElement>())
                {
                    // Resources can be null on an element with no dictionary, so it is skipped
                    // rather than dereferenced.
                    if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }

                object applicationValue = null;
                // If no application is running or it has no resources, the null-conditionals leave
                // applicationValue null, so an unknown key also returns null.
                Application.Current?.Resources?.TryGetValue(key, out applicationValue);
                return applicationValue;
            }
        }
	}
}
