/*
 * Popup listing cast devices, where tapping an item and pressing cancel both only close it,
 * without reading which item was tapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectCastDevicePopup : PopupBase
    {
        public SelectCastDevicePopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tapped item is never read, so closing here passes no choice back.
        /// </summary>
        void itemTapped(object sender, EventArgs e)
        {
            Close();
        }

        void cancelPressed(object sender, EventArgs e)
        {
            Close();
        }
    }
}
