/*
 * Compiled XAML view that forwards focus requests to its account element.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountLayout : ContentView
    {
        public AccountLayout()
        {
            InitializeComponent();
        }

        public void RequestFocus(int timeout = 1000)
        {
            // Does nothing when account is null; otherwise the timeout, default 1000, passes
            // through unchanged.
            account?.ReqestFocus(timeout);
        }
    }
}
