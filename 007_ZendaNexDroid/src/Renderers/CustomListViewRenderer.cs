/*
 * Lets a custom Forms list view request a scroll to an item index, carried out by the native
 * ListView. The renderer subscribes to the element's ScrollToPosition event and moves the
 * subscription when the element changes. Each request either jumps at once or scrolls smoothly
 * after a 200 ms delay. The isDisposed flag stops a delayed scroll from running after the renderer
 * is disposed.
 */
using System;
using Android.Content;
using ZendaNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomListView), typeof(ZendaNex.Droid.Renderers.CustomListViewRenderer))]

namespace ZendaNex.Droid.Renderers
{
    public class CustomListViewRenderer : BaseListViewRenderer
    {
        private CustomListView element;
        /// <summary>
        /// Set in Dispose and checked by the delayed scroll callback, which can run after disposal.
        /// </summary>
        private bool isDisposed = false;

        public CustomListViewRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                isDisposed = true;
                if (element != null)
                {
                    element.ScrollToPosition -= scrollToPosition;
                    element = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> e)
        {
            base.OnElementChanged(e);

            element = (CustomListView)Element;
            var oldElement = (CustomListView)e.OldElement;

            // The handler moves from the old element to the new one, so requests from a detached
            // element are ignored.
            if (oldElement != null)
            {
                oldElement.ScrollToPosition -= scrollToPosition;
            }

            element.ScrollToPosition += scrollToPosition;
        }

        private void scrollToPosition(object sender, int position)
        {
            // Negative indexes are ignored.
            if (position >= 0)
            {
                if (Control.HeaderViewsCount > 0)
                {
                    // Native positions count header views, so the item index is shifted: item 3
                    // with one header becomes position 4.
                    position += Control.HeaderViewsCount;
                }

                // The jump is immediate only when an element is attached and has smooth scroll
                // off. Otherwise, including when element is null, the smooth path is used.
                if (element != null && !element.UseSmoothScroll)
                {
                    Control.SetSelection(position);
                }
                else
                {
                    Control.PostDelayed(() =>
                    {
                        if (isDisposed) return;

                        try
                        {
                            if (Control != null)
                            {
                                // Count includes footers, so they are removed before the bounds
                                // check. For example, Count 12 with 2 footers allows positions
                                // below 10.
                                var itemsCount = Control.Count;
                                if (Control.FooterViewsCount > 0)
                                {
                                    itemsCount -= Control.FooterViewsCount;
                                }

                                if (itemsCount > position)
                                {
                                    Control.SmoothScrollToPosition(position);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Logger.Log("ERROR: CustomListViewRenderer.scrollToPosition: " + ex.Message);
                        }

                    }, 200);
                }
            }
        }
    }
}
