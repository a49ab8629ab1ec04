using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DorlevikBrowseView : ContentView
	{
		public DorlevikBrowseView()
		{
			// Builds the XAML row; taps call this view's BindingContext.SelectItem.
			InitializeComponent();
		}
	}
}
