/*
 * Shows a XAML-defined popup that closes through the inherited Close when its background is tapped
 * or its button is clicked.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPopup : PopupBase
    {
        public LoginPopup()
        {
            // Builds the XAML-declared controls, which must happen before any of them are used.
            InitializeComponent();
        }

        private void Background_Tapped(object sender, EventArgs e)
        {
            Close();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Close();
        }
    }
}
