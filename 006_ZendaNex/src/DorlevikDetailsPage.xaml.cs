/*
 * A full-screen details page without a navigation bar: opening pushes a new instance bound to the
 * given context onto the main navigation stack, and closing pops it only while it is the current
 * page.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZendaNex.Model;
using System;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DorlevikDetailsPage : ContentPage, IDetailsPage
    {
        public DorlevikDetailsPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// True only when the top page of the main navigation stack is an instance of this page
        /// type.
        /// </summary>
        public static bool IsOpen => (Application.Current.MainPage as NavigationPage).CurrentPage is DorlevikDetailsPage;

        public static async Task OpenAsync(object bindingContext)
        {
            DorlevikDetailsPage yddpage = new DorlevikDetailsPage() { BindingContext = bindingContext };

            await Application.Current.MainPage
                .Navigation.PushAsync(yddpage, false)
                .ConfigureAwait(true);
        }

        public static async Task<bool> CloseAsync()
        {
            // Guards against popping some other page; false tells the caller nothing was closed.
            if (IsOpen)
            {
                await Application.Current.MainPage
                    .Navigation.PopAsync(false)
                    .ConfigureAwait(true);
                return true;
            }
            return false;
        }

 
    }
}
