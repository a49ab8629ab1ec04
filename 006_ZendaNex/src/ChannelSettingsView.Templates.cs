using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// The named elements and channel tile templates that ChannelSettingsView.Layout's
    /// InitializeComponent builds the view with: broken channels (.BrokenChannelTemplate, with a
    /// remove-account row), signed-in channels (name, user name and preferred profile) and
    /// channels not signed in to (.InactiveChannelTemplate, with the sign-in hint).
    /// </summary>
    public partial class ChannelSettingsView : ContentView
    {
        ChannelSettingsView channelSettingsView;
        ScrollView accountChannelsView;
        CustomActivityIndicator activityIndicator;

        object LoadBrokenChannelTemplate()
        {
            return new BrokenChannelTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate();
        }

        object LoadInactiveChannelTemplate()
        {
            return new ChannelTemplateLoader { parentValues = new object[] { this } }.LoadDataTemplate();
        }

        object LoadActiveChannelTemplate()
        {
            var channelFrame = new ChannelFrame
            {
                HasTopBorder = false,
                HasBottomBorder = true
            };
            channelFrame.SetBinding(ChannelFrame.CommandProperty, new Binding("BindingContext.Account.ChannelSettings.ChannelTapped", source: this));
            channelFrame.SetBinding(ChannelFrame.CommandParameterProperty, new Binding("."));

            var channelStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Spacing = (OnIdiom<double>)Resources["channelTemplateItemsVerticalSpacing"]
            };

            var nameLabel = new Label
            {
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding(".", converter: (IValueConverter)Resources["channelShortNameConverter"]));
            nameLabel.SetDynamicResource(VisualElement.StyleProperty, "ExtraMediumFontLabel");
            channelStack.Children.Add(nameLabel);

            var usernameLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Color.White
            };
            usernameLabel.SetDynamicResource(VisualElement.StyleProperty, "CompactFontLabel");
            usernameLabel.SetBinding(Label.TextProperty, new Binding("LoginInfo.Username"));
            channelStack.Children.Add(usernameLabel);

            var profileStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                IsVisible = false,
                Spacing = 4
            };
            profileStack.Children.Add(new Image
            {
                Source = "profileIconSmall.png",
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Margin = 0,
                WidthRequest = new OnIdiom<double> { Phone = 15, Default = 30 }
            });
            var profileLabel = new Label
            {
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center
            };
            profileLabel.SetBinding(Label.TextProperty, new Binding("LoginInfo.PreferredProfile.Name"));
            profileLabel.SetDynamicResource(VisualElement.StyleProperty, "MediumFontLabel");
            profileStack.Children.Add(profileLabel);

            // the preferred profile shows on channels with profiles once one is chosen
            var profileTrigger = new MultiTrigger(typeof(StackLayout));
            profileTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("HasProfiles"), Value = true });
            profileTrigger.Conditions.Add(new BindingCondition { Binding = new Binding("LoginInfo.PreferredProfile", converter: (IValueConverter)Resources["notNullToBoolConverter"]), Value = true });
            profileTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            profileStack.Triggers.Add(profileTrigger);
            channelStack.Children.Add(profileStack);

            var centerTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding(nameof(IsVisible), source: profileStack),
                Value = true
            };
            centerTrigger.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            channelStack.Triggers.Add(centerTrigger);

            channelFrame.Content = channelStack;
            return channelFrame;
        }

        private sealed partial class BrokenChannelTemplateLoader
        {
            internal object[] parentValues;
        }

        private sealed partial class ChannelTemplateLoader
        {
            internal object[] parentValues;
        }
    }
}
