/*
 * A XAML-compiled view with one bindable property that holds any object, null by default, stored
 * through the Xamarin.Forms property system.
 */
using ZendaNex.Model;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationItemDetails
    {

        public static readonly BindableProperty ContainerBindingContextProperty =
            BindableProperty.Create(nameof(ContainerBindingContext), typeof(object), typeof(NotificationItemDetails), null);

        public object ContainerBindingContext
        {
            get => GetValue(ContainerBindingContextProperty);
            set => SetValue(ContainerBindingContextProperty, value);
        }
        public NotificationItemDetails()
        {
            // Builds the view's elements from its compiled XAML markup.
            InitializeComponent();
        }
    }
}
