/*
 * Confirmation popup: the confirm handler sets Result to true and closes, while the dismiss
 * handler closes without touching Result.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeleteItemPopup : PopupBase
    {
        public DeleteItemPopup()
        {
            InitializeComponent();
        }

        void closePopup(object sender, EventArgs e)
        {
            this.Close();
        }

        void confirmTapped(object sender, EventArgs e)
        {
            // Set before Close, so Result already holds true when the popup closes.
            Result = true;
            this.Close();
        }
    }
}
