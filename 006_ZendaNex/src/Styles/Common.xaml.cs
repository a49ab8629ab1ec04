/*
 * Backs a XAML-compiled resource dictionary whose entries load when an instance is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex.Styles
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class Common : ResourceDictionary

    {
        public Common()
        {
            // Fills this dictionary from its XAML markup.
            InitializeComponent();
        }
    }
}
