/*
 * Builds the browse view's whole visual tree in code. A black header row holds a folder thumbnail,
 * a horizontally scrolling breadcrumbs panel and a record-folder button. Below it sits a
 * pull-to-refresh list of the selected folder's children, and a centred loading overlay covers
 * both. Converters, templates, idiom-dependent sizes and the breadcrumbs style go into a
 * ResourceDictionary first, and controls then look them up by key through SetDynamicResource. Most
 * bindings resolve against the inherited BindingContext (SelectedFolder, SelectedItem, IsLoading,
 * CanRecord and related commands), while a few bind through this with a "BindingContext." prefix.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;

namespace ZendaNex
{
    public partial class DorlevikBrowseView : ContentView
    {
        private void InitializeComponent ()
        {
            // Points the view's own field at this instance before any child is built, so code that
            // reaches the view through that field gets the live object.
            dorlevikBrowseView = this;

            var nullOrWhiteSpaceStringToBoolConverter = new NullOrWhiteSpaceStringToBoolConverter ();
            var durationConverter = new DurationConverter ();
            var inverseBoolConverter = new InverseBoolConverter ();
            var recordFolderButtonVisibilityConverter = new RecordFolderButtonVisibilityConverter ();
            var booleanAndConverter = new BooleanAndConverter ();
            var nullOrEmptyCollectonToBoolConverter = new NullOrEmptyCollectonToBoolConverter ();
            var stringTrimmerConverter = new StringTrimmerConverter ();
            // Min and Max are bindable properties, so they are set with SetValue; this instance is
            // registered under the key dropShadowOpacityConverter with a range of 0 to 100.
            var dropShadowOpacityConverter = new ClampingNormalizingDoubleConverter ();
            dropShadowOpacityConverter.SetValue (ClampingNormalizingDoubleConverter.MinProperty, 0d);
            dropShadowOpacityConverter.SetValue (ClampingNormalizingDoubleConverter.MaxProperty, 100d);

            // Each DataTemplate wraps a factory delegate, so every realized item or breadcrumb
            // gets a freshly built view rather than a shared one.
            var contentItemTemplate = new DataTemplate (CreateContentItemView);
            var breadcrumbsItemTemplate = new DataTemplate (CreateBreadcrumbsItemView);
            var breadcrumbsSelectedItemTemplate = new DataTemplate (CreateBreadcrumbsSelectedItemView);

            var breadcrumbsWrapPanelStyle = new Style (typeof (WrapPanel));
            breadcrumbsWrapPanelStyle.Setters.Add (new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            breadcrumbsWrapPanelStyle.Setters.Add (new Setter { Property = WrapPanel.SpacingProperty, Value = 0d });
            breadcrumbsWrapPanelStyle.Setters.Add (new Setter { Property = WrapPanel.OrientationProperty, Value = StackOrientation.Horizontal });
            // The height setter holds a DynamicResource rather than a number, so the
            // breadcrumbsHeightRequest entry below (48 by default, 30 on phones) is looked up when
            // the style is applied.
            breadcrumbsWrapPanelStyle.Setters.Add (new Setter { Property = VisualElement.HeightRequestProperty, Value = new DynamicResource ("breadcrumbsHeightRequest") });
            // OnIdiom picks Phone on phones and Default elsewhere, for example a margin of 2,0,8,0
            // on a phone versus 4,0,16,0 on a tablet or desktop.
            breadcrumbsWrapPanelStyle.Setters.Add (new Setter
            {
                Property = View.MarginProperty,
                Value = new OnIdiom<Thickness> { Default = new Thickness (4, 0, 16, 0), Phone = new Thickness (2, 0, 8, 0) }
            });

            var resources = new ResourceDictionary ();
            resources.Add ("nullOrWhiteSpaceStringToBoolConverter", nullOrWhiteSpaceStringToBoolConverter);
            resources.Add ("durationConverter", durationConverter);
            resources.Add ("inverseBoolConverter", inverseBoolConverter);
            resources.Add ("recordFolderButtonVisibilityConverter", recordFolderButtonVisibilityConverter);
            resources.Add ("booleanAndConverter", booleanAndConverter);
            resources.Add ("nullOrEmptyCollectonToBoolConverter", nullOrEmptyCollectonToBoolConverter);
            resources.Add ("stringTrimmerConverter", stringTrimmerConverter);
            resources.Add ("dropShadowOpacityConverter", dropShadowOpacityConverter);
            // The thumbnail is 128 by 72 by default and 86 by 48 on phones; only the width key is
            // used in this method, on the breadcrumb thumbnail.
            resources.Add ("contentItemThumbWidthRequest", new OnIdiom<double> { Default = 128d, Phone = 86d });
            resources.Add ("contentItemThumbHeightRequest", new OnIdiom<double> { Default = 72d, Phone = 48d });
            resources.Add ("breadcrumbsHeightRequest", new OnIdiom<double> { Default = 48d, Phone = 30d });
            resources.Add ("contentItemTemplate", contentItemTemplate);
            resources.Add ("breadcrumbsWrapPanelStyle", breadcrumbsWrapPanelStyle);
            resources.Add ("breadcrumbsItemTemplate", breadcrumbsItemTemplate);
            resources.Add ("breadcrumbsSelectedItemTemplate", breadcrumbsSelectedItemTemplate);
            // Assigning a new dictionary replaces any resources the view had, so every key the
            // controls below need from this view must be added above.
            Resources = resources;

            BackgroundColor = Color.FromHex ("#212121");

            // Breadcrumb thumbnail
            var breadcrumbImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                BitmapOptimizations = false,
                TransformPlaceholders = false,
                FadeAnimationEnabled = false,
                LoadingPlaceholder = "empty.png",
                ErrorPlaceholder = "empty.png"
            };
            // Binding to this with a BindingContext prefix reads SelectedItem from the view's own
            // context; while an image loads or fails to load, the empty.png placeholder is shown
            // instead.
            breadcrumbImage.SetBinding (CachedImage.SourceProperty, new Binding ("BindingContext.SelectedItem.BreadcrumbImageUrl", source: this));
            // Only the width is fixed; with AspectFit the image keeps its ratio inside the height
            // the header row gives it.
            breadcrumbImage.SetDynamicResource (VisualElement.WidthRequestProperty, "contentItemThumbWidthRequest");

            var breadcrumbSeparator = new BoxView ();
            // The separator goes in the second Auto column, directly to the right of the
            // thumbnail, which stays in column 0 by default.
            Grid.SetColumn (breadcrumbSeparator, 1);
            // VerticalSeparatorStyle is not in this view's dictionary, so it must resolve from an
            // enclosing element or the application resources, or the separator keeps its default
            // look.
            breadcrumbSeparator.SetDynamicResource (VisualElement.StyleProperty, "VerticalSeparatorStyle");

            var breadcrumbImageGrid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Margin = new OnIdiom<Thickness> { Default = new Thickness (0, 0, 10, 0), Phone = new Thickness (0, 0, 5, 0) }
            };
            breadcrumbImageGrid.Children.Add (breadcrumbImage);
            breadcrumbImageGrid.Children.Add (breadcrumbSeparator);

            // Breadcrumbs
            breadcrumbsPanel = new WrapPanel
            {
                Margin = new Thickness (0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            breadcrumbsPanel.SetDynamicResource (VisualElement.StyleProperty, "breadcrumbsWrapPanelStyle");
            // The breadcrumbs come from the selected item, while the highlighted breadcrumb
            // follows SelectedFolder.
            breadcrumbsPanel.SetBinding (WrapPanel.ItemsSourceProperty, new Binding ("SelectedItem.Breadcrumbs"));
            // OneWay means the panel shows SelectedFolder with the selected template but never
            // writes its own selection back to the context.
            breadcrumbsPanel.SetBinding (WrapPanel.SelectedItemProperty, new Binding ("SelectedFolder", BindingMode.OneWay));
            breadcrumbsPanel.SetDynamicResource (WrapPanel.ItemTemplateProperty, "breadcrumbsItemTemplate");
            breadcrumbsPanel.SetDynamicResource (WrapPanel.SelectedItemTemplateProperty, "breadcrumbsSelectedItemTemplate");

            // Record folder button
            recordFolderButton = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            // Column 2 is the last Auto column of the header grid, so the button sits at the right
            // edge.
            Grid.SetColumn (recordFolderButton, 2);
            // Visibility is the single value booleanAndConverter produces from CanRecord, the
            // folder channel's IsRecordable and the folder's children after
            // recordFolderButtonVisibilityConverter.
            recordFolderButton.SetBinding (VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = booleanAndConverter,
                Bindings =
                {
                    new Binding ("CanRecord"),
                    new Binding ("SelectedFolder.Channel.IsRecordable"),
                    new Binding ("SelectedFolder.Children", converter: recordFolderButtonVisibilityConverter)
                }
            });

            var recordFolderSeparator = new BoxView ();
            recordFolderSeparator.SetDynamicResource (VisualElement.StyleProperty, "VerticalSeparatorStyle");
            // The separator stays in column 0, on the left of the button it belongs to.
            recordFolderButton.Children.Add (recordFolderSeparator);

            var recordFolderCustomButton = new CustomButton
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn (recordFolderCustomButton, 1);
            recordFolderCustomButton.SetValue (CustomButton.IsActiveProperty, false);
            // The button runs the context's RecordFolder command with the current SelectedFolder
            // as its parameter.
            recordFolderCustomButton.SetBinding (CustomButton.ButtonCommandProperty, new Binding ("RecordFolder"));
            recordFolderCustomButton.SetBinding (CustomButton.ButtonCommandParameterProperty, new Binding ("SelectedFolder"));
            // RecordFolderButtonStyle is not defined in this view's dictionary and has to come
            // from higher up the element tree or the application.
            recordFolderCustomButton.SetDynamicResource (VisualElement.StyleProperty, "RecordFolderButtonStyle");
            recordFolderCustomButton.SetValue (CustomButton.ImageMarginProperty, new Thickness (0));
            recordFolderCustomButton.SetValue (CustomButton.HeightRequestControlProperty, -1d);
            // The explicit cast makes OnIdiom pick its Phone or Default thickness here, before the
            // value is stored.
            recordFolderCustomButton.SetValue (Xamarin.Forms.Layout.PaddingProperty, (Thickness)new OnIdiom<Thickness> { Default = new Thickness (5, 0, 20, 0), Phone = new Thickness (3, 0, 10, 0) });
            recordFolderButton.Children.Add (recordFolderCustomButton);

            // Breadcrumbs scroll view
            breadcrumbsScrollView = new CustomScrollView
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = ScrollOrientation.Horizontal
            };
            // Column 1 is the Star column, so the scroll view takes all width left between the
            // thumbnail and the record button.
            Grid.SetColumn (breadcrumbsScrollView, 1);
            breadcrumbsScrollView.SetValue (CustomScrollView.DisableBouncesProperty, true);
            // "0,0" is the base value of ScrollTo; the trigger below replaces it while active and
            // the base value returns when the trigger deactivates.
            breadcrumbsScrollView.SetValue (CustomScrollView.ScrollToProperty, "0,0");

            var breadcrumbsScrollViewBehavior = new BreadcrumbsScrollViewBehavior ();
            // The "." path with the panel as source hands the behavior the breadcrumbs panel
            // object itself rather than one of its properties.
            breadcrumbsScrollViewBehavior.SetBinding (BreadcrumbsScrollViewBehavior.BreadcrumbsPanelProperty, new Binding (".", source: breadcrumbsPanel));
            breadcrumbsScrollView.Behaviors.Add (breadcrumbsScrollViewBehavior);

            // The trigger watches the record button's IsVisible; while it matches the value,
            // ScrollTo becomes "EndHorizontal, True", and once the button hides the setter is
            // undone and ScrollTo goes back to "0,0".
            var scrollToEndTrigger = new DataTrigger (typeof (CustomScrollView))
            {
                Binding = new Binding ("IsVisible", source: recordFolderButton),
                Value = "True"
            };
            scrollToEndTrigger.Setters.Add (new Setter { Property = CustomScrollView.ScrollToProperty, Value = "EndHorizontal, True" });
            breadcrumbsScrollView.Triggers.Add (scrollToEndTrigger);

            breadcrumbsScrollView.Content = breadcrumbsPanel;

            // Three columns: thumbnail (Auto), breadcrumbs (Star) and record button (Auto);
            // children pick their column through Grid.SetColumn, and the thumbnail grid defaults
            // to column 0.
            var headerGrid = new Grid
            {
                ColumnSpacing = 0,
                BackgroundColor = Color.Black,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            headerGrid.Children.Add (breadcrumbImageGrid);
            headerGrid.Children.Add (breadcrumbsScrollView);
            headerGrid.Children.Add (recordFolderButton);

            // Content list
            contentCollectionView = new CustomCollectionView
            {
                ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem,
                ItemTemplate = contentItemTemplate,
                ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepScrollOffset,
                ItemsLayout = new LinearItemsLayout (ItemsLayoutOrientation.Vertical)
                {
                    SnapPointsType = SnapPointsType.None,
                    SnapPointsAlignment = SnapPointsAlignment.Start,
                    ItemSpacing = 3
                },
                Header = new StackLayout
                {
                    HeightRequest = 5,
                    BackgroundColor = Color.Transparent
                }
            };
            // MeasureFirstItem sizes every row from the first item, so content items are expected
            // to share one height; KeepScrollOffset keeps the scroll position when the children
            // collection changes, and the 5-unit transparent header leaves a gap above the first
            // row.
            contentCollectionView.SetBinding (ItemsView.ItemsSourceProperty, new Binding ("SelectedFolder.Children"));
            // collectionViewBottomPadding is not in this view's dictionary and must come from an
            // enclosing element or the application resources.
            contentCollectionView.SetDynamicResource (CustomCollectionView.BottomPaddingProperty, "collectionViewBottomPadding");

            var noFoundItemsView = new NoFoundItemsView ();
            // Title and description are fixed strings set once, not bound, so they do not change
            // with the context.
            noFoundItemsView.SetValue (NoFoundItemsView.TitleProperty, StringResources.NoItemsFoundTitle);
            noFoundItemsView.SetValue (NoFoundItemsView.DescriptionProperty, StringResources.NoItemsFoundMessage);
            // Goes through this so the refresh command resolves from the view's own context, the
            // same command the pull-to-refresh view uses.
            noFoundItemsView.SetBinding (NoFoundItemsView.RefreshCommandProperty, new Binding ("BindingContext.RefreshSelectedFolderCommand", source: this));

            var emptyScrollView = new CustomScrollView ();
            emptyScrollView.SetValue (CustomScrollView.DisableBouncesProperty, true);
            // The empty message's visibility is the booleanAndConverter result of three inputs:
            // the children after nullOrEmptyCollectonToBoolConverter, and IsLoading and
            // SelectedFolderIsRefreshing each passed through inverseBoolConverter, so loading and
            // refresh state take part in whether "no items" appears.
            emptyScrollView.SetBinding (VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = booleanAndConverter,
                Bindings =
                {
                    new Binding ("BindingContext.SelectedFolder.Children", converter: nullOrEmptyCollectonToBoolConverter, source: this),
                    new Binding ("BindingContext.IsLoading", converter: inverseBoolConverter, source: this),
                    new Binding ("BindingContext.SelectedFolderIsRefreshing", converter: inverseBoolConverter, source: this)
                }
            });
            emptyScrollView.Content = noFoundItemsView;
            // CollectionView shows EmptyView when its items source has no items; the scroll view
            // wrapper with bounces disabled holds the message.
            contentCollectionView.EmptyView = emptyScrollView;

            var contentRefreshView = new RefreshView
            {
                RefreshColor = Color.White,
                Content = contentCollectionView
            };
            Grid.SetRow (contentRefreshView, 1);
            // RefreshView.IsRefreshing binds TwoWay by default, so a pull sets
            // SelectedFolderIsRefreshing to true and runs the command, and the spinner stays until
            // the context clears that flag.
            contentRefreshView.SetBinding (RefreshView.IsRefreshingProperty, new Binding ("SelectedFolderIsRefreshing"));
            contentRefreshView.SetBinding (RefreshView.CommandProperty, new Binding ("RefreshSelectedFolderCommand"));

            var contentDropShadow = new EasingDropShadow ();
            Grid.SetRow (contentDropShadow, 1);
            contentDropShadow.SetValue (EasingDropShadow.DropShadowHeightProperty, 5d);
            // The shadow reads the list's vertical scroll offset, so its appearance can follow how
            // far the content has scrolled; its height is 5.
            contentDropShadow.SetBinding (EasingDropShadow.ScrollOffsetProperty, new Binding ("VScrollOffset", source: contentCollectionView));
            // The refresh view and list live inside this shadow, so hiding the shadow while
            // IsLoading is true hides the whole list as well.
            contentDropShadow.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsLoading", converter: inverseBoolConverter));
            contentDropShadow.SetValue (ContentView.ContentProperty, contentRefreshView);

            var contentGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            // The header gets row 0 (Auto) by default, and the shadow-wrapped list fills row 1
            // (Star).
            contentGrid.Children.Add (headerGrid);
            contentGrid.Children.Add (contentDropShadow);

            // Loading animation
            loadingContentAnimationGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // The loading overlay is shown exactly while the context's IsLoading is true.
            loadingContentAnimationGrid.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsLoading"));

            var loadingAnimationBackground = new CachedImage
            {
                BitmapOptimizations = false,
                TransformPlaceholders = false,
                FadeAnimationEnabled = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                RetryCount = 0,
                InputTransparent = true,
                Aspect = Aspect.AspectFill,
                Source = "loadingAnimationBackground.png"
            };
            // The background image is added before the indicator, so it is drawn underneath the
            // spinner.
            loadingContentAnimationGrid.Children.Add (loadingAnimationBackground);

            var loadingActivityIndicator = new CustomActivityIndicator
            {
                Color = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                InputTransparent = true
            };
            // Enabled, visible and running all follow the overlay's IsVisible, so the spinner only
            // animates while the overlay is shown and stops when loading ends.
            loadingActivityIndicator.SetBinding (VisualElement.IsEnabledProperty, new Binding ("IsVisible", source: loadingContentAnimationGrid));
            loadingActivityIndicator.SetBinding (VisualElement.IsVisibleProperty, new Binding ("IsVisible", source: loadingContentAnimationGrid));
            loadingActivityIndicator.SetBinding (ActivityIndicator.IsRunningProperty, new Binding ("IsVisible", source: loadingContentAnimationGrid));
            loadingContentAnimationGrid.Children.Add (loadingActivityIndicator);

            // With no row or column definitions the root is a single cell, so its children are
            // stacked on top of each other.
            var rootGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            rootGrid.Children.Add (contentGrid);
            // Added last, the loading overlay is drawn above the header and list.
            rootGrid.Children.Add (loadingContentAnimationGrid);

            // Content is assigned only after every child, binding and trigger is in place, so the
            // view receives a complete tree.
            Content = rootGrid;
        }
    }
}
