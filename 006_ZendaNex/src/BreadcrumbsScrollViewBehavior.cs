/*
 * A behavior for a CustomScrollView that scrolls the breadcrumb row to its end each time the
 * WrapPanel in BreadcrumbsPanel gains a child. The ChildAdded handler is attached when the
 * behavior attaches and removed when it detaches, so the panel should be set first. iOS computes
 * an explicit horizontal offset; other platforms use the element-based ScrollToAsync.
 */
using System;
using Xamarin.Forms;

namespace ZendaNex
{
    public class BreadcrumbsScrollViewBehavior : Behavior<CustomScrollView>
    {
        public static readonly BindableProperty BreadcrumbsPanelProperty =
            BindableProperty.Create(nameof(BreadcrumbsPanel), typeof(WrapPanel), typeof(CustomScrollView), null, BindingMode.TwoWay);

        /// <summary>
        /// The scroll view this behavior is attached to, kept for the ChildAdded handler.
        /// </summary>
        private CustomScrollView breadcrumbs;

        public WrapPanel BreadcrumbsPanel
        {
            get => (WrapPanel)GetValue(BreadcrumbsPanelProperty);
            set => SetValue(BreadcrumbsPanelProperty, value);
        }

        protected override void OnAttachedTo(CustomScrollView bindable)
        {
            breadcrumbs = bindable;

            if (BreadcrumbsPanel != null)
            {
                // Subscribes only if the panel is already set when attaching.
                BreadcrumbsPanel.ChildAdded += breadcrumbsAdded;
            }

            base.OnAttachedTo(bindable);
        }

        protected override void OnDetachingFrom(CustomScrollView bindable)
        {
            if (BreadcrumbsPanel != null)
            {
                BreadcrumbsPanel.ChildAdded -= breadcrumbsAdded;
            }

            base.OnDetachingFrom(bindable);
        }

        private void breadcrumbsAdded(object sender, ElementEventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                // The measuring and scrolling run later on the main thread through this queued
                // call, rather than inside the ChildAdded event.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    var margins = BreadcrumbsPanel.Margin.Left + BreadcrumbsPanel.Margin.Right;
                    var contentWidth = BreadcrumbsPanel.Width + margins;
                    // Scrolls only when the content extends past the visible right edge; e.g.
                    // panel 500 wide with margins 10 and 10 gives 520, which exceeds a 300-wide
                    // view at ScrollX 0, so it scrolls to 220.
                    if (contentWidth > breadcrumbs.Width + breadcrumbs.ScrollX)
                    {
                        await breadcrumbs.ScrollToAsync(contentWidth - breadcrumbs.Width, 0, true).ConfigureAwait(true);
                    }
                });
            }
            else
            {
                // The task is not awaited; LogExceptions handles any failure it reports.
                breadcrumbs.ScrollToAsync(BreadcrumbsPanel, ScrollToPosition.End, true).LogExceptions();
            }
        }
    }
}
