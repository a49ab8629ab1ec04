/*
 * Popup page whose two click handlers both just call the inherited Close, so either button
 * dismisses it identically, with no choice recorded.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsPermission : PopupBase
    {
        public NotificationsPermission()
        {
            // Builds the XAML-compiled layout, which attaches the click handlers below.
            InitializeComponent();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Behaves exactly like Button_Clicked.
        /// </summary>
        private void NoThanks_Clicked(object sender, EventArgs e)
        {
            Close();
        }
    }
}
