/*
 * Builds the channel list, busy overlay, footer link and no-channels error grid in code.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    public partial class ChannelSettingsView : ContentView
    {

        /// <summary>
        /// The error grid, added last and spanning both rows, covers everything when ChannelsCount
        /// is 0 and not busy.
        /// </summary>
        private void InitializeComponent()
        {
            var inverseBoolConverter = new InverseBoolConverter();
            var brokenChannelTemplate = new DataTemplate(LoadBrokenChannelTemplate);
            var activeChannelTemplate = new DataTemplate(LoadActiveChannelTemplate);
            var inactiveChannelTemplate = new DataTemplate(LoadInactiveChannelTemplate);

            var rootGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var channelsScrollView = new ScrollView
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.Black
            };

            var channelsLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            // Broken channels
            var brokenChannelsFrame = new BrokenChannelsFrame
            {
                VerticalOptions = LayoutOptions.Start
            };
            brokenChannelsFrame.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("BindingContext.Account.ChannelSettings.HasBrokenChannels", source: this));
            brokenChannelsFrame.Margin = new OnIdiom<Thickness>
            {
                Default = new Thickness(0, 0, 0, 10),
                Phone = new Thickness(0, 0, 0, 5)
            };

            var brokenChannelsStack = new StackLayout { Spacing = 0 };
            var brokenChannelsList = new FlexLayout
            {
                BackgroundColor = Color.FromHex("#363530"),
                Direction = FlexDirection.Column
            };
            brokenChannelsList.SetBinding(BindableLayout.ItemsSourceProperty,
                new Binding("BindingContext.Account.ChannelSettings.BrokenChannels", source: this));
            brokenChannelsList.Wrap = FlexWrap.NoWrap;
            BindableLayout.SetItemTemplate(brokenChannelsList, brokenChannelTemplate);
            brokenChannelsStack.Children.Add(brokenChannelsList);
            brokenChannelsFrame.Content = brokenChannelsStack;
            channelsLayout.Children.Add(brokenChannelsFrame);

            var separator = new BoxView
            {
                BackgroundColor = Color.FromHex("#747474")
            };
            separator.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("BindingContext.Account.ChannelSettings.HasBrokenChannels", converter: inverseBoolConverter, source: this));
            separator.HeightRequest = new OnIdiom<double> { Default = 2, Phone = 1 };
            channelsLayout.Children.Add(separator);

            // Active channels
            var activeChannelsStack = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#1A1A1A")
            };
            var activeChannelsList = new FlexLayout
            {
                Direction = FlexDirection.Column
            };
            activeChannelsList.SetBinding(BindableLayout.ItemsSourceProperty,
                new Binding("BindingContext.Account.ChannelSettings.ActiveChannels", source: this));
            activeChannelsList.Wrap = FlexWrap.NoWrap;
            BindableLayout.SetItemTemplate(activeChannelsList, activeChannelTemplate);
            activeChannelsStack.Children.Add(activeChannelsList);
            channelsLayout.Children.Add(activeChannelsStack);

            // Inactive channels
            var inactiveChannelsStack = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#1A1A1A")
            };
            var inactiveChannelsList = new FlexLayout
            {
                Direction = FlexDirection.Column
            };
            inactiveChannelsList.SetBinding(BindableLayout.ItemsSourceProperty,
                new Binding("BindingContext.Account.ChannelSettings.InActiveChannels", source: this));
            inactiveChannelsList.Wrap = FlexWrap.NoWrap;
            BindableLayout.SetItemTemplate(inactiveChannelsList, inactiveChannelTemplate);
            inactiveChannelsStack.Children.Add(inactiveChannelsList);
            channelsLayout.Children.Add(inactiveChannelsStack);

            channelsScrollView.Content = channelsLayout;
            rootGrid.Children.Add(channelsScrollView);

            // Busy overlay
            var busyOverlay = new Grid
            {
                BackgroundColor = Color.Black
            };
            busyOverlay.SetBinding(VisualElement.IsVisibleProperty, new Binding("Account.ChannelSettings.IsChannelSettingsBusy"));
            busyOverlay.Opacity = 0.5;
            rootGrid.Children.Add(busyOverlay);

            var busyIndicator = new CustomActivityIndicator
            {
                Color = Color.White
            };
            busyIndicator.SetBinding(VisualElement.IsEnabledProperty, new Binding("Account.ChannelSettings.IsChannelSettingsBusy"));
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Account.ChannelSettings.IsChannelSettingsBusy"));
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("Account.ChannelSettings.IsChannelSettingsBusy"));
            busyIndicator.HorizontalOptions = LayoutOptions.Center;
            busyIndicator.VerticalOptions = LayoutOptions.Center;
            busyIndicator.InputTransparent = true;
            rootGrid.Children.Add(busyIndicator);

            // Privacy policy link
            var footerGrid = new Grid();
            Grid.SetRow(footerGrid, 1);
            var privacyPolicyLabel = new CustomLinkLabel();
            privacyPolicyLabel.SetDynamicResource(VisualElement.StyleProperty, "PrivacyPolicyStyle");
            privacyPolicyLabel.HorizontalTextAlignment = TextAlignment.Center;
            privacyPolicyLabel.VerticalTextAlignment = TextAlignment.Center;
            privacyPolicyLabel.HorizontalOptions = LayoutOptions.Center;
            privacyPolicyLabel.SetValue(BaseLabel.ParagraphStyleAlignmentProperty, CustomTextAlignment.Center);
            privacyPolicyLabel.Margin = new OnIdiom<Thickness>
            {
                Default = new Thickness(35, 15, 35, 15),
                Phone = new Thickness(15, 5, 15, 5)
            };
            footerGrid.Children.Add(privacyPolicyLabel);
            rootGrid.Children.Add(footerGrid);

            // Error view shown when no channels could be loaded
            var errorGrid = new Grid
            {
                IsVisible = false,
                BackgroundColor = Color.Black
            };
            Grid.SetRowSpan(errorGrid, 2);

            var noChannelsTrigger = new MultiTrigger(typeof(Grid));
            noChannelsTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("Account.ChannelSettings.ChannelsCount"),
                Value = "0"
            });
            noChannelsTrigger.Conditions.Add(new BindingCondition
            {
                Binding = new Binding("Account.ChannelSettings.IsChannelSettingsBusy"),
                Value = "False"
            });
            noChannelsTrigger.Setters.Add(new Setter
            {
                Property = VisualElement.IsVisibleProperty,
                Value = true
            });
            errorGrid.Triggers.Add(noChannelsTrigger);

            var noChannelsView = new NoFoundItemsView();
            noChannelsView.SetValue(NoFoundItemsView.ImageSourceProperty, ImageSource.FromFile("brokenChannelWarning.png"));
            noChannelsView.SetValue(NoFoundItemsView.TitleProperty, StringResources.GetChannelListErrorMessage);
            noChannelsView.SetBinding(NoFoundItemsView.RefreshCommandProperty, new Binding("RefreshRoot"));
            errorGrid.Children.Add(noChannelsView);
            rootGrid.Children.Add(errorGrid);

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("channelSettingsView", this);
            if (StyleId == null)
            {
                StyleId = "channelSettingsView";
            }
            nameScope.RegisterName("accountChannelsView", channelsScrollView);
            if (channelsScrollView.StyleId == null)
            {
                channelsScrollView.StyleId = "accountChannelsView";
            }
            nameScope.RegisterName("activityIndicator", busyIndicator);
            if (busyIndicator.StyleId == null)
            {
                busyIndicator.StyleId = "activityIndicator";
            }

            channelSettingsView = this;
            accountChannelsView = channelsScrollView;
            activityIndicator = busyIndicator;

            VerticalOptions = LayoutOptions.FillAndExpand;
            Resources.Add("notNullToBoolConverter", new NotNullToBoolConverter());
            Resources.Add("isLoginOptionalForChannelConverter", new IsLoginOptionalForChannelConverter());
            Resources.Add("inverseBoolConverter", inverseBoolConverter);
            Resources.Add("channelShortNameConverter", new ChannelShortNameConverter());
            Resources.Add("channelTemplateItemsVerticalSpacing", new OnIdiom<double> { Default = 5, Phone = 1 });
            Resources.Add("brokenChannelTemplate", brokenChannelTemplate);
            Resources.Add("activeChannelTemplate", activeChannelTemplate);
            Resources.Add("inactiveChannelTemplate", inactiveChannelTemplate);

            Content = rootGrid;
        }
    }
}
