using Xamarin.Forms;

namespace ZendaNex
{
    public partial class DorlevikRootView : ContentView
    {
        private sealed partial class ChannelTileTemplate
        {
            /// <summary>
            /// The elements the template is built inside, nearest first.
            /// </summary>
            internal object[] parentValues;
        }

        private sealed partial class CategoryRowTemplate
        {
            /// <summary>
            /// The elements the template is built inside, nearest first.
            /// </summary>
            internal object[] parentValues;
        }
    }
}
