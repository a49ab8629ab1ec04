/*
 * Builds in code the visual tree for one category row: a header with the category name and a
 * see-all button, a horizontal list of items, and an overlay that shows a placeholder or animated
 * loading boxes. LoadDataTemplate creates every element and binds it to the row's binding context.
 * Static resources and the root view are looked up through FindStaticResource and FindReference.
 * Both walk parentValues in order, and FindStaticResource then falls back to application
 * resources; both throw when nothing matches. CreateLoadingBox is called three times to build the
 * loading boxes.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZendaNex {
    public partial class DorlevikRootView : global::Xamarin.Forms.ContentView {

        private sealed partial class CategoryRowTemplate {

            /// <summary>
            /// Builds one category row and returns its root grid; throws KeyNotFoundException when
            /// a static resource or the "dorlevikRootView" reference cannot be found, so a row can
            /// only be built inside a tree that provides them.
            /// </summary>
            internal object LoadDataTemplate() {
                var categoryGrid = new Grid();
                // Each call creates a fresh name scope on its own grid, so every row registers
                // "categoryCollectionView" separately and the names cannot clash between rows.
                var nameScope = new NameScope();
                NameScope.SetNameScope(categoryGrid, nameScope);

                var categoryCollectionView = new CustomCollectionView();
                ((INameScope)nameScope).RegisterName("categoryCollectionView", categoryCollectionView);
                // StyleId takes the registered name only when nothing has set it yet.
                if (categoryCollectionView.StyleId == null)
                    categoryCollectionView.StyleId = "categoryCollectionView";

                categoryGrid.RowSpacing = 3;
                // 160 on phones and 235 on other idioms. Row 0 sizes to the header, and row 1
                // takes whatever height is left.
                categoryGrid.HeightRequest = new OnIdiom<double> { Default = 235, Phone = 160 };
                categoryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                categoryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                // The two columns share the width equally. The label spans both and the button
                // sits at the end of column 1, so a long name runs under the button instead of
                // wrapping, because of NoWrap.
                categoryGrid.ColumnDefinitions.Add(new ColumnDefinition());
                categoryGrid.ColumnDefinitions.Add(new ColumnDefinition());

                var nameLabel = new Label();
                Grid.SetColumnSpan(nameLabel, 2);
                nameLabel.SetBinding(Label.TextProperty, "Name");
                nameLabel.TextColor = Color.White;
                // Resolved once, now, and not tracked like the dynamic resources below. Values set
                // directly on the label still win over the style's setters, whatever order they
                // are assigned in.
                nameLabel.Style = (Style)FindStaticResource("LargeFontLabel");
                nameLabel.FontAttributes = FontAttributes.Bold;
                nameLabel.LineBreakMode = LineBreakMode.NoWrap;
                nameLabel.VerticalOptions = LayoutOptions.Center;
                nameLabel.HorizontalOptions = LayoutOptions.Start;
                nameLabel.Margin = new OnIdiom<Thickness> { Default = new Thickness(4, 15, 0, 0), Phone = new Thickness(3, 10, 0, 0) };
                categoryGrid.Children.Add(nameLabel);

                var seeAllButton = new Button();
                Grid.SetColumn(seeAllButton, 1);
                seeAllButton.Text = StringResources.CategorySeeAll;
                seeAllButton.SetDynamicResource(VisualElement.StyleProperty, "SmallTransparentButton");
                seeAllButton.HorizontalOptions = LayoutOptions.End;
                seeAllButton.VerticalOptions = LayoutOptions.End;
                seeAllButton.HeightRequest = 26;
                seeAllButton.TextColor = Color.White;
                // The command comes from the root view's binding context, not the row's. The root
                // view is found once at build time and stays the fixed source. Binding "." passes
                // the row's own context, the category, as the parameter.
                seeAllButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.SelectCategory", source: FindReference("dorlevikRootView")));
                seeAllButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
                seeAllButton.Margin = new OnIdiom<Thickness> { Default = new Thickness(2, 0, 15, 0), Phone = new Thickness(1, 0, 10, 0) };
                // Visibility is computed by the booleanOrConverter resource from two inputs:
                // IsEmpty inverted by inverseBoolConverter, and IsLoading.
                var seeAllVisibility = new MultiBinding { Converter = (IMultiValueConverter)FindStaticResource("booleanOrConverter") };
                seeAllVisibility.Bindings.Add(new Binding("IsEmpty", converter: (IValueConverter)FindStaticResource("inverseBoolConverter")));
                seeAllVisibility.Bindings.Add(new Binding("IsLoading"));
                seeAllButton.SetBinding(VisualElement.IsVisibleProperty, seeAllVisibility);
                categoryGrid.Children.Add(seeAllButton);

                Grid.SetRow(categoryCollectionView, 1);
                Grid.SetColumnSpan(categoryCollectionView, 2);
                // Items are measured from the first one only, so every item gets that size.
                categoryCollectionView.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
                categoryCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "ContentItems");
                categoryCollectionView.ItemTemplate = (DataTemplate)FindStaticResource("categoryItemTemplate");
                // The scroll position stays where it is when ContentItems changes, for example
                // when more content is appended.
                categoryCollectionView.ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepScrollOffset;
                // When scrolling gets within 22 items of the end, LoadMoreContent runs with the
                // row's context as its parameter.
                categoryCollectionView.RemainingItemsThreshold = 22;
                categoryCollectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "LoadMoreContent");
                categoryCollectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandParameterProperty, ".");
                categoryCollectionView.SetValue(CustomCollectionView.ScrollBarThumbColorProperty, new Color(0.5686274766921997, 0.5686274766921997, 0.5686274766921997, 1));
                categoryCollectionView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal)
                {
                    SnapPointsType = SnapPointsType.None,
                    SnapPointsAlignment = SnapPointsAlignment.Start,
                    ItemSpacing = 6
                };
                categoryGrid.Children.Add(categoryCollectionView);

                // Shares row 1 with the collection view. Because it is added later, it draws on
                // top of the list while IsEmpty is true.
                var emptyGrid = new Grid();
                Grid.SetRow(emptyGrid, 1);
                Grid.SetColumnSpan(emptyGrid, 2);
                emptyGrid.SetBinding(VisualElement.IsVisibleProperty, "IsEmpty");
                emptyGrid.Margin = new OnIdiom<Thickness> { Default = new Thickness(3, 0, 0, 0), Phone = new Thickness(2, 0, 0, 0) };

                // This grid has no visibility binding of its own, so it shows whenever emptyGrid
                // does. When loading, the loading boxes share the same cell and draw over it.
                var placeholderGrid = new Grid
                {
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Start,
                    BackgroundColor = new Color(0.2666666805744171, 0.2666666805744171, 0.2666666805744171, 1)
                };
                // Width and height follow dynamic resources, so they update if those resources
                // change after the row is built.
                placeholderGrid.SetDynamicResource(VisualElement.WidthRequestProperty, "categoryImageWidthRequest");
                placeholderGrid.SetDynamicResource(VisualElement.HeightRequestProperty, "categoryImageHeightRequest");

                var placeholderStack = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 10,
                    VerticalOptions = LayoutOptions.Center
                };

                var placeholderImage = new Image
                {
                    Source = "dorlevik_empty_list.png",
                    Aspect = Aspect.AspectFit,
                    WidthRequest = new OnIdiom<double> { Default = 45, Phone = 30 },
                    HeightRequest = new OnIdiom<double> { Default = 36, Phone = 24 }
                };
                placeholderStack.Children.Add(placeholderImage);

                var placeholderLabel = new Label { TextColor = Color.White };
                placeholderLabel.SetDynamicResource(VisualElement.StyleProperty, "TinyFontLabel");
                placeholderLabel.Margin = new Thickness(3, 0, 3, 0);
                placeholderLabel.SetBinding(Label.TextProperty, "PlaceholderText");
                placeholderLabel.HorizontalTextAlignment = TextAlignment.Center;
                placeholderLabel.LineBreakMode = LineBreakMode.WordWrap;
                placeholderStack.Children.Add(placeholderLabel);

                placeholderGrid.Children.Add(placeholderStack);
                emptyGrid.Children.Add(placeholderGrid);

                // Three gray levels, from lightest to darkest, used as the box backgrounds and as
                // the animation's start, middle and end colors.
                var lightGray = new Color(0.20000000298023224, 0.20000000298023224, 0.20000000298023224, 1);
                var middleGray = new Color(0.16078431904315948, 0.16078431904315948, 0.16078431904315948, 1);
                var darkGray = new Color(0.125490203499794, 0.125490203499794, 0.125490203499794, 1);

                // Drawn over the placeholder inside emptyGrid, and only visible while IsLoading is
                // true.
                var loadingStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 6
                };
                loadingStack.SetBinding(VisualElement.IsVisibleProperty, "IsLoading");
                // Each box gets a different combination of the grays, so the three boxes do not
                // change color in step.
                loadingStack.Children.Add(CreateLoadingBox(lightGray, lightGray, middleGray, darkGray));
                loadingStack.Children.Add(CreateLoadingBox(darkGray, darkGray, lightGray, darkGray));
                loadingStack.Children.Add(CreateLoadingBox(darkGray, darkGray, middleGray, lightGray));
                emptyGrid.Children.Add(loadingStack);

                categoryGrid.Children.Add(emptyGrid);
                return categoryGrid;
            }

            /// <summary>
            /// Returns a box styled by the "loadingAnimationBox" dynamic resource. Its color
            /// behavior runs from startColor through middleColor to endColor, and the box begins at
            /// the background color. StopAnimation is bound to ContentItems.Count, converted by
            /// isGTIntConverter with the parameter "0". Throws KeyNotFoundException when that
            /// converter cannot be found.
            /// </summary>
            private BoxView CreateLoadingBox(Color background, Color startColor, Color middleColor, Color endColor) {
                var box = new BoxView();
                box.SetDynamicResource(VisualElement.StyleProperty, "loadingAnimationBox");
                box.BackgroundColor = background;

                var animation = new ColorAnimationBehavior();
                animation.SetValue(ColorAnimationBehavior.StartColorProperty, startColor);
                animation.SetValue(ColorAnimationBehavior.MiddleColorProperty, middleColor);
                animation.SetValue(ColorAnimationBehavior.EndColorProperty, endColor);
                animation.SetBinding(ColorAnimationBehavior.StopAnimationProperty,
                    new Binding("ContentItems.Count", converter: (IValueConverter)FindStaticResource("isGTIntConverter"), converterParameter: "0"));
                box.Behaviors.Add(animation);

                return box;
            }

            /// <summary>
            /// Looks up each parent in parentValues in order and returns the first match. A
            /// VisualElement's Resources are checked, and a ResourceDictionary is checked directly.
            /// Only then are Application.Current's resources tried, a step skipped when there is no
            /// current application. A miss everywhere throws, so a resource defined on a closer
            /// parent hides one of the same key further out.
            /// </summary>
            private object FindStaticResource(string key) {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement provider && provider.Resources.TryGetValue(key, out var value))
                        return value;
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var dictionaryValue))
                        return dictionaryValue;
                }

                if (Application.Current is Application application && application.Resources.TryGetValue(key, out var applicationValue))
                    return applicationValue;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// Only parents that are Elements are searched, each through FindByName in its name
            /// scope. The first non-null result wins, and parents of other types are skipped.
            /// </summary>
            private object FindReference(string name) {
                foreach (var parent in parentValues)
                {
                    if (parent is Element element)
                    {
                        var found = element.FindByName<object>(name);
                        if (found != null)
                            return found;
                    }
                }

                // Reached when no Element parent resolves the name, including when parentValues
                // holds no Elements at all.
                throw new KeyNotFoundException($"Can not find the object referenced by `{name}`");
            }
        }
    }
}
