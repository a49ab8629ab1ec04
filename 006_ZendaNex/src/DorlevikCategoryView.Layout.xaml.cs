/*
 * Builds the category screen in code: header, filter buttons, paged list and loading overlay.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class DorlevikCategoryView : ContentView
    {
        /// <summary>
        /// Each filter button highlights when SelectedGroup.ContentTypeFilter equals its own
        /// filter.
        /// </summary>
        private void InitializeComponent()
        {
            var inverseBoolConverter = new InverseBoolConverter();
            var booleanAndConverter = new BooleanAndConverter();
            var categoryItemTemplateHorizontal = new DataTemplate(CreateItemView);

            var resources = new ResourceDictionary();
            resources.Add("nullOrWhiteSpaceStringToBoolConverter", new NullOrWhiteSpaceStringToBoolConverter());
            resources.Add("durationConverter", new DurationConverter());
            resources.Add("inverseBoolConverter", inverseBoolConverter);
            resources.Add("booleanOrConverter", new BooleanOrConverter());
            resources.Add("booleanAndConverter", booleanAndConverter);
            resources.Add("TopLeftRoundedImageFactory", new CustomCacheKeyFactory("TopLeft"));
            resources.Add("categoryItemTemplateHorizontal", categoryItemTemplateHorizontal);
            resources.Add("filterVerticalImageStyle", new Style(typeof(Image))
            {
                Setters =
                {
                    new Setter { Property = Image.AspectProperty, Value = Aspect.AspectFit },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center }
                }
            });
            resources.Add("filterVerticalLabelStyle", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#666666") },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0) },
                    new Setter { Property = Label.FontSizeProperty, Value = new OnIdiom<double> { Default = 12d, Phone = 8d } }
                }
            });
            resources.Add("filterButtonStyle", new Style(typeof(StackLayout))
            {
                Setters =
                {
                    new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Vertical },
                    new Setter { Property = StackLayout.SpacingProperty, Value = 2d },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.End },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = new OnIdiom<double> { Default = 48d, Phone = 38d } }
                }
            });
            resources.Add("largeCategoryNameFontSize", new OnIdiom<double> { Default = 27d, Phone = 18d });
            resources.Add("mediumCategoryNameFontSize", new OnIdiom<double> { Default = 22d, Phone = 14d });
            Resources = resources;

            StackLayout CreateFilterButton(DorlevikContentTypeFilter filter, string offImage, string onImage, string text, OnIdiom<double> imageHeight)
            {
                var image = new Image { Source = offImage };
                image.SetDynamicResource(VisualElement.StyleProperty, "filterVerticalImageStyle");
                image.HeightRequest = imageHeight;
                image.Triggers.Add(new DataTrigger(typeof(Image))
                {
                    Binding = new Binding("SelectedGroup.ContentTypeFilter"),
                    Value = filter,
                    Setters = { new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile(onImage) } }
                });

                var label = new Label { Text = text };
                label.SetDynamicResource(VisualElement.StyleProperty, "filterVerticalLabelStyle");
                Grid.SetRow(label, 1);
                label.Triggers.Add(new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("SelectedGroup.ContentTypeFilter"),
                    Value = filter,
                    Setters = { new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("DorlevikTextColor") } }
                });

                var button = new StackLayout();
                button.SetDynamicResource(VisualElement.StyleProperty, "filterButtonStyle");
                var tap = new TapGestureRecognizer { CommandParameter = filter };
                tap.SetBinding(TapGestureRecognizer.CommandProperty, "FilterContent");
                button.GestureRecognizers.Add(tap);
                button.Children.Add(image);
                button.Children.Add(label);
                return button;
            }

            var categoryNameLabel = new Label
            {
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.NoWrap
            };
            categoryNameLabel.SetBinding(Label.TextProperty, "SelectedGroup.Name");
            categoryNameLabel.SetDynamicResource(Label.FontSizeProperty, "largeCategoryNameFontSize");
            categoryNameLabel.Margin = new OnIdiom<Thickness> { Default = new Thickness(10d, 0d, 0d, 0d), Phone = new Thickness(5d, 0d, 0d, 0d) };
            categoryNameLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("SelectedGroup.GroupType"),
                Value = DorlevikGroupType.SearchResults,
                Setters =
                {
                    new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("DorlevikTextColor") },
                    new Setter { Property = Label.FontSizeProperty, Value = new DynamicResource("mediumCategoryNameFontSize") }
                }
            });

            var categoryNameScrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                Content = categoryNameLabel
            };

            var categoryNameStack = new StackLayout
            {
                Spacing = 0d,
                HeightRequest = new OnIdiom<double> { Default = 65d, Phone = 50d },
                Children = { categoryNameScrollView }
            };

            var allFilterButton = CreateFilterButton(DorlevikContentTypeFilter.All, "CategoryFilterAllOff.png", "CategoryFilterAllMagenta.png",
                StringResources.FilterAll, new OnIdiom<double> { Default = 22d, Phone = 18d });
            var tvFilterButton = CreateFilterButton(DorlevikContentTypeFilter.TV, "CategoryFilterTvOff.png", "CategoryFilterTvMagenta.png",
                StringResources.FilterTV, new OnIdiom<double> { Default = 22d, Phone = 18d });
            Grid.SetColumn(tvFilterButton, 1);
            var moviesFilterButton = CreateFilterButton(DorlevikContentTypeFilter.Movies, "CategoryFilterMoviesOff.png", "CategoryFilterMoviesMagenta.png",
                StringResources.FilterMovies, new OnIdiom<double> { Default = 24d, Phone = 20d });
            Grid.SetColumn(moviesFilterButton, 2);

            var filterGrid = new Grid
            {
                ColumnSpacing = 0d,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0d, 0d, 10d, 0d),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetColumn(filterGrid, 1);
            filterGrid.Children.Add(allFilterButton);
            filterGrid.Children.Add(tvFilterButton);
            filterGrid.Children.Add(moviesFilterButton);

            var headerGrid = new Grid
            {
                BackgroundColor = Color.Black,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            headerGrid.Children.Add(categoryNameStack);
            headerGrid.Children.Add(filterGrid);

            var noItemsView = new NoFoundItemsView();
            noItemsView.SetValue(NoFoundItemsView.TitleProperty, StringResources.NoItemsFoundTitle);
            noItemsView.SetValue(NoFoundItemsView.DescriptionProperty, StringResources.NoItemsFoundMessage);
            noItemsView.SetBinding(NoFoundItemsView.RefreshCommandProperty, new Binding("BindingContext.SelectedGroup.Refresh", source: this));

            var emptyView = new CustomScrollView();
            emptyView.SetValue(CustomScrollView.DisableBouncesProperty, true);
            emptyView.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = booleanAndConverter,
                Bindings =
                {
                    new Binding("BindingContext.SelectedGroup.IsLoading", converter: inverseBoolConverter, source: this),
                    new Binding("BindingContext.SelectedGroup.IsRefreshing", converter: inverseBoolConverter, source: this)
                }
            });
            emptyView.Content = noItemsView;

            var collectionView = new CustomCollectionView();
            collectionView.SetBinding(BindableObject.BindingContextProperty, "SelectedGroup");
            collectionView.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, "ContentItems");
            collectionView.ItemTemplate = categoryItemTemplateHorizontal;
            collectionView.ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepScrollOffset;
            collectionView.SetDynamicResource(CustomCollectionView.BottomPaddingProperty, "collectionViewBottomPadding");
            collectionView.RemainingItemsThreshold = 2;
            collectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandProperty, "LoadMoreContent");
            collectionView.SetBinding(ItemsView.RemainingItemsThresholdReachedCommandParameterProperty, new Binding("."));
            collectionView.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical)
            {
                SnapPointsType = SnapPointsType.None,
                SnapPointsAlignment = SnapPointsAlignment.Start,
                ItemSpacing = 2d
            };
            collectionView.Header = new StackLayout { HeightRequest = 5d, BackgroundColor = Color.Transparent };
            collectionView.EmptyView = emptyView;

            var refreshView = new RefreshView { RefreshColor = Color.White };
            refreshView.SetBinding(RefreshView.IsRefreshingProperty, "SelectedGroup.IsRefreshing");
            refreshView.SetBinding(RefreshView.CommandProperty, "SelectedGroup.Refresh");
            refreshView.Content = collectionView;

            var dropShadow = new EasingDropShadow();
            dropShadow.SetValue(EasingDropShadow.DropShadowHeightProperty, 5d);
            dropShadow.SetBinding(EasingDropShadow.ScrollOffsetProperty, new Binding("VScrollOffset", source: collectionView));
            dropShadow.SetValue(ContentView.ContentProperty, refreshView);

            var mainStack = new StackLayout
            {
                BackgroundColor = Color.FromHex("#212121"),
                Orientation = StackOrientation.Vertical,
                Spacing = 0d,
                Children = { headerGrid, dropShadow }
            };

            var loadingGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = booleanAndConverter,
                Bindings =
                {
                    new Binding("SelectedGroup.IsEmpty"),
                    new Binding("SelectedGroup.IsLoading"),
                    new Binding("SelectedGroup.IsRefreshing", converter: inverseBoolConverter)
                }
            });

            var loadingBackground = new FFImageLoading.Forms.CachedImage
            {
                BitmapOptimizations = false,
                TransformPlaceholders = false,
                FadeAnimationEnabled = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                RetryCount = 0,
                InputTransparent = true,
                Aspect = Aspect.AspectFill,
                Source = ImageSource.FromFile("loadingAnimationBackground.png")
            };
            loadingGrid.Children.Add(loadingBackground);

            var activityIndicator = new CustomActivityIndicator { Color = Color.White };
            activityIndicator.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsVisible", source: loadingGrid));
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsVisible", source: loadingGrid));
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsVisible", source: loadingGrid));
            activityIndicator.HorizontalOptions = LayoutOptions.Center;
            activityIndicator.VerticalOptions = LayoutOptions.Center;
            activityIndicator.InputTransparent = true;
            loadingGrid.Children.Add(activityIndicator);

            var rootGrid = new Grid();
            rootGrid.Children.Add(mainStack);
            rootGrid.Children.Add(loadingGrid);

            dorlevikCategoryView = this;
            groupCollectionView = collectionView;
            loadingAnimationGrid = loadingGrid;

            Content = rootGrid;
        }
    }
}
