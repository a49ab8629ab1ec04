/*
 * Builds a channel tile's visual tree in code: a square grid holding a rounded black frame with a
 * cached thumbnail, plus a small warning icon in the bottom-right corner. The grid takes its
 * binding context from the templated parent, and a tap sends that context as the parameter to a
 * command bound through FindByName. Two multi-triggers driven by LoginInfo, HasCredentials and an
 * ancestor view model's flag dim the thumbnail or show the icon. FindByName and FindResource walk
 * parentValues in order, and FindResource falls back to the application's resources.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZendaNex
{
    public partial class DorlevikRootView : ContentView
    {
        private sealed partial class ChannelTileTemplate
        {
            internal object LoadDataTemplate()
            {
                var tile = new Grid();
                // Each call creates a fresh grid with its own empty name scope, so tiles made from
                // this template share no name registrations.
                NameScope.SetNameScope(tile, new NameScope());
                // The tile takes the BindingContext of its templated parent, so every relative
                // path below resolves against that channel item.
                tile.SetBinding(BindableObject.BindingContextProperty, new TemplateBinding("BindingContext"));
                // A dynamic resource means a later change to "channelImageSize" resizes tiles
                // already built; width and height use the same key, so the tile stays square.
                tile.SetDynamicResource(VisualElement.WidthRequestProperty, "channelImageSize");
                tile.SetDynamicResource(VisualElement.HeightRequestProperty, "channelImageSize");

                var tapRecognizer = new TapGestureRecognizer();
                // The command is taken from the root view's binding context and not the tile's, so
                // every tile shares one ChannelTapped command. The tile's own context is passed as
                // the parameter. If "dorlevikRootView" is not found, the source is null.
                tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ChannelTapped", source: FindByName("dorlevikRootView")));
                // The "." path passes the whole binding context, the channel item itself, to the
                // command.
                tapRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tile.GestureRecognizers.Add(tapRecognizer);

                // Zero padding lets the image fill the frame, and clipping makes the 3-unit
                // rounded corners cut the image as well.
                var frame = new Frame
                {
                    HasShadow = false,
                    Padding = new Thickness(0),
                    CornerRadius = 3,
                    BackgroundColor = Color.Black,
                    IsClippedToBounds = true,
                };

                // The placeholder shows while LargeThumbnailUrl loads, and TransformPlaceholders
                // applies the image's transformations to it too.
                var thumbnail = new CachedImage
                {
                    Aspect = Aspect.Fill,
                    LoadingPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("defaultChannelTile.jpg"),
                    FadeAnimationEnabled = true,
                    TransformPlaceholders = true,
                };
                thumbnail.SetBinding(CachedImage.SourceProperty, new Binding("LargeThumbnailUrl"));

                // The thumbnail dims only when all three conditions hold: some channel in the
                // ancestor DorlevikChannelViewModel is active or broken, the channel has login
                // info, and its validation did not succeed. Condition values are strings matched
                // against the bound values, so "True" and "False" stand for the booleans.
                var dimTrigger = new MultiTrigger(typeof(CachedImage));
                dimTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("HasActiveOrBrokenChannels", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DorlevikChannelViewModel))),
                    Value = "True",
                });
                dimTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("LoginInfo", converter: (IValueConverter)FindResource("notNullToBoolConverter")),
                    Value = "True",
                });
                dimTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("LoginInfo.ValidationSuccessful"),
                    Value = "False",
                });
                // When any condition stops holding, the trigger undoes its setter and the
                // thumbnail returns to its previous opacity.
                dimTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.4 });
                thumbnail.Triggers.Add(dimTrigger);

                frame.Content = thumbnail;
                tile.Children.Add(frame);

                var warningIcon = new CachedImage
                {
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.End,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("brokenChannelWarning.png"),
                    Aspect = Aspect.AspectFill,
                    FadeAnimationEnabled = false,
                    IsVisible = false,
                    HeightRequest = new OnIdiom<double> { Default = 14, Phone = 9 },
                    Margin = new OnIdiom<Thickness> { Default = new Thickness(4), Phone = new Thickness(3) },
                };

                // The icon appears only when all four conditions hold. Unlike the dim trigger, it
                // ignores the ancestor's HasActiveOrBrokenChannels and also needs
                // RequiresValidation and HasCredentials to be true.
                var warningTrigger = new MultiTrigger(typeof(CachedImage));
                warningTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("LoginInfo", converter: (IValueConverter)FindResource("notNullToBoolConverter")),
                    Value = "True",
                });
                warningTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("LoginInfo.ValidationSuccessful"),
                    Value = "False",
                });
                warningTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("LoginInfo.RequiresValidation"),
                    Value = "True",
                });
                warningTrigger.Conditions.Add(new BindingCondition
                {
                    Binding = new Binding("HasCredentials"),
                    Value = "True",
                });
                warningTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
                warningIcon.Triggers.Add(warningTrigger);

                // Added after the frame in the same grid cell, the icon is drawn above the
                // thumbnail.
                tile.Children.Add(warningIcon);
                return tile;
            }

            private object FindByName(string name)
            {
                // The first match wins, so the order of parentValues decides which scope a name
                // resolves in.
                foreach (var value in parentValues)
                {
                    if (value is BindableObject bindable)
                    {
                        // Objects with no name scope yield null through the null-conditional and
                        // are skipped.
                        var found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }

            private object FindResource(string key)
            {
                foreach (var value in parentValues)
                {
                    // A key in an earlier element's resources shadows the same key further along
                    // and in the application.
                    if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }
                // If Application.Current is null or lacks the key, the method returns null.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appResource))
                    return appResource;
                return null;
            }
        }
    }
}
