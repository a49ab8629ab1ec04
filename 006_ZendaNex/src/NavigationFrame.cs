using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// A button of the section navigation bar: Image above Text, with a badge showing BadgeValue
    /// while it is above zero. A tap runs Command with CommandParameter and raises Clicked; Checked
    /// marks the section that is shown (the bar's style triggers on it).
    /// </summary>
    [DesignTimeVisible(true)]
    public class NavigationFrame : BaseFrame
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: nameof(Text),
            returnType: typeof(string),
            declaringType: typeof(NavigationFrame),
            defaultValue: null);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
            propertyName: nameof(Image),
            returnType: typeof(ImageSource),
            declaringType: typeof(NavigationFrame),
            defaultValue: null);

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public static readonly BindableProperty ForcePortraitModeProperty = BindableProperty.Create(
            propertyName: nameof(ForcePortraitMode),
            returnType: typeof(bool),
            declaringType: typeof(NavigationFrame),
            defaultValue: false);

        public bool ForcePortraitMode
        {
            get { return (bool)GetValue(ForcePortraitModeProperty); }
            set { SetValue(ForcePortraitModeProperty, value); }
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            propertyName: nameof(Command),
            returnType: typeof(ICommand),
            declaringType: typeof(NavigationFrame),
            defaultValue: null);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            propertyName: nameof(CommandParameter),
            returnType: typeof(object),
            declaringType: typeof(NavigationFrame),
            defaultValue: null);

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static readonly BindableProperty BadgeValueProperty = BindableProperty.Create(
            propertyName: nameof(BadgeValue),
            returnType: typeof(int),
            declaringType: typeof(NavigationFrame),
            defaultValue: 0);

        public int BadgeValue
        {
            get { return (int)GetValue(BadgeValueProperty); }
            set { SetValue(BadgeValueProperty, value); }
        }

        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(
            propertyName: nameof(Checked),
            returnType: typeof(bool),
            declaringType: typeof(NavigationFrame),
            defaultValue: false);

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        /// <summary>
        /// Raised on every tap, after the command has run.
        /// </summary>
        public event EventHandler Clicked;

        public NavigationFrame()
        {
            Padding = 0;
            HasShadow = false;
            BackgroundColor = Color.Transparent;

            var grid = new Grid { RowSpacing = 2, InputTransparent = true };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var image = new Image { Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Center };
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Binding(nameof(Image), source: this));
            grid.Children.Add(image);

            var badge = new Label { HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start, TextColor = Color.White, BackgroundColor = Color.Red, FontSize = 10 };
            badge.SetBinding(Label.TextProperty, new Binding(nameof(BadgeValue), source: this));
            badge.SetBinding(IsVisibleProperty, new Binding(nameof(BadgeValue), source: this, converter: new IsGTIntConverter(), converterParameter: 0));
            grid.Children.Add(badge);

            var label = new Label { HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White };
            Grid.SetRow(label, 1);
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            grid.Children.Add(label);

            Content = grid;

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                var command = Command;
                if (command != null && command.CanExecute(CommandParameter))
                {
                    command.Execute(CommandParameter);
                }
                Clicked?.Invoke(this, EventArgs.Empty);
            };
            GestureRecognizers.Add(tap);
        }
    }
}
