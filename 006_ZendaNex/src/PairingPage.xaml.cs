using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// TV sign-in: shows the linking code of its PairingViewModel (the binding context) and where
    /// to enter it; the view model polls until the code is confirmed and then leaves the page, or
    /// until the user leaves it with back.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PairingPage : ContentPage
    {
        public PairingPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override bool OnBackButtonPressed()
        {
            // Leaving with back disposes the view model, which stops polling its code.
            (BindingContext as IDisposable)?.Dispose();
            return base.OnBackButtonPressed();
        }
    }
}
