/*
 * Registers a bindable boolean property on the partial view so Xamarin.Forms bindings can set it.
 */
namespace ZendaNex
{
	public partial class ContentItemDetailsView : ItemDetailsView, IItemDetails
	{
        /// <summary>
        /// Defaults to true, binds one-way, and has no validation, change or coercion callbacks.
        /// </summary>
        public static readonly global::Xamarin.Forms.BindableProperty IsInDetailsPageProperty = global::Xamarin.Forms.BindableProperty.Create("IsInDetailsPage", typeof(bool), typeof(ContentItemDetailsView), true, global::Xamarin.Forms.BindingMode.OneWay, null, null, null, null, null);
	}
}
