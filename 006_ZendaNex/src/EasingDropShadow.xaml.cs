/*
 * Declares a content view that holds four bindable values: a scroll offset, a drop shadow height,
 * a color and an easement scale. Each property wrapper reads and writes through GetValue and
 * SetValue, so bindings, styles and XAML can set them, and change notification comes from the
 * BindableObject base.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EasingDropShadow : ContentView
    {
        /// <summary>
        /// Every property here defaults to TwoWay binding, so a bound source also receives changes
        /// made on the view.
        /// </summary>
        public static readonly BindableProperty ScrollOffsetProperty = BindableProperty.Create(nameof(ScrollOffset), typeof(double), typeof(EasingDropShadow), 0.0d, BindingMode.TwoWay);
        public static readonly BindableProperty DropShadowHeightProperty = BindableProperty.Create(nameof(DropShadowHeight), typeof(double), typeof(EasingDropShadow), 0.0d, BindingMode.TwoWay);
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(EasingDropShadow), Color.Black, BindingMode.TwoWay);
        /// <summary>
        /// Defaults to 100, unlike the other two doubles, which start at zero.
        /// </summary>
        public static readonly BindableProperty EasementScaleProperty = BindableProperty.Create(nameof(EasementScale), typeof(double), typeof(EasingDropShadow), 100.0d, BindingMode.TwoWay);

        public EasingDropShadow()
        {
            // Loads the XAML part of this class.
            InitializeComponent();
        }

        public double ScrollOffset
        {
            get { return (double)GetValue(ScrollOffsetProperty); }
            set { SetValue(ScrollOffsetProperty, value); }
        }

        public double EasementScale
        {
            get { return (double)GetValue(EasementScaleProperty); }
            set { SetValue(EasementScaleProperty, value); }
        }

        public double DropShadowHeight
        {
            get { return (double)GetValue(DropShadowHeightProperty); }
            set { SetValue(DropShadowHeightProperty, value); }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
