using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DownloadSettingsView : ContentView
    {
        /// <summary>
        /// Defaults to 0, so BackButtonID reads 0 until it is set or bound.
        /// </summary>
        public static readonly BindableProperty
        BackButtonIDProperty =
           BindableProperty.Create(nameof(DownloadSettingsView.BackButtonID), typeof(int), typeof(DownloadSettingsView), 0);

        public int BackButtonID
        {
            get
            {
                return (int)GetValue(BackButtonIDProperty);
            }

            set
            {
                SetValue(BackButtonIDProperty, value);
            }
        }

        public DownloadSettingsView()
        {
            // Must run first: it creates autoDownloadSwitch from the XAML, which RequestFocus
            // uses.
            InitializeComponent();
        }

        public void RequestFocus(int timeout = 1000)
        {
            autoDownloadSwitch.RequestFocus(timeout);
        }
    }
}
