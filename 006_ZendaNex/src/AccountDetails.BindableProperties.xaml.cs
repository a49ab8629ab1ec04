/*
 * Declares the bindable boolean behind SignedIn on this view, so bindings and styles can set it.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public partial class AccountDetails : ContentView
    {
        /// <summary>
        /// No change callback is registered here; the value starts as false.
        /// </summary>
        public static readonly BindableProperty SignedInProperty =
            BindableProperty.Create(
                nameof(SignedIn),
                typeof(bool),
                typeof(AccountDetails),
                false
        );
    }
}
