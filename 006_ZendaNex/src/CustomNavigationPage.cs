using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A page with its own navigation bar in place of the platform's: a back button (BackCommand,
    /// shown while IsBackVisible), the Title and an action button (Action, ActionCommand, shown
    /// while IsActionVisible). Content sits under the bar, over the CustomBackgroundImage (a
    /// BackgroundImage source text) and under a busy overlay while IsLoading. PoppedCommand runs
    /// when the page is popped (see NavigationExtensions).
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomNavigationPage : ContentPage, INavigationPageCommands
    {
        public static readonly new BindableProperty ContentProperty = BindableProperty.Create(
            propertyName: nameof(Content),
            returnType: typeof(View),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: null,
            propertyChanged: (b, o, n) => ((CustomNavigationPage)b).contentHost.Content = (View)n);

        public static readonly BindableProperty ActionProperty = BindableProperty.Create(
            propertyName: nameof(Action),
            returnType: typeof(string),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: null);

        public static readonly BindableProperty ActionCommandProperty = BindableProperty.Create(
            propertyName: nameof(ActionCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: null);

        public static readonly BindableProperty ActionFontAttributesProperty = BindableProperty.Create(
            propertyName: nameof(ActionFontAttributes),
            returnType: typeof(FontAttributes),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: FontAttributes.None);

        public static readonly BindableProperty ActionFontSizeProperty = BindableProperty.Create(
            propertyName: nameof(ActionFontSize),
            returnType: typeof(double),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: 18d);

        public static readonly BindableProperty IsActionVisibleProperty = BindableProperty.Create(
            propertyName: nameof(IsActionVisible),
            returnType: typeof(bool),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: false);

        public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(
            propertyName: nameof(BackCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: null);

        public static readonly BindableProperty IsBackVisibleProperty = BindableProperty.Create(
            propertyName: nameof(IsBackVisible),
            returnType: typeof(bool),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: true);

        public static readonly BindableProperty IsNavigationVisibleProperty = BindableProperty.Create(
            propertyName: nameof(IsNavigationVisible),
            returnType: typeof(bool),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: true);

        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(
            propertyName: nameof(IsLoading),
            returnType: typeof(bool),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: false);

        public static readonly BindableProperty CustomBackgroundImageProperty = BindableProperty.Create(
            propertyName: nameof(CustomBackgroundImage),
            returnType: typeof(string),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: null);

        public static readonly BindableProperty CustomBackgroundImageOpacityProperty = BindableProperty.Create(
            propertyName: nameof(CustomBackgroundImageOpacity),
            returnType: typeof(double),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: 1d);

        public static readonly BindableProperty PoppedCommandProperty = BindableProperty.Create(
            propertyName: nameof(PoppedCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(CustomNavigationPage),
            defaultValue: null);

        private readonly ContentView contentHost = new ContentView();

        public CustomNavigationPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.Black;

            var root = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var background = new BackgroundImage { Aspect = Aspect.AspectFill };
            Grid.SetRowSpan(background, 2);
            background.SetBinding(ZendaNex.BackgroundImage.SourceTextProperty, new Binding(nameof(CustomBackgroundImage), source: this));
            background.SetBinding(OpacityProperty, new Binding(nameof(CustomBackgroundImageOpacity), source: this));
            root.Children.Add(background);

            var bar = new Grid { Padding = new Thickness(10, 5), ColumnSpacing = 10 };
            bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            bar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            bar.SetBinding(IsVisibleProperty, new Binding(nameof(IsNavigationVisible), source: this));

            var back = new ImageButton
            {
                AutomationId = "Back",
                Source = "back.png",
                Orientation = ImageOrientation.ImageCentered,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center,
            };
            back.SetDynamicResource(StyleProperty, "BackImageButton");
            back.SetBinding(IsVisibleProperty, new Binding(nameof(IsBackVisible), source: this));
            back.Clicked += (s, e) => goBack();
            bar.Children.Add(back);

            var title = new Label
            {
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            Grid.SetColumn(title, 1);
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            bar.Children.Add(title);

            var action = new Button { BackgroundColor = Color.Transparent, TextColor = Color.White, VerticalOptions = LayoutOptions.Center };
            Grid.SetColumn(action, 2);
            action.SetBinding(Button.TextProperty, new Binding(nameof(Action), source: this));
            action.SetBinding(Button.CommandProperty, new Binding(nameof(ActionCommand), source: this));
            action.SetBinding(Button.FontAttributesProperty, new Binding(nameof(ActionFontAttributes), source: this));
            action.SetBinding(Button.FontSizeProperty, new Binding(nameof(ActionFontSize), source: this));
            action.SetBinding(IsVisibleProperty, new Binding(nameof(IsActionVisible), source: this));
            bar.Children.Add(action);

            root.Children.Add(bar);

            Grid.SetRow(contentHost, 1);
            root.Children.Add(contentHost);

            var overlay = new ActivityOverlay();
            Grid.SetRowSpan(overlay, 2);
            overlay.SetBinding(IsVisibleProperty, new Binding(nameof(IsLoading), source: this));
            root.Children.Add(overlay);

            base.Content = root;
        }

        /// <summary>
        /// The page's own content, shown under the navigation bar.
        /// </summary>
        public new View Content
        {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public string Action
        {
            get { return (string)GetValue(ActionProperty); }
            set { SetValue(ActionProperty, value); }
        }

        public ICommand ActionCommand
        {
            get { return (ICommand)GetValue(ActionCommandProperty); }
            set { SetValue(ActionCommandProperty, value); }
        }

        public FontAttributes ActionFontAttributes
        {
            get { return (FontAttributes)GetValue(ActionFontAttributesProperty); }
            set { SetValue(ActionFontAttributesProperty, value); }
        }

        public double ActionFontSize
        {
            get { return (double)GetValue(ActionFontSizeProperty); }
            set { SetValue(ActionFontSizeProperty, value); }
        }

        public bool IsActionVisible
        {
            get { return (bool)GetValue(IsActionVisibleProperty); }
            set { SetValue(IsActionVisibleProperty, value); }
        }

        /// <summary>
        /// Run by the back button and the hardware back key; without it the page is popped.
        /// </summary>
        public ICommand BackCommand
        {
            get { return (ICommand)GetValue(BackCommandProperty); }
            set { SetValue(BackCommandProperty, value); }
        }

        public bool IsBackVisible
        {
            get { return (bool)GetValue(IsBackVisibleProperty); }
            set { SetValue(IsBackVisibleProperty, value); }
        }

        public bool IsNavigationVisible
        {
            get { return (bool)GetValue(IsNavigationVisibleProperty); }
            set { SetValue(IsNavigationVisibleProperty, value); }
        }

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        public string CustomBackgroundImage
        {
            get { return (string)GetValue(CustomBackgroundImageProperty); }
            set { SetValue(CustomBackgroundImageProperty, value); }
        }

        public double CustomBackgroundImageOpacity
        {
            get { return (double)GetValue(CustomBackgroundImageOpacityProperty); }
            set { SetValue(CustomBackgroundImageOpacityProperty, value); }
        }

        public ICommand PoppedCommand
        {
            get { return (ICommand)GetValue(PoppedCommandProperty); }
            set { SetValue(PoppedCommandProperty, value); }
        }

        protected override bool OnBackButtonPressed()
        {
            if (IsLoading)
            {
                return true;
            }

            goBack();
            return true;
        }

        private void goBack()
        {
            var command = BackCommand;
            if (command != null)
            {
                if (command.CanExecute(null))
                {
                    command.Execute(null);
                }
            }
            else
            {
                Navigation.PopAsync(false);
            }
        }
    }
}
