/*
 * Code-behind for a compiled XAML page that loads its layout and hides any host navigation bar.
 */
using System.CodeDom.Compiler;

using ZendaNex.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UberChannelPage : ContentPage
    {
        public UberChannelPage()
        {
            // Builds the full-screen DorlevikView declared in XAML.
            InitializeComponent();
            // The attached property only takes effect when this page sits inside a NavigationPage.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
