/*
 * Holds static setup for the details view: a collapsed description height chosen by device idiom,
 * and a bindable page flag.
 */
using Xamarin.Forms;

namespace ZendaNex
{
    public partial class DorlevikDetailsView : ItemDetailsView, IItemDetails
    {
        /// <summary>
        /// Phones get 42, every other idiom 82.
        /// </summary>
        static int descriptionNotExpandedHeight = Device.Idiom == TargetIdiom.Phone ? 42 : 82;

        /// <summary>
        /// Defaults to true and binds one-way, from source to view only.
        /// </summary>
        public static readonly BindableProperty IsInDetailsPageProperty = BindableProperty.Create(nameof(IsInDetailsPage), typeof(bool), typeof(DorlevikDetailsView), true, BindingMode.OneWay);
    }
}
