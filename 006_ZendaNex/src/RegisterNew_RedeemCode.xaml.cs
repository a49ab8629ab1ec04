using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
    /// <summary>
    /// The redeem step of a register flow: the redemption code form, with skip as the page's
    /// action. Its binding context is the RegisterNew view model.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterNew_RedeemCode : CustomNavigationPage
    {
        public RegisterNew_RedeemCode()
        {
            InitializeComponent();
        }
    }
}
