/*
 * Builds, in code, the visual tree for one breadcrumb entry: a grid holding a horizontal row with
 * a tappable name button followed by a separator button that ignores input. The name button sends
 * its bound item to the SelectBreadcrumb command on the binding context of the element named
 * "dorlevikBrowseView". Converters and named elements are looked up among parentValues, and
 * converters also fall back to application resources.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class DorlevikBrowseView : ContentView
    {
        private sealed partial class BreadcrumbTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var root = new Grid();

                var panel = new StackLayout
                {
                    Spacing = 0d,
                    Margin = new Thickness(0d),
                    Padding = new Thickness(0d),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    Orientation = StackOrientation.Horizontal
                };
                // The row is hidden when IsChannel is true. If the converter key is not found, the
                // `as` cast yields null and the binding runs without a converter.
                panel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsChannel", converter: FindResource("inverseBoolConverter") as IValueConverter));
                // Ties the row's height to the HeightRequest of the element named
                // breadcrumbsPanel, so every entry matches the panel.
                panel.SetBinding(VisualElement.HeightRequestProperty, new Binding("HeightRequest", source: FindReference("breadcrumbsPanel")));

                var breadcrumbButton = new Button
                {
                    FontAttributes = FontAttributes.None,
                    BackgroundColor = Color.Transparent,
                    Margin = new Thickness(0d),
                    Padding = new Thickness(0d),
                    FontSize = Device.Idiom == TargetIdiom.Phone ? 14d : 22d
                };
                breadcrumbButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.SelectBreadcrumb", source: FindReference("dorlevikBrowseView")));
                // Path "." passes the whole bound breadcrumb item as the command parameter, not
                // just its Name.
                breadcrumbButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
                breadcrumbButton.SetBinding(Button.TextProperty, new Binding("Name"));
                breadcrumbButton.SetDynamicResource(Button.TextColorProperty, "DorlevikTextColor");
                breadcrumbButton.SetBinding(VisualElement.HeightRequestProperty, new Binding("HeightRequest", source: FindReference("breadcrumbsPanel")));

                // While IsFromSearch matches "True", the setter replaces the plain Name text with
                // Name formatted by StrippedSearchResultsFormat. When it stops matching, the base
                // Name binding applies again.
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
                breadcrumbButton.Triggers.Add(searchTrigger);
                panel.Children.Add(breadcrumbButton);

                // InputTransparent lets taps on the separator pass through. Width and font size
                // are smaller on phones (12 and 14) than on other idioms (24 and 22).
                var separatorButton = new Button
                {
                    Margin = new Thickness(0d, 0d, 2d, 0d),
                    Padding = new Thickness(0d),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    InputTransparent = true,
                    BackgroundColor = Color.Transparent,
                    WidthRequest = Device.Idiom == TargetIdiom.Phone ? 12d : 24d,
                    FontSize = Device.Idiom == TargetIdiom.Phone ? 14d : 22d
                };
                // The source is the separator string itself and the path is ".", so the trimming
                // converter receives that string regardless of the item's binding context.
                separatorButton.SetBinding(Button.TextProperty, new Binding(".", converter: FindResource("stringTrimmerConverter") as IValueConverter, source: StringResources.BrowsePathSeparator));
                separatorButton.SetDynamicResource(Button.TextColorProperty, "DorlevikTextColor");
                panel.Children.Add(separatorButton);

                root.Children.Add(panel);
                return root;
            }

            /// <summary>
            /// Returns the value from the first VisualElement in parentValues whose Resources
            /// contain the key. Otherwise it checks application resources, and returns null if
            /// neither has it.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues.OfType<VisualElement>())
                    {
                        if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                object appValue = null;
                // The null-conditional calls leave appValue null when there is no current
                // application or it has no resources.
                Application.Current?.Resources?.TryGetValue(key, out appValue);
                return appValue;
            }

            /// <summary>
            /// Asks each Element in parentValues, in order, to resolve the name in its name scope.
            /// The first non-null match wins.
            /// </summary>
            private object FindReference(string name)
            {
                if (parentValues == null)
                    return null;

                foreach (var parent in parentValues.OfType<Element>())
                {
                    var found = parent.FindByName(name);
                    if (found != null)
                        return found;
                }
                return null;
            }
        }
    }
}
