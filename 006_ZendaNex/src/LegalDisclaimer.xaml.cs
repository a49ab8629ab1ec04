using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// The notice LegalDisclaimerController shows before the first recording; Result tells whether
    /// the user accepted it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LegalDisclaimer : PopupBase
    {
        public LegalDisclaimer()
        {
            InitializeComponent();
        }

        void AcceptClicked(object sender, System.EventArgs args)
        {
            // Set before Close, so the result is in place on closing.
            Result = true;
            Close();
        }

        void CancelClicked(object sender, System.EventArgs args)
        {
            Result = false;
            Close();
        }
    }
}
