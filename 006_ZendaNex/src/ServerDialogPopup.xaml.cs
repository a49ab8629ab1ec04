/*
 * Code-behind for a popup built on PopupBase whose layout comes from compiled XAML.
 */
using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServerDialogPopup : PopupBase
    {
        public ServerDialogPopup()
        {
            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }
    }
}
