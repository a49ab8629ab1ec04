/*
 * Extends the Forms view-cell renderer so that a cell watching for long presses also passes
 * already-handled touches to its tap detector. The Forms cell container type, its tap-detector
 * property and its long-press flag are looked up by reflection once, in static fields. Cells are
 * returned unchanged when any of these lookups yields null.
 */
using Android.Content;
using Android.Views;
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomViewCell), typeof(ZendaNex.Droid.Renderers.CustomViewCellRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomViewCellRenderer : ViewCellRenderer
    {
        /// <summary>
        /// vcc, tgd and wflp hold the non-public ViewCellContainer type, its TapGestureDetector
        /// property and its _watchForLongPress field. Each is null if the lookup finds nothing.
        /// </summary>
        static readonly Type vcc = typeof(ViewCellRenderer).GetNestedType("ViewCellContainer", BindingFlags.NonPublic);
        static readonly PropertyInfo tgd = vcc?.GetProperty("TapGestureDetector", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo wflp = vcc?.GetField("_watchForLongPress", BindingFlags.NonPublic | BindingFlags.Instance);

        protected override global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, ViewGroup parent, Context context)
        {
            var result = base.GetCellCore(item, convertView, parent, context);
            if (result != null && wflp != null && tgd != null)
            {
                // Removing the handler first keeps one subscription per cell view, which matters
                // when a recycled convertView comes back through this method.
                result.Touch -= Cell_Touch;
                // The handler is attached only while the container's _watchForLongPress field is
                // true.
                if ((bool)wflp.GetValue(result))
                {
                    result.Touch += Cell_Touch;
                }
            }
            return result;
        }

        private void Cell_Touch(object sender, global::Android.Views.View.TouchEventArgs e)
        {
            // Only touches that something has already handled are passed on, to the container's
            // tap gesture detector read through reflection.
            if (!e.Handled) return;

            var detector = (tgd.GetValue(sender) as GestureDetector);
            detector?.OnTouchEvent(e.Event);
        }
    }
}
