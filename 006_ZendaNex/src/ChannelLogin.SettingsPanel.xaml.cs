using System;
using Xamarin.Forms;

namespace ZendaNex
{
    public partial class ChannelLogin : ContentView
    {
        /// <summary>
        /// Gives the optional settings panel its item template (one entry per setting) when the
        /// panel first gets its binding context.
        /// </summary>
        void settingsWrapPanelBindingContextChanged(object sender, EventArgs e)
        {
            if (BindableLayout.GetItemTemplate(settingsWrapPanel) == null)
            {
                BindableLayout.SetItemTemplate(settingsWrapPanel, new DataTemplate(LoadSettingTemplate));
            }
        }
    }
}
