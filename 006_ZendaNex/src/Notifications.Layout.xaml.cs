/*
 * Builds the notifications panel: grouped list, loading overlay and empty-state message.
 */
using Image = Xamarin.Forms.Image;
using Xamarin.Forms;
using ZendaNex.Model;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Prism.Behaviors;

namespace ZendaNex
{
    public partial class Notifications : SlidingContentView
    {
        /// <summary>
        /// The list ignores touches while loading or refreshing.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "nullToBoolConverter", new NullToBoolConverter() },
                { "durationConverter", new DurationConverter() },
                { "localDateTimeConverter", new LocalDateTimeConverter() },
                { "failedRecordingConverter", new IsFailedNotificationConverter() },
                { "successNotificationConverter", new IsSuccessNotificationConverter() },
                { "notificationDateTimeConverter", new NotificationDateTimeConverter() }
            };

            var rootGrid = new Grid
            {
                RowSpacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };

            var listView = new CustomListView(ListViewCachingStrategy.RetainElement);
            notifications = this;
            notificationsItemsView = listView;

            listView.BindingContext = null;
            listView.SetBinding(ListView.ItemsSourceProperty, new Binding("BindingContext.Notifications.GroupedNotificationItems", source: this));
            listView.SetBinding(ListView.SelectedItemProperty, new Binding("BindingContext.Notifications.SelectedItem", BindingMode.TwoWay, source: this));
            listView.SetBinding(ListView.RefreshCommandProperty, new Binding("BindingContext.Notifications.Refresh", source: this));
            listView.SetBinding(ListView.IsRefreshingProperty, new Binding("BindingContext.Notifications.IsRefreshing", BindingMode.TwoWay, source: this));
            listView.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.Account.SignedIn", source: this));
            listView.IsGroupingEnabled = true;
            listView.SeparatorColor = Color.Transparent;
            listView.BackgroundColor = Color.Transparent;
            listView.SetValue(CustomListView.CanEditRowProperty, true);
            listView.IsPullToRefreshEnabled = true;
            listView.InputTransparent = true;
            listView.ItemSelected += OnListBoxItemSelected;
            listView.HasUnevenRows = true;
            listView.SetValue(CustomListView.DisableBounceProperty, true);
            listView.GroupHeaderTemplate = CreateDateSeparatorTemplate();
            listView.ItemTemplate = new DataTemplate(LoadDataTemplate);

            var listViewTrigger = new MultiTrigger(typeof(CustomListView));
            listViewTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("BindingContext.Notifications.IsLoading", source: this),
                Value = "False"
            });
            listViewTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("BindingContext.Notifications.IsRefreshing", source: this),
                Value = "False"
            });
            listViewTrigger.Setters.Add(new Setter { Property = VisualElement.InputTransparentProperty, Value = false });
            listView.Triggers.Add(listViewTrigger);

            var itemTappedBehavior = new EventToCommandBehavior
            {
                EventName = "ItemTapped",
                EventArgsParameterPath = "Item"
            };
            itemTappedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.Notifications.ItemTapped", source: this));
            listView.Behaviors.Add(itemTappedBehavior);

            rootGrid.Children.Add(listView);

            var loadingGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            loadingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("Notifications.IsLoading"));

            var loadingBackground = new CachedImage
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

            var activityIndicator = new CustomActivityIndicator
            {
                Color = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                InputTransparent = true
            };
            activityIndicator.SetBinding(VisualElement.IsEnabledProperty, new Binding("Notifications.IsLoading"));
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Notifications.IsLoading"));
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("Notifications.IsLoading"));
            loadingGrid.Children.Add(activityIndicator);

            rootGrid.Children.Add(loadingGrid);

            var emptyGrid = new Grid
            {
                RowSpacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                IsVisible = false
            };
            emptyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            emptyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var emptyTrigger = new MultiTrigger(typeof(Grid));
            emptyTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("Notifications.NotificationItemsCount"),
                Value = "0"
            });
            emptyTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("Notifications.IsLoading"),
                Value = "False"
            });
            emptyTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            emptyGrid.Triggers.Add(emptyTrigger);

            var separator = new BoxView
            {
                BackgroundColor = Color.FromRgb(130, 130, 130),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = Device.Idiom == TargetIdiom.Phone ? 1d : 2d
            };
            emptyGrid.Children.Add(separator);

            var emptyLabel = new CustomLabel
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.FromRgb(131, 131, 131)
            };
            Grid.SetRow(emptyLabel, 1);
            emptyLabel.SetValue(BaseLabel.ParagraphStyleAlignmentProperty, CustomTextAlignment.Center);
            emptyLabel.SetValue(BaseLabel.LineSpacingProperty, 1.3);
            emptyLabel.SetDynamicResource(VisualElement.StyleProperty, "LargeFontLabel");
            emptyLabel.Text = StringResources.NotificationsNone;
            emptyLabel.Margin = Device.Idiom == TargetIdiom.Phone
                ? new Thickness(40, 0, 40, 40)
                : new Thickness(80, 0, 80, 80);
            emptyGrid.Children.Add(emptyLabel);

            rootGrid.Children.Add(emptyGrid);

            Content = rootGrid;
        }
    }
}
