/*
 * Declares the bindable properties of the partial Library view, through which a view model drives
 * which list is shown, the selection and the cloud list's scroll position. Change callbacks tie
 * these values to the view's children: a new cloud index scrolls the cloud items view, and
 * switching view mode closes the cloud context menu before the change and refreshes focus-down
 * bindings after it. A change in item count refreshes those focus-down bindings too.
 */
using ZendaNex.Model;
using System;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Object = System.Object;

namespace ZendaNex
{
    public partial class Library : SlidingContentView
    {
        /// <summary>
        /// Each of the four button ID properties defaults to -1 and flows only from the binding
        /// source into the view.
        /// </summary>
        public static readonly BindableProperty CloudButtonIDProperty =
        BindableProperty.Create("CloudButtonID", typeof(int), typeof(Library), -1, BindingMode.OneWay);

        public static readonly BindableProperty DeviceButtonIDProperty =
        BindableProperty.Create("DeviceButtonID", typeof(int), typeof(Library), -1, BindingMode.OneWay);

        public static readonly BindableProperty DownloadButtonIDProperty =
        BindableProperty.Create("DownloadButtonID", typeof(int), typeof(Library), -1, BindingMode.OneWay);

        public static readonly BindableProperty PlayButtonIDProperty =
        BindableProperty.Create("PlayButtonID", typeof(int), typeof(Library), -1, BindingMode.OneWay);

        /// <summary>
        /// OneWayToSource: the view pushes an ICommand out to its bound source.
        /// </summary>
        public static readonly BindableProperty RequestFocusProperty =
            BindableProperty.Create("RequestFocus", typeof(ICommand), typeof(Library), null, BindingMode.OneWayToSource);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create("SelectedItem", typeof(Object), typeof(Library), null, BindingMode.OneWay);

        /// <summary>
        /// The new index is passed to RaiseScrollToPosition, so setting it scrolls the cloud list
        /// as well as recording the selection.
        /// </summary>
        public static readonly BindableProperty SelectedCloudItemIndexProperty =
            BindableProperty.Create("SelectedCloudItemIndex", typeof(int), typeof(Library), -1,
                BindingMode.OneWay, null, (b, o, n) =>
                {
                    ((Library)b).cloudItemsView.RaiseScrollToPosition((int)n);
                });

        /// <summary>
        /// The second callback is the propertyChanging handler, so the cloud context menu closes
        /// before the new mode takes effect.
        /// </summary>
        public static readonly BindableProperty SelectedViewProperty =
            BindableProperty.Create("SelectedView", typeof(LibraryViewMode), typeof(Library), LibraryViewMode.Cloud,
                BindingMode.TwoWay, null, (bindable, oldValue, newValue) =>
                {
                    // Focus-down bindings are rebuilt on every mode change, whatever the new mode
                    // is.
                    invalidateNextFocusDownBindings(bindable);

                    if (bindable is Library library && library.SelectedView == LibraryViewMode.Device)
                    {
                        // Focus is requested only when the device button lacks D-pad focus.
                        if (!library.deviceButton.IsDpadFocused)
                            library.deviceButton.RequestFocus(500);
                    }
                }, (bindable, oldValue, newValue) =>
                {
                    ((Library)bindable).cloudItemsView.CloseContextMenu();
                });

        public static readonly BindableProperty ItemsCountProperty =
            BindableProperty.Create("ItemsCount", typeof(int), typeof(Library), 0, BindingMode.Default, null, (bindable, oldValue, newValue) =>
            {
                // A changed item count also rebuilds focus-down bindings.
                invalidateNextFocusDownBindings(bindable);
            });
    }
}
