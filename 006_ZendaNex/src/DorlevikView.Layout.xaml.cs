/*
 * Builds this view's layout in code: a masthead sits above one content row, and bound triggers
 * show or hide each panel in that row.
 */
using System.Collections.Generic;
using Prism.Behaviors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class DorlevikView : ContentView
    {
        private DorlevikView dorlevikView;
        private ImageButton backButton;
        private SearchFrame searchFrame;
        /// <summary>
        /// The back button's visibility depends on whether this view is shown.
        /// </summary>
        private DorlevikRootView rootView;
        private CustomListView suggestionsListView;

        private void InitializeComponent()
        {
            dorlevikView = this;
            backButton = new ImageButton();
            searchFrame = new SearchFrame();
            rootView = new DorlevikRootView();
            suggestionsListView = new CustomListView(ListViewCachingStrategy.RetainElement);

            var nullOrWhiteSpaceStringToBoolConverter = new NullOrWhiteSpaceStringToBoolConverter();
            var notNullOrWhiteSpaceStringToBoolConverter = new NotNullOrWhiteSpaceStringToBoolConverter();
            var notNullToBoolConverter = new NotNullToBoolConverter();
            var itemTappedEventArgsConverter = new ItemTappedEventArgsConverter();
            var booleanAndConverter = new BooleanAndConverter();
            var inverseBoolConverter = new InverseBoolConverter();

            var resources = new ResourceDictionary();
            resources.Add("nullOrWhiteSpaceStringToBoolConverter", nullOrWhiteSpaceStringToBoolConverter);
            resources.Add("notNullOrWhiteSpaceStringToBoolConverter", notNullOrWhiteSpaceStringToBoolConverter);
            resources.Add("notNullToBoolConverter", notNullToBoolConverter);
            resources.Add("itemTappedEventArgsConverter", itemTappedEventArgsConverter);
            resources.Add("booleanAndConverter", booleanAndConverter);
            resources.Add("inverseBoolConverter", inverseBoolConverter);
            resources.Add("channelImageSize", new OnIdiom<double> { Default = 60d, Phone = 36d });
            var collectionViewBottomPadding = new OnPlatform<double>();
            collectionViewBottomPadding.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = 34d });
            collectionViewBottomPadding.Platforms.Add(new On { Platform = new List<string> { "UWP", "Android" }, Value = 12d });
            resources.Add("collectionViewBottomPadding", collectionViewBottomPadding);
            Resources = resources;

            BackgroundColor = Color.FromHex("#212121");

            var layoutGrid = new Grid { RowSpacing = 0d };
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Masthead
            var mastheadGrid = new Grid();
            mastheadGrid.SetDynamicResource(VisualElement.StyleProperty, "dorlevikMastheadGridStyle");
            mastheadGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            mastheadGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            mastheadGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            Grid.SetColumn(backButton, 0);
            backButton.VerticalOptions = LayoutOptions.Center;
            backButton.SetDynamicResource(VisualElement.StyleProperty, "BackImageButton");
            backButton.SetBinding(Button.CommandProperty, "GoBack");
            backButton.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = booleanAndConverter,
                Bindings =
                {
                    new Binding("IsVisible", converter: inverseBoolConverter, source: searchFrame),
                    new Binding("IsVisible", converter: inverseBoolConverter, source: rootView),
                    new Binding("HasActiveOrBrokenChannels")
                }
            });
            mastheadGrid.Children.Add(backButton);

            searchFrame.IsVisible = false;
            Grid.SetColumn(searchFrame, 1);
            searchFrame.Margin = new Thickness(0d, 10d, 0d, 10d);
            searchFrame.SetDynamicResource(VisualElement.StyleProperty, "CommonSearchFrameStyle");
            searchFrame.SetValue(SearchFrame.ClearTextButtonColorProperty, Color.FromHex("#B5B5B5"));
            searchFrame.SetValue(SearchFrame.ImageSourceProperty, ImageSource.FromFile("searchInputMagenta.png"));
            searchFrame.SetValue(SearchFrame.IconPositionProperty, SearchIconPosition.Left);
            searchFrame.HorizontalOptions = LayoutOptions.FillAndExpand;
            searchFrame.VerticalOptions = LayoutOptions.Center;
            searchFrame.SetBinding(SearchFrame.CommandProperty, "Search");
            searchFrame.SetValue(SearchFrame.PlaceholderTextProperty, StringResources.DorlevikSearchPlaceholder);
            searchFrame.SetBinding(SearchFrame.TextProperty, new Binding("SearchSuggestions.Phrase", BindingMode.TwoWay));
            searchFrame.SetValue(SearchFrame.ClearButtonRightPaddingProperty, (int)new OnIdiom<int> { Default = -6, Phone = -4 });
            searchFrame.HeightRequest = (double)new OnIdiom<double> { Default = 50d, Phone = 34d };
            searchFrame.SetValue(Frame.CornerRadiusProperty, (float)new OnIdiom<float> { Default = 25f, Phone = 16f });
            var searchFrameTrigger = new MultiTrigger(typeof(SearchFrame));
            searchFrameTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SearchBoxVisible"), Value = true });
            searchFrameTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("HasActiveOrBrokenChannels"), Value = true });
            searchFrameTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            searchFrame.Triggers.Add(searchFrameTrigger);
            searchFrame.Behaviors.Add(new SlideInAnimationBehavior());
            searchFrame.Behaviors.Add(new SearchFrameFocusBehavior());
            mastheadGrid.Children.Add(searchFrame);

            var logoImage = new FFImageLoading.Forms.CachedImage
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = ImageSource.FromFile("dorlevik_masthead_logo.png"),
                Aspect = Aspect.AspectFit,
                FadeAnimationEnabled = false,
                Margin = new Thickness(0d)
            };
            Grid.SetColumn(logoImage, 0);
            Grid.SetColumnSpan(logoImage, 3);
            logoImage.SetBinding(Xamarin.CommunityToolkit.Effects.TouchEffect.LongPressCommandProperty, new Binding("BindingContext.Exit", source: dorlevikView));
            logoImage.SetValue(Xamarin.CommunityToolkit.Effects.TouchEffect.LongPressDurationProperty, 1000);
            logoImage.HeightRequest = (double)new OnIdiom<double> { Default = 48d, Phone = 32d };
            var logoTrigger = new MultiTrigger(typeof(FFImageLoading.Forms.CachedImage));
            logoTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SearchBoxVisible"), Value = true });
            logoTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("HasActiveOrBrokenChannels"), Value = true });
            logoTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            logoImage.Triggers.Add(logoTrigger);
            var logoTap = new TapGestureRecognizer();
            logoTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GoHome", source: dorlevikView));
            logoImage.GestureRecognizers.Add(logoTap);
            mastheadGrid.Children.Add(logoImage);

            var actionsLayout = new StackLayout { Spacing = 0d, Orientation = StackOrientation.Horizontal };
            Grid.SetColumn(actionsLayout, 2);

            var searchButton = new Xamarin.Forms.ImageButton
            {
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0d),
                VerticalOptions = LayoutOptions.Center,
                Source = ImageSource.FromFile("searchMagenta.png"),
                BackgroundColor = Color.Transparent,
                CommandParameter = true,
                WidthRequest = (double)new OnIdiom<double> { Default = 29d, Phone = 19d }
            };
            searchButton.SetBinding(Xamarin.Forms.ImageButton.CommandProperty, "ShowSearchBox");
            searchButton.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = booleanAndConverter,
                Bindings =
                {
                    new Binding("IsVisible", converter: inverseBoolConverter, source: searchFrame),
                    new Binding("HasActiveOrBrokenChannels")
                }
            });
            actionsLayout.Children.Add(searchButton);

            var settingsButton = new Xamarin.Forms.ImageButton
            {
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Center,
                Source = ImageSource.FromFile("gearSettingsMagenta.png"),
                BackgroundColor = Color.Transparent,
                WidthRequest = (double)new OnIdiom<double> { Default = 30d, Phone = 21d },
                Margin = (Thickness)new OnIdiom<Thickness> { Default = new Thickness(30d, 0d, 27d, 0d), Phone = new Thickness(20d, 0d, 18d, 0d) }
            };
            settingsButton.SetBinding(Xamarin.Forms.ImageButton.CommandProperty, "OpenAccountSettings");
            settingsButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsVisible", converter: inverseBoolConverter, source: searchFrame));
            actionsLayout.Children.Add(settingsButton);
            mastheadGrid.Children.Add(actionsLayout);

            var cancelButton = new Button
            {
                Margin = new Thickness(0d, 0d, 12d, 0d),
                BackgroundColor = Color.Transparent,
                Text = StringResources.CancelAction,
                TextColor = (Color)Application.Current.Resources["DorlevikTextColor"],
                CommandParameter = false
            };
            Grid.SetColumn(cancelButton, 2);
            cancelButton.SetDynamicResource(VisualElement.StyleProperty, "MediumTransparentButton");
            cancelButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsVisible", source: searchFrame));
            cancelButton.SetBinding(Button.CommandProperty, "ShowSearchBox");
            mastheadGrid.Children.Add(cancelButton);

            layoutGrid.Children.Add(mastheadGrid);

            // Root view
            Grid.SetRow(rootView, 1);
            rootView.IsVisible = false;
            var rootViewTrigger = new MultiTrigger(typeof(DorlevikRootView));
            rootViewTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SelectedGroup", converter: notNullToBoolConverter), Value = false });
            rootViewTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SelectedFolder", converter: notNullToBoolConverter), Value = false });
            rootViewTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            rootView.Triggers.Add(rootViewTrigger);
            layoutGrid.Children.Add(rootView);

            // Category view
            var categoryView = new DorlevikCategoryView { IsVisible = false };
            Grid.SetRow(categoryView, 1);
            var categoryViewTrigger = new MultiTrigger(typeof(DorlevikCategoryView));
            categoryViewTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SelectedGroup", converter: notNullToBoolConverter), Value = true });
            categoryViewTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SelectedFolder", converter: notNullToBoolConverter), Value = false });
            categoryViewTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            categoryView.Triggers.Add(categoryViewTrigger);
            layoutGrid.Children.Add(categoryView);

            // Browse view
            var browseView = new DorlevikBrowseView { IsVisible = false };
            Grid.SetRow(browseView, 1);
            var browseViewTrigger = new MultiTrigger(typeof(DorlevikBrowseView));
            browseViewTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SelectedFolder", converter: notNullToBoolConverter), Value = true });
            browseViewTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            browseView.Triggers.Add(browseViewTrigger);
            layoutGrid.Children.Add(browseView);

            // Channel list error
            var errorGrid = new Grid { IsVisible = false, BackgroundColor = Color.FromHex("#212121") };
            Grid.SetRow(errorGrid, 1);
            var errorGridTrigger = new MultiTrigger(typeof(Grid));
            errorGridTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("Channels.Count"), Value = 0 });
            errorGridTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsLoading"), Value = false });
            errorGridTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsRefreshing"), Value = false });
            errorGridTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("IsChannelsLoading"), Value = false });
            errorGridTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            errorGrid.Triggers.Add(errorGridTrigger);
            var noFoundItemsView = new NoFoundItemsView();
            noFoundItemsView.SetValue(NoFoundItemsView.ImageSourceProperty, new ImageSourceConverter().ConvertFromInvariantString("brokenChannelWarning.png"));
            noFoundItemsView.SetValue(NoFoundItemsView.TitleProperty, StringResources.GetChannelListErrorMessage);
            noFoundItemsView.SetBinding(NoFoundItemsView.RefreshCommandProperty, "RefreshCommand");
            errorGrid.Children.Add(noFoundItemsView);
            layoutGrid.Children.Add(errorGrid);

            // Search overlay
            var searchOverlay = new BoxView { BackgroundColor = Color.Black, Opacity = 0.7 };
            Grid.SetRow(searchOverlay, 1);
            searchOverlay.SetBinding(VisualElement.IsVisibleProperty, "SearchBoxVisible");
            var searchOverlayTap = new TapGestureRecognizer { CommandParameter = false };
            searchOverlayTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ShowSearchBox", source: dorlevikView));
            searchOverlay.GestureRecognizers.Add(searchOverlayTap);
            layoutGrid.Children.Add(searchOverlay);

            // Search suggestions
            Grid.SetRow(suggestionsListView, 1);
            suggestionsListView.HorizontalOptions = LayoutOptions.Center;
            suggestionsListView.SetValue(CustomListView.DisableBounceProperty, true);
            suggestionsListView.VerticalOptions = LayoutOptions.Start;
            suggestionsListView.SetBinding(ListView.ItemsSourceProperty, "SearchSuggestions.Suggestions");
            suggestionsListView.BackgroundColor = Color.White;
            suggestionsListView.HasUnevenRows = true;
            suggestionsListView.IsVisible = false;
            suggestionsListView.SetBinding(VisualElement.HeightRequestProperty, new Binding("AutoHeightRequest", source: suggestionsListView));
            suggestionsListView.SetBinding(VisualElement.WidthRequestProperty, new Binding("Width", source: searchFrame));
            suggestionsListView.Margin = (Thickness)new OnIdiom<Thickness> { Default = new Thickness(70d, -8d, 120d, 0d), Phone = new Thickness(40d, -8d, 80d, 0d) };
            suggestionsListView.SetValue(CustomListView.MaxHeightRequestProperty, (double)new OnIdiom<double> { Default = 400d, Phone = 270d });
            suggestionsListView.RowHeight = (int)new OnIdiom<int> { Default = 40, Phone = 27 };
            var suggestionsTrigger = new MultiTrigger(typeof(CustomListView));
            suggestionsTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SearchSuggestions.HasSuggestions"), Value = true });
            suggestionsTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("SearchBoxVisible"), Value = true });
            suggestionsTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("Text", converter: notNullOrWhiteSpaceStringToBoolConverter, source: searchFrame), Value = true });
            suggestionsTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            suggestionsListView.Triggers.Add(suggestionsTrigger);
            suggestionsListView.ItemTemplate = new DataTemplate(CreateSuggestionCell);
            var itemTappedBehavior = new EventToCommandBehavior
            {
                EventName = "ItemTapped",
                EventArgsConverter = itemTappedEventArgsConverter
            };
            itemTappedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.Search", source: searchFrame));
            suggestionsListView.Behaviors.Add(itemTappedBehavior);
            layoutGrid.Children.Add(suggestionsListView);

            Content = layoutGrid;
        }
    }
}
