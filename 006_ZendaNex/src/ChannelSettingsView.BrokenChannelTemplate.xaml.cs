/*
 * Builds one channel item's visual tree in code: a ChannelFrame holding a short-name label, a red
 * username label and a tappable remove-account row. Text and style values bind to the item itself.
 * The frame's command and the remove row's command bind through an enclosing view that is looked
 * up by name, with the item as each command's parameter, so that lookup has to run before either
 * command binding is built.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZendaNex
{
    public partial class ChannelSettingsView : ContentView
    {
        private sealed partial class BrokenChannelTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                // The view is only found when one of the parent objects carries a name scope that
                // registers this name; otherwise this is null.
                var channelSettingsView = FindReference("channelSettingsView");

                var shortNameLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.White
                };
                // Path "." hands the whole item to the converter, so the shown text comes from the
                // converter. The resource must exist and be an IValueConverter, or this line
                // throws.
                shortNameLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)Application.Current.Resources["channelShortNameConverter"]));
                // A dynamic resource keeps the label's style in step if the resource dictionary
                // entry is replaced later.
                shortNameLabel.SetDynamicResource(VisualElement.StyleProperty, "ExtraMediumFontLabel");

                var usernameLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    TextColor = Color.FromHex("#e24944")
                };
                usernameLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
                // This path is resolved against the item, so the item must expose LoginInfo with a
                // Username.
                usernameLabel.SetBinding(Label.TextProperty, new Binding("LoginInfo.Username"));

                var removeAccountTap = new TapGestureRecognizer();
                // The explicit source makes the path start at the enclosing view rather than at
                // the item, reaching the command on that view's binding context.
                removeAccountTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.Account.ChannelSettings.ChannelRemoveAccount", source: channelSettingsView));
                // The item is the command parameter, which tells the command which channel to
                // remove the account from.
                removeAccountTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var removeAccountLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    TextColor = Color.FromHex("#e9221f"),
                    Text = StringResources.ChannelSettingsRemoveAccount
                };
                removeAccountLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");

                // OnIdiom picks per-device values; for example, on a phone the left margin is 5
                // instead of 15. The spacing resource below must hold an OnIdiom<double> for its
                // cast to succeed.
                var channelFrame = new ChannelFrame
                {
                    LeftMargin = new OnIdiom<Thickness> { Default = new Thickness(15, 0, 30, 0), Phone = new Thickness(5, 0, 30, 0) },
                    RightMargin = new OnIdiom<Thickness> { Default = new Thickness(0, 0, 15, 0), Phone = new Thickness(0, 0, 5, 0) },
                    ImageOpacity = 0.3,
                    Content = new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                        Spacing = (double)(OnIdiom<double>)Application.Current.Resources["channelTemplateItemsVerticalSpacing"],
                        Children = {
                                shortNameLabel,
                                usernameLabel,
                                new StackLayout
                                {
                                    Orientation = StackOrientation.Horizontal,
                                    VerticalOptions = LayoutOptions.CenterAndExpand,
                                    HorizontalOptions = LayoutOptions.Start,
                                    Padding = 0,
                                    Margin = new Thickness(0, 3, 0, 0),
                                    Spacing = new OnIdiom<double> { Default = 9, Phone = 6},
                                    GestureRecognizers = {
                                        removeAccountTap
                                    },
                                    Children = {
                                        new Image
                                        {
                                            VerticalOptions = LayoutOptions.Center,
                                            Aspect = Aspect.AspectFit,
                                            Margin = 0,
                                            Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("removeChannelAccount.png"),
                                            HeightRequest = new OnIdiom<double> { Default = 25, Phone = 21}
                                        },
                                        removeAccountLabel
                                    }
                                }
                            }
                    }
                };
                // This is a second command path, used for taps on the frame; the inner row carries
                // its own recognizer for removal.
                channelFrame.SetBinding(ChannelFrame.CommandProperty, new Binding("BindingContext.Account.ChannelSettings.ChannelTapped", source: channelSettingsView));
                channelFrame.SetBinding(ChannelFrame.CommandParameterProperty, new Binding("."));

                return channelFrame;
            }

            /// <summary>
            /// Checks each BindableObject in parentValues in order and returns the first match for
            /// the name. Other entries are skipped, and the result is null when parentValues is
            /// null or no scope knows the name.
            /// </summary>
            object FindReference(string name)
            {
                if (parentValues == null)
                    return null;

                foreach (var parent in parentValues.OfType<BindableObject>())
                {
                    // The null-conditional call skips parents that have no name scope attached.
                    var found = NameScope.GetNameScope(parent)?.FindByName(name);
                    if (found != null)
                        return found;
                }
                return null;
            }
        }
    }
}
