/*
 * Declares two one-way bindable properties for QueueItemDetails, a close command and a selected
 * item, where changing the item drives the view's state.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZendaNex
{
	public partial class QueueItemDetails : ItemDetailsView, IItemDetails
    {
        /// <summary>
        /// Defaults to null.
        /// </summary>
        public static readonly BindableProperty CloseCommandProperty =
        BindableProperty.Create(nameof(CloseCommand), typeof(ICommand), typeof(QueueItemDetails), null, BindingMode.OneWay);

        /// <summary>
        /// Setting null calls close; any other value turns IsExpandable and IsExpanded off.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(QueueItemDetails), default(object), BindingMode.OneWay, null, (b, o, n) =>
            { var s = (QueueItemDetails)b; if (n == null) { s.close(); return; } s.IsExpandable = false; s.IsExpanded = false; });
    }
}
