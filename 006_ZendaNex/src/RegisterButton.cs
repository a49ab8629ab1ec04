using System;
using System.ComponentModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// The large button of the register and onboarding pages: an optional image (ImageSourceText,
    /// a file name) beside the text, and an optional description under it. A tap raises Clicked and
    /// runs ButtonCommand while the button is enabled.
    /// </summary>
    [DesignTimeVisible(true)]
    public class RegisterButton : BaseFrame
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: nameof(Text),
            returnType: typeof(string),
            declaringType: typeof(RegisterButton),
            defaultValue: null);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty BoldTextProperty = BindableProperty.Create(
            propertyName: nameof(BoldText),
            returnType: typeof(string),
            declaringType: typeof(RegisterButton),
            defaultValue: null);

        public string BoldText
        {
            get { return (string)GetValue(BoldTextProperty); }
            set { SetValue(BoldTextProperty, value); }
        }

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            propertyName: nameof(TextColor),
            returnType: typeof(Color),
            declaringType: typeof(RegisterButton),
            defaultValue: Color.Default);

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public static readonly BindableProperty TextFontSizeProperty = BindableProperty.Create(
            propertyName: nameof(TextFontSize),
            returnType: typeof(double),
            declaringType: typeof(RegisterButton),
            defaultValue: -1.0);

        public double TextFontSize
        {
            get { return (double)GetValue(TextFontSizeProperty); }
            set { SetValue(TextFontSizeProperty, value); }
        }

        public static readonly BindableProperty TextHorizontalOptionsProperty = BindableProperty.Create(
            propertyName: nameof(TextHorizontalOptions),
            returnType: typeof(LayoutOptions),
            declaringType: typeof(RegisterButton),
            defaultValue: LayoutOptions.Center);

        public LayoutOptions TextHorizontalOptions
        {
            get { return (LayoutOptions)GetValue(TextHorizontalOptionsProperty); }
            set { SetValue(TextHorizontalOptionsProperty, value); }
        }

        public static readonly BindableProperty TextMarginProperty = BindableProperty.Create(
            propertyName: nameof(TextMargin),
            returnType: typeof(Thickness),
            declaringType: typeof(RegisterButton),
            defaultValue: default(Thickness));

        public Thickness TextMargin
        {
            get { return (Thickness)GetValue(TextMarginProperty); }
            set { SetValue(TextMarginProperty, value); }
        }

        public static readonly BindableProperty TextColumnIndexProperty = BindableProperty.Create(
            propertyName: nameof(TextColumnIndex),
            returnType: typeof(int),
            declaringType: typeof(RegisterButton),
            defaultValue: 1);

        public int TextColumnIndex
        {
            get { return (int)GetValue(TextColumnIndexProperty); }
            set { SetValue(TextColumnIndexProperty, value); }
        }

        public static readonly BindableProperty TextColumnSpanProperty = BindableProperty.Create(
            propertyName: nameof(TextColumnSpan),
            returnType: typeof(int),
            declaringType: typeof(RegisterButton),
            defaultValue: 1);

        public int TextColumnSpan
        {
            get { return (int)GetValue(TextColumnSpanProperty); }
            set { SetValue(TextColumnSpanProperty, value); }
        }

        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(
            propertyName: nameof(Description),
            returnType: typeof(string),
            declaringType: typeof(RegisterButton),
            defaultValue: null);

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public static readonly BindableProperty DescriptionTextColorProperty = BindableProperty.Create(
            propertyName: nameof(DescriptionTextColor),
            returnType: typeof(Color),
            declaringType: typeof(RegisterButton),
            defaultValue: Color.Default);

        public Color DescriptionTextColor
        {
            get { return (Color)GetValue(DescriptionTextColorProperty); }
            set { SetValue(DescriptionTextColorProperty, value); }
        }

        public static readonly BindableProperty DescriptionHorizontalOptionsProperty = BindableProperty.Create(
            propertyName: nameof(DescriptionHorizontalOptions),
            returnType: typeof(LayoutOptions),
            declaringType: typeof(RegisterButton),
            defaultValue: LayoutOptions.Center);

        public LayoutOptions DescriptionHorizontalOptions
        {
            get { return (LayoutOptions)GetValue(DescriptionHorizontalOptionsProperty); }
            set { SetValue(DescriptionHorizontalOptionsProperty, value); }
        }

        public static readonly BindableProperty ImageSourceTextProperty = BindableProperty.Create(
            propertyName: nameof(ImageSourceText),
            returnType: typeof(string),
            declaringType: typeof(RegisterButton),
            defaultValue: null);

        public string ImageSourceText
        {
            get { return (string)GetValue(ImageSourceTextProperty); }
            set { SetValue(ImageSourceTextProperty, value); }
        }

        public static readonly BindableProperty ImageWidthRequestProperty = BindableProperty.Create(
            propertyName: nameof(ImageWidthRequest),
            returnType: typeof(int),
            declaringType: typeof(RegisterButton),
            defaultValue: -1);

        public int ImageWidthRequest
        {
            get { return (int)GetValue(ImageWidthRequestProperty); }
            set { SetValue(ImageWidthRequestProperty, value); }
        }

        public static readonly BindableProperty ImageHeightRequestProperty = BindableProperty.Create(
            propertyName: nameof(ImageHeightRequest),
            returnType: typeof(int),
            declaringType: typeof(RegisterButton),
            defaultValue: -1);

        public int ImageHeightRequest
        {
            get { return (int)GetValue(ImageHeightRequestProperty); }
            set { SetValue(ImageHeightRequestProperty, value); }
        }

        public static readonly BindableProperty ImageMarginProperty = BindableProperty.Create(
            propertyName: nameof(ImageMargin),
            returnType: typeof(Thickness),
            declaringType: typeof(RegisterButton),
            defaultValue: default(Thickness));

        public Thickness ImageMargin
        {
            get { return (Thickness)GetValue(ImageMarginProperty); }
            set { SetValue(ImageMarginProperty, value); }
        }

        public static readonly BindableProperty ImageColumnIndexProperty = BindableProperty.Create(
            propertyName: nameof(ImageColumnIndex),
            returnType: typeof(int),
            declaringType: typeof(RegisterButton),
            defaultValue: 0);

        public int ImageColumnIndex
        {
            get { return (int)GetValue(ImageColumnIndexProperty); }
            set { SetValue(ImageColumnIndexProperty, value); }
        }

        /// <summary>
        /// The frame's corner radius in whole units, as the pages give it per idiom.
        /// </summary>
        public static readonly new BindableProperty CornerRadiusProperty = BindableProperty.Create(
            propertyName: nameof(CornerRadius),
            returnType: typeof(int),
            declaringType: typeof(RegisterButton),
            defaultValue: -1,
            propertyChanged: (bindable, oldValue, newValue) => ((Frame)bindable).CornerRadius = (int)newValue);

        public new int CornerRadius
        {
            get { return (int)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(
            propertyName: nameof(BorderWidth),
            returnType: typeof(int),
            declaringType: typeof(RegisterButton),
            defaultValue: 0);

        public int BorderWidth
        {
            get { return (int)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create(
            propertyName: nameof(ButtonCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(RegisterButton),
            defaultValue: null);

        public ICommand ButtonCommand
        {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }

        public static readonly BindableProperty ButtonCommandParameterProperty = BindableProperty.Create(
            propertyName: nameof(ButtonCommandParameter),
            returnType: typeof(object),
            declaringType: typeof(RegisterButton),
            defaultValue: null);

        public object ButtonCommandParameter
        {
            get { return GetValue(ButtonCommandParameterProperty); }
            set { SetValue(ButtonCommandParameterProperty, value); }
        }

        public static readonly BindableProperty HeightRequestButtonProperty = BindableProperty.Create(
            propertyName: nameof(HeightRequestButton),
            returnType: typeof(double),
            declaringType: typeof(RegisterButton),
            defaultValue: -1.0);

        public double HeightRequestButton
        {
            get { return (double)GetValue(HeightRequestButtonProperty); }
            set { SetValue(HeightRequestButtonProperty, value); }
        }

        public static readonly BindableProperty WidthRequestButtonProperty = BindableProperty.Create(
            propertyName: nameof(WidthRequestButton),
            returnType: typeof(double),
            declaringType: typeof(RegisterButton),
            defaultValue: -1.0);

        public double WidthRequestButton
        {
            get { return (double)GetValue(WidthRequestButtonProperty); }
            set { SetValue(WidthRequestButtonProperty, value); }
        }

        public event EventHandler Clicked;

        public RegisterButton()
        {
            var grid = new Grid { RowSpacing = 0, ColumnSpacing = 0, InputTransparent = true };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var image = new Image { Aspect = Aspect.AspectFit, VerticalOptions = LayoutOptions.Center };
            image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSourceText), source: this));
            image.SetBinding(IsVisibleProperty, new Binding(nameof(ImageSourceText), source: this, converter: new NotNullOrWhiteSpaceStringToBoolConverter()));
            image.SetBinding(WidthRequestProperty, new Binding(nameof(ImageWidthRequest), source: this));
            image.SetBinding(HeightRequestProperty, new Binding(nameof(ImageHeightRequest), source: this));
            image.SetBinding(MarginProperty, new Binding(nameof(ImageMargin), source: this));
            image.SetBinding(Grid.ColumnProperty, new Binding(nameof(ImageColumnIndex), source: this));
            grid.Children.Add(image);

            var label = new Label { VerticalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            label.SetBinding(HorizontalOptionsProperty, new Binding(nameof(TextHorizontalOptions), source: this));
            label.SetBinding(MarginProperty, new Binding(nameof(TextMargin), source: this));
            label.SetBinding(Grid.ColumnProperty, new Binding(nameof(TextColumnIndex), source: this));
            label.SetBinding(Grid.ColumnSpanProperty, new Binding(nameof(TextColumnSpan), source: this));
            grid.Children.Add(label);

            var description = new Label { HorizontalTextAlignment = TextAlignment.Center };
            Grid.SetRow(description, 1);
            Grid.SetColumnSpan(description, 2);
            description.SetBinding(Label.TextProperty, new Binding(nameof(Description), source: this));
            description.SetBinding(IsVisibleProperty, new Binding(nameof(Description), source: this, converter: new NotNullOrWhiteSpaceStringToBoolConverter()));
            description.SetBinding(Label.TextColorProperty, new Binding(nameof(DescriptionTextColor), source: this));
            description.SetBinding(HorizontalOptionsProperty, new Binding(nameof(DescriptionHorizontalOptions), source: this));
            grid.Children.Add(description);

            Content = grid;

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => RaiseClicked();
            GestureRecognizers.Add(tap);

            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == HeightRequestButtonProperty.PropertyName)
                    HeightRequest = HeightRequestButton;
                else if (e.PropertyName == WidthRequestButtonProperty.PropertyName)
                    WidthRequest = WidthRequestButton;
                else if (e.PropertyName == TextFontSizeProperty.PropertyName && TextFontSize > 0)
                    label.FontSize = TextFontSize;
            };
        }

        /// <summary>
        /// What a tap does: Clicked, then ButtonCommand, only while enabled.
        /// </summary>
        public void RaiseClicked()
        {
            if (!IsEnabled)
                return;

            Clicked?.Invoke(this, EventArgs.Empty);

            var command = ButtonCommand;
            if (command != null && command.CanExecute(ButtonCommandParameter))
            {
                command.Execute(ButtonCommandParameter);
            }
        }
    }
}
