/*
 * Builds the main page in code: a content area that stacks one view per CloudItem section, a
 * navigation bar of NavigationFrame buttons, and two loading overlays, all driven by bindings and
 * triggers against the page's BindingContext. Each navigation button runs the context's SelectItem
 * command with its CloudItem, and the resulting SelectedItem decides which section shows and which
 * button is checked. SelectedLayout is bound to SelectedItem, and its changing callback moves
 * IsSelected from the previous frame to the next one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using ZendaNex.Ads;
using ZendaNex.Model;
using ZendaNex.Util;
using ZendaNex.View.Controls;
using ZendaNex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Main : ContentPage
    {
        #region Bindable Properties
        
        /// <summary>
        /// The propertyChanging callback runs before the new value is stored, so both the outgoing
        /// and incoming frames are still known to it.
        /// </summary>
        public static readonly BindableProperty SelectedLayoutProperty = BindableProperty.Create(nameof(SelectedLayout), typeof(NavigationFrame), typeof(Main), propertyChanging: OnSelectedLayout_BeingChanged);
        public static readonly BindableProperty BackPressedCommandProperty = BindableProperty.Create(nameof(BackPressedCommand), typeof(ICommand), typeof(Main));

        #endregion

        #region Named Elements

        /// <summary>
        /// Holds this page so the blocking overlay can read the page's own IsLoading through an
        /// explicit binding source instead of the BindingContext.
        /// </summary>
        private Main mainPage;
        private ControlTemplate discoverControlTemplate;
        private ControlTemplate queueControlTemplate;
        private ControlTemplate libraryControlTemplate;
        private ControlTemplate accountControlTemplate;
        private ControlTemplate shopControlTemplate;
        private Grid mainGrid;
        /// <summary>
        /// All section views share mainGrid's single cell; only the bindings and triggers on each
        /// one decide which is visible.
        /// </summary>
        private TemplatedView discover;
        private TemplatedView queue;
        private TemplatedView library;
        private TemplatedView account;
        private TemplatedView shop;
        private StackLayout navigationLayout;
        private NavigationFrame discoverButton;
        private NavigationFrame queueButton;
        private NavigationFrame accountButton;
        private NavigationFrame shopButton;
        /// <summary>
        /// Starts visible and hides only while all four loading conditions it watches are False at
        /// once.
        /// </summary>
        private ActivityOverlay navBlockingActivityIndicator;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the selected frame.
        /// </summary>
        /// <value>The selected Frame.</value>
        public NavigationFrame SelectedLayout
        {
            get => (NavigationFrame)GetValue(SelectedLayoutProperty);
            set => SetValue(SelectedLayoutProperty, value);
        }

        /// <summary>
        /// Gets or sets the back pressed command.
        /// </summary>
        /// <value>The back pressed command.</value>
        public ICommand BackPressedCommand
        {
            get => (ICommand)GetValue(BackPressedCommandProperty);
            set => SetValue(BackPressedCommandProperty, value);
        }

        #endregion
        
        public Main()
        {
            InitializeComponent();

            // Binds the main page BackPressedCommand from the view model in order to allow the Main.xaml.cs detect when the hardware back button is pressed
            SetBinding(BackPressedCommandProperty, nameof(MediaPlayerContentPageModel.BackPressed));
            // Binds the selected layout property to the SelectedItem property from the view model to control the selected button for the navigation bar
            SetBinding(SelectedLayoutProperty, nameof(MediaPlayerContentPageModel.SelectedItem));

        }

        /// <summary>
        /// Builds the page: the content area, the navigation bar and the loading overlays.
        /// </summary>
        private void InitializeComponent()
        {
            mainPage = this;

            var isEQConverter = new IsEQConverter();
            var appBackgroundColorConverter = new AppBackgroundColorConverter();
            var navigationBarVisibilityConverter = new NavigationBarVisibilityConverter();

            discoverControlTemplate = new ControlTemplate(LoadDiscoverTemplate);
            queueControlTemplate = new ControlTemplate(LoadQueueTemplate);
            libraryControlTemplate = new ControlTemplate(LoadLibraryTemplate);
            accountControlTemplate = new ControlTemplate(LoadAccountTemplate);
            shopControlTemplate = new ControlTemplate(LoadShopTemplate);

            Resources = new ResourceDictionary
            {
                { "nullToBoolConverter", new NullToBoolConverter() },
                { "inverseBoolConverter", new InverseBoolConverter() },
                { "isEQConverter", isEQConverter },
                { "appBackgroundColorConverter", appBackgroundColorConverter },
                { "navigationBarVisibilityConverter", navigationBarVisibilityConverter },
                { "discoverControlTemplate", discoverControlTemplate },
                { "queueControlTemplate", queueControlTemplate },
                { "libararyControlTemplate", libraryControlTemplate },
                { "accountControlTemplate", accountControlTemplate },
                { "shopControlTemplate", shopControlTemplate }
            };

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.PrefersHomeIndicatorAutoHiddenProperty, true);
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationPage.SetBackButtonTitle(this, "");
            BackgroundColor = Color.Black;
            SetBinding(SelectedLayoutProperty, "SelectedItem");
            SetBinding(BackPressedCommandProperty, "BackPressed");

            var rootGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Content area
            mainGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(mainGrid, 0);
            Grid.SetColumn(mainGrid, 1);
            var backgroundBinding = new MultiBinding { Converter = appBackgroundColorConverter };
            backgroundBinding.Bindings.Add(new Binding("SelectedItem"));
            backgroundBinding.Bindings.Add(new Binding("MediaContent.SelectedItemIsRoot"));
            mainGrid.SetBinding(BackgroundProperty, backgroundBinding);

            var channelsListView = new CustomListView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(0),
                ItemsSource = null,
                RowHeight = 0,
                IsPullToRefreshEnabled = true,
                InputTransparent = true,
                Header = new ChannelsList()
            };
            channelsListView.SetBinding(ListView.RefreshCommandProperty, "MediaContent.RefreshSelected");
            channelsListView.SetBinding(ListView.IsRefreshingProperty, "MediaContent.IsRefreshing", BindingMode.TwoWay);
            channelsListView.SetValue(CustomListView.DisableBounceProperty, true);
            channelsListView.Triggers.Add(CreateMultiTrigger(typeof(CustomListView),
                new Setter { Property = VisualElement.IsVisibleProperty, Value = true },
                CreateCondition("SelectedItem", CloudItem.Content),
                CreateCondition("MediaContent.SelectedItem.IsRoot", "True")));
            channelsListView.Triggers.Add(CreateMultiTrigger(typeof(CustomListView),
                new Setter { Property = VisualElement.InputTransparentProperty, Value = false },
                CreateCondition("MediaContent.IsLoading", "False"),
                CreateCondition("MediaContent.IsRefreshing", "False")));
            mainGrid.Children.Add(channelsListView);

            discover = new TemplatedView { IsVisible = false, ControlTemplate = discoverControlTemplate };
            discover.Triggers.Add(CreateMultiTrigger(typeof(TemplatedView),
                new Setter { Property = VisualElement.IsVisibleProperty, Value = true },
                CreateCondition("SelectedItem", CloudItem.Content),
                CreateCondition("MediaContent.SelectedItemIsRoot", "False")));
            mainGrid.Children.Add(discover);

            queue = CreateSectionView(isEQConverter, CloudItem.Queue);
            queue.ControlTemplate = queueControlTemplate;
            mainGrid.Children.Add(queue);

            library = CreateSectionView(isEQConverter, CloudItem.Library);
            library.ControlTemplate = libraryControlTemplate;
            mainGrid.Children.Add(library);

            account = CreateSectionView(isEQConverter, CloudItem.Account);
            account.ControlTemplate = accountControlTemplate;
            mainGrid.Children.Add(account);

            shop = CreateSectionView(isEQConverter, CloudItem.Shop);
            shop.ControlTemplate = shopControlTemplate;
            mainGrid.Children.Add(shop);

            rootGrid.Children.Add(mainGrid);

            // Navigation bar
            navigationLayout = new StackLayout
            {
                Padding = new OnIdiom<Thickness> { Default = new Thickness(0, 20, 0, 0), Phone = new Thickness(0, 10, 0, 0) },
                WidthRequest = new OnIdiom<double> { Default = 94, Phone = 76 }
            };
            navigationLayout.SetBinding(VisualElement.IsVisibleProperty, CreateNavigationBarBinding(navigationBarVisibilityConverter));
            navigationLayout.SetBinding(VisualElement.IsEnabledProperty, CreateNavigationBarBinding(navigationBarVisibilityConverter));
            navigationLayout.Triggers.Add(CreateDataTrigger(typeof(StackLayout), "DeviceOrientation", DeviceOrientation.Portrait,
                new Setter { Property = Grid.RowProperty, Value = 1 },
                new Setter { Property = Grid.ColumnSpanProperty, Value = 2 },
                new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal },
                new Setter { Property = VisualElement.HeightRequestProperty, Value = new OnIdiom<double> { Default = 94, Phone = 76 } },
                new Setter { Property = Layout.PaddingProperty, Value = new OnIdiom<Thickness> { Default = new Thickness(24, 0, 24, 0), Phone = new Thickness(12, 0, 12, 0) } },
                new Setter { Property = StackLayout.SpacingProperty, Value = new OnIdiom<double> { Default = 0, Phone = 0 } }));
            navigationLayout.Triggers.Add(CreateDataTrigger(typeof(StackLayout), "DeviceOrientation", DeviceOrientation.Landscape,
                new Setter { Property = VisualElement.WidthRequestProperty, Value = new OnIdiom<double> { Default = 94, Phone = 76 } },
                new Setter { Property = Layout.PaddingProperty, Value = new OnIdiom<Thickness> { Default = new Thickness(0, 20, 0, 0), Phone = new Thickness(0, 10, 0, 0) } }));

            var homeLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Padding = new OnIdiom<Thickness> { Default = new Thickness(0, 10, 0, 10), Phone = new Thickness(0, 5, 0, 1) }
            };
            homeLayout.Triggers.Add(CreateDataTrigger(typeof(StackLayout), "DeviceOrientation", DeviceOrientation.Portrait,
                new Setter { Property = VisualElement.IsVisibleProperty, Value = false }));

            var homeButton = new ImageButton
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            homeButton.SetValue(ImageButton.SourceProperty, new ImageSourceConverter().ConvertFromInvariantString("notificationIcon.png"));
            homeButton.SetValue(ImageButton.OrientationProperty, ImageOrientation.ImageCentered);
            homeButton.SetBinding(Button.CommandProperty, "GoHome");
            homeButton.SetValue(ImageButton.ImageWidthRequestProperty, (int)new OnIdiom<int> { Default = 47, Phone = 24 });
            homeButton.SetValue(ImageButton.ImageHeightRequestProperty, (int)new OnIdiom<int> { Default = 31, Phone = 15 });
            homeLayout.Children.Add(homeButton);
            navigationLayout.Children.Add(homeLayout);

            discoverButton = CreateNavigationButton("NavigationButton", CloudItem.Content, StringResources.HomeAction, "channels.png");
            navigationLayout.Children.Add(discoverButton);

            var libraryButton = CreateNavigationButton("NavigationButton", CloudItem.Library, StringResources.RecordingsAction, "recordings.png");
            navigationLayout.Children.Add(libraryButton);

            queueButton = CreateNavigationButton("NavigationButton", CloudItem.Queue, StringResources.QueueAction, "queue.png");
            queueButton.SetBinding(NavigationFrame.BadgeValueProperty, "Queue.NewItemsCount", BindingMode.TwoWay);
            navigationLayout.Children.Add(queueButton);

            accountButton = CreateNavigationButton("NavigationButton", CloudItem.Account, StringResources.SettingsAction, "settingsIcon.png");
            navigationLayout.Children.Add(accountButton);

            shopButton = CreateNavigationButton("ShopNavigationButton", CloudItem.Shop);
            shopButton.Triggers.Add(CreateDataTrigger(typeof(NavigationFrame), "IsLocaleAU", "True",
                new Setter { Property = VisualElement.IsVisibleProperty, Value = false }));
            navigationLayout.Children.Add(shopButton);

            rootGrid.Children.Add(navigationLayout);

            // Loading overlay of the content area
            var contentActivityOverlay = new ActivityOverlay { IsVisible = false };
            Grid.SetRow(contentActivityOverlay, 0);
            Grid.SetColumn(contentActivityOverlay, 1);
            contentActivityOverlay.Triggers.Add(CreateMultiTrigger(typeof(ActivityOverlay),
                new Setter { Property = VisualElement.IsVisibleProperty, Value = true },
                CreateCondition("MediaContent.IsLoading", "True"),
                CreateCondition("MediaContent.IsLoginGettingProfiles", "False"),
                CreateCondition("SelectedItem", CloudItem.Content),
                CreateCondition("MediaContent.SelectedItem.IsRoot", "True")));
            rootGrid.Children.Add(contentActivityOverlay);

            // Overlay blocking the whole page while products, shop, rating or the page itself are loading
            navBlockingActivityIndicator = new ActivityOverlay { IsVisible = true };
            Grid.SetColumnSpan(navBlockingActivityIndicator, 2);
            Grid.SetRowSpan(navBlockingActivityIndicator, 2);
            navBlockingActivityIndicator.Triggers.Add(CreateMultiTrigger(typeof(ActivityOverlay),
                new Setter { Property = VisualElement.IsVisibleProperty, Value = false },
                CreateCondition("Products.IsLoading", "False"),
                CreateCondition("Shop.IsLoading", "False"),
                CreateCondition("RateViewModel.IsLoading", "False"),
                CreateCondition(new Binding("IsLoading", source: mainPage), "False")));
            navBlockingActivityIndicator.Triggers.Add(CreateDataTrigger(typeof(ActivityOverlay), "DeviceOrientation", DeviceOrientation.Portrait,
                new Setter { Property = ActivityOverlay.IndicatorMarginProperty, Value = new OnIdiom<Thickness> { Default = new Thickness(0, 0, 0, 94), Phone = new Thickness(0, 0, 0, 76) } }));
            navBlockingActivityIndicator.Triggers.Add(CreateDataTrigger(typeof(ActivityOverlay), "DeviceOrientation", DeviceOrientation.Landscape,
                new Setter { Property = ActivityOverlay.IndicatorMarginProperty, Value = new OnIdiom<Thickness> { Default = new Thickness(94, 0, 0, 0), Phone = new Thickness(76, 0, 0, 0) } }));
            rootGrid.Children.Add(navBlockingActivityIndicator);

            Content = rootGrid;

            Triggers.Add(CreateDataTrigger(typeof(Page), "IsOnDev", "True",
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#2F0000") }));
        }

        /// <summary>
        /// Creates a section view that is visible while the given item is selected.
        /// </summary>
        private static TemplatedView CreateSectionView(IValueConverter converter, CloudItem item)
        {
            // Visibility comes from the given converter applied to SelectedItem, with the
            // section's item passed as the converter parameter.
            var view = new TemplatedView();
            view.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedItem", converter: converter, converterParameter: item));
            return view;
        }

        /// <summary>
        /// Creates a navigation bar button that selects the given item and shows as checked while it is selected.
        /// </summary>
        private static NavigationFrame CreateNavigationButton(string styleKey, CloudItem item, string text = null, string image = null)
        {
            var button = new NavigationFrame();
            // A dynamic resource is looked up by key and reapplied if that resource later changes,
            // rather than being read once.
            button.SetDynamicResource(VisualElement.StyleProperty, styleKey);
            // Text and image are optional; the shop button passes neither, so its look comes only
            // from its style.
            if (text != null)
                button.SetValue(NavigationFrame.TextProperty, text);
            if (image != null)
                button.SetValue(NavigationFrame.ImageProperty, new ImageSourceConverter().ConvertFromInvariantString(image));
            // Every button shares the context's SelectItem command and tells it apart only by the
            // CommandParameter set next.
            button.SetBinding(NavigationFrame.CommandProperty, "SelectItem");
            button.SetValue(NavigationFrame.CommandParameterProperty, item);
            // Sets Checked while SelectedItem equals this button's item; the trigger reverts it
            // when the selection moves elsewhere.
            button.Triggers.Add(CreateDataTrigger(typeof(NavigationFrame), "SelectedItem", item,
                new Setter { Property = NavigationFrame.CheckedProperty, Value = true }));
            return button;
        }

        /// <summary>
        /// Feeds IsAndroidTV, SelectedItem and MediaContent.SelectedFolder to one converter; called
        /// once per target, so IsVisible and IsEnabled each get their own MultiBinding.
        /// </summary>
        private static MultiBinding CreateNavigationBarBinding(IMultiValueConverter converter)
        {
            var binding = new MultiBinding { Converter = converter };
            binding.Bindings.Add(new Binding("IsAndroidTV"));
            binding.Bindings.Add(new Binding("SelectedItem"));
            binding.Bindings.Add(new Binding("MediaContent.SelectedFolder"));
            return binding;
        }

        /// <summary>
        /// The setters apply while the value bound from path equals value and are undone when it
        /// stops matching.
        /// </summary>
        private static DataTrigger CreateDataTrigger(Type targetType, string path, object value, params Setter[] setters)
        {
            var trigger = new DataTrigger(targetType) { Binding = new Binding(path), Value = value };
            foreach (var setter in setters)
                trigger.Setters.Add(setter);
            return trigger;
        }

        /// <summary>
        /// The single setter applies only while every condition matches together; one failing
        /// condition undoes it.
        /// </summary>
        private static MultiTrigger CreateMultiTrigger(Type targetType, Setter setter, params BindingCondition[] conditions)
        {
            var trigger = new MultiTrigger(targetType);
            foreach (var condition in conditions)
                trigger.Conditions.Add(condition);
            trigger.Setters.Add(setter);
            return trigger;
        }

        /// <summary>
        /// Binds the path against the BindingContext; the overload below takes any binding, such as
        /// one with an explicit source.
        /// </summary>
        private static BindingCondition CreateCondition(string path, object value) => CreateCondition(new Binding(path), value);

        /// <summary>
        /// Wraps the binding and the value it must match into a condition for CreateMultiTrigger.
        /// </summary>
        private static BindingCondition CreateCondition(BindingBase binding, object value) => new BindingCondition { Binding = binding, Value = value };

        /// <summary>
        /// Indicates when the SelectedLayoutProperty is about to change.
        /// </summary>
        /// <param name="bindableObject">Bindable object.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New value.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void OnSelectedLayout_BeingChanged(BindableObject bindableObject, object oldValue, object newValue)
        {
            // Reference comparison after the casts: re-selecting the same frame, or null to null,
            // changes nothing.
            if ((NavigationFrame)oldValue == (NavigationFrame)newValue)
                return;

            NavigationFrame old = (NavigationFrame)oldValue;
            NavigationFrame newVal = (NavigationFrame)newValue;

            // Old is null on the first selection, and new is null when the selection is cleared,
            // so each side is guarded separately.
            if (old != null)
                old.IsSelected = false;

            if (newVal != null)
                newVal.IsSelected = true;
        }

    }
}
