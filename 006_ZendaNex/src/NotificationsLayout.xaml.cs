/*
 * A Xamarin.Forms content view whose layout comes from XAML compiled ahead of time.
 */
namespace ZendaNex {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class NotificationsLayout : global::Xamarin.Forms.ContentView {
        
        public NotificationsLayout() {
            // Builds the view's elements from its XAML, so they are unavailable before this call.
            this.InitializeComponent();
        }
    }
}
