using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// One offer of the shop: image, title, description and a button (ButtonTitle, in
    /// ButtonColor) that runs Command with CommandParameter.
    /// </summary>
    [DesignTimeVisible(true)]
    public class ShopControl : ContentView
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            propertyName: nameof(Title),
            returnType: typeof(string),
            declaringType: typeof(ShopControl),
            defaultValue: null);

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(
            propertyName: nameof(Description),
            returnType: typeof(string),
            declaringType: typeof(ShopControl),
            defaultValue: null);

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public static readonly BindableProperty ButtonTitleProperty = BindableProperty.Create(
            propertyName: nameof(ButtonTitle),
            returnType: typeof(string),
            declaringType: typeof(ShopControl),
            defaultValue: null);

        public string ButtonTitle
        {
            get { return (string)GetValue(ButtonTitleProperty); }
            set { SetValue(ButtonTitleProperty, value); }
        }

        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
            propertyName: nameof(ImageSource),
            returnType: typeof(ImageSource),
            declaringType: typeof(ShopControl),
            defaultValue: null);

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            propertyName: nameof(Command),
            returnType: typeof(ICommand),
            declaringType: typeof(ShopControl),
            defaultValue: null);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            propertyName: nameof(CommandParameter),
            returnType: typeof(object),
            declaringType: typeof(ShopControl),
            defaultValue: null);

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static readonly BindableProperty ButtonColorProperty = BindableProperty.Create(
            propertyName: nameof(ButtonColor),
            returnType: typeof(Color),
            declaringType: typeof(ShopControl),
            defaultValue: Color.Default);

        public Color ButtonColor
        {
            get { return (Color)GetValue(ButtonColorProperty); }
            set { SetValue(ButtonColorProperty, value); }
        }

        public ShopControl()
        {
            var layout = new StackLayout { Spacing = 10 };

            var image = new Image { Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Center };
            image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));
            layout.Children.Add(image);

            var title = new Label { HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White, FontAttributes = FontAttributes.Bold };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            layout.Children.Add(title);

            var description = new Label { HorizontalTextAlignment = TextAlignment.Center, TextColor = Color.White };
            description.SetBinding(Label.TextProperty, new Binding(nameof(Description), source: this));
            layout.Children.Add(description);

            var button = new RoundButton { HorizontalOptions = LayoutOptions.Center };
            button.SetBinding(Button.TextProperty, new Binding(nameof(ButtonTitle), source: this));
            button.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));
            button.SetBinding(Button.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            button.SetBinding(BackgroundColorProperty, new Binding(nameof(ButtonColor), source: this));
            layout.Children.Add(button);

            Content = layout;
        }
    }
}
