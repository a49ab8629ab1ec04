/*
 * Popup that hands callers its XAML-defined list view and closes itself from the Done click
 * handler.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubtitleSelectionPopup : PopupBase
    {
        public SubtitleSelectionPopup()
        {
            // Loads the XAML and assigns subtitlesListView; until this runs the property below
            // returns null.
            InitializeComponent();
        }

        public ListView SubtitlesListView => subtitlesListView;

        private void Done_Clicked(object sender, EventArgs e)
        {
            Close();
        }
    }
}
