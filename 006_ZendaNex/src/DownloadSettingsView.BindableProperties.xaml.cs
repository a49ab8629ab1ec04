/*
 * Registers a one-way bindable integer property on DownloadSettingsView, defaulting to -1.
 */
using Xamarin.Forms;
using Xamarin.Essentials;

namespace ZendaNex
{
    public partial class DownloadSettingsView : ContentView
    {
        /// <summary>
        /// Holds -1 until a binding or SetValue supplies another value; updates flow source-to-view
        /// only.
        /// </summary>
        public static readonly BindableProperty BackButtonIDProperty = BindableProperty.Create("BackButtonID", typeof(int), typeof(DownloadSettingsView), -1, BindingMode.OneWay);
    }
}
