/*
 * Holds a reusable view whose visual tree comes from its paired XAML and exposes opacity, margin,
 * border and command settings as bindable properties. Each property wrapper reads and writes
 * through GetValue and SetValue, so values from bindings, styles or code all go into the same
 * bindable store.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZendaNex
{
    public partial class ChannelFrame : ContentView
    {
        public static readonly BindableProperty ImageOpacityProperty = BindableProperty.Create(
            nameof(ImageOpacity), typeof(double), typeof(ChannelFrame), 1.0d);

        public double ImageOpacity
        {
            get => (double)GetValue(ImageOpacityProperty);
            set => SetValue(ImageOpacityProperty, value);
        }

        /// <summary>
        /// The default is chosen once, when the static field is initialised, from Device.Idiom.
        /// Thickness takes left, top, right, bottom, so tablets get a left inset of 10 and other
        /// idioms 20, both with 30 on the right.
        /// </summary>
        public static readonly BindableProperty LeftMarginProperty = BindableProperty.Create(
            nameof(LeftMargin), typeof(Thickness), typeof(ChannelFrame), Device.Idiom == TargetIdiom.Tablet ? new Thickness(10, 0, 30, 0) : new Thickness(20, 0, 30, 0));

        public Thickness LeftMargin
        {
            get => (Thickness)GetValue(LeftMarginProperty);
            set => SetValue(LeftMarginProperty, value);
        }

        /// <summary>
        /// Follows the same idiom rule but sets only the right inset: 10 on tablets and 20
        /// elsewhere, with zero left, top and bottom.
        /// </summary>
        public static readonly BindableProperty RightMarginProperty = BindableProperty.Create(
            nameof(RightMargin), typeof(Thickness), typeof(ChannelFrame), Device.Idiom == TargetIdiom.Tablet ? new Thickness(0, 0, 10, 0) : new Thickness(0, 0, 20, 0));

        public Thickness RightMargin
        {
            get => (Thickness)GetValue(RightMarginProperty);
            set => SetValue(RightMarginProperty, value);
        }

        /// <summary>
        /// By default the top flag is true and the bottom flag false, and each can be set
        /// independently.
        /// </summary>
        public static readonly BindableProperty HasTopBorderProperty = BindableProperty.Create(
            nameof(HasTopBorder), typeof(bool), typeof(ChannelFrame), true);

        public bool HasTopBorder
        {
            get => (bool)GetValue(HasTopBorderProperty);
            set => SetValue(HasTopBorderProperty, value);
        }

        public static readonly BindableProperty HasBottomBorderProperty = BindableProperty.Create(
            nameof(HasBottomBorder), typeof(bool), typeof(ChannelFrame), false);

        public bool HasBottomBorder
        {
            get => (bool)GetValue(HasBottomBorderProperty);
            set => SetValue(HasBottomBorderProperty, value);
        }
    
        /// <summary>
        /// Both Command and CommandParameter default to null. This class only stores them, so any
        /// code that runs the command must read both and handle a null Command.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command), typeof(ICommand), typeof(ChannelFrame), null);
        
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
            nameof(CommandParameter), typeof(object), typeof(ChannelFrame), null);

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ChannelFrame()
        {
            // Builds the view tree declared in the paired XAML, so it must run before any named
            // XAML element is used.
            InitializeComponent();
        }
    }
}
