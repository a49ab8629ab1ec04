/*
 * A navigation page whose content is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex {
    [XamlCompilationAttribute (XamlCompilationOptions.Compile)]
    public partial class RegisterNew_PlanWait : CustomNavigationPage {
        /// <summary>
        /// InitializeComponent builds the content declared in the XAML.
        /// </summary>
        public RegisterNew_PlanWait () => InitializeComponent ();
    }
}
