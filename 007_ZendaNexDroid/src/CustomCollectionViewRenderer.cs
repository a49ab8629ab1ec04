/*
 * An Android renderer for a custom collection view. It reports the first and last visible item
 * positions back to the element after setup, layout and scroll-state changes, and it applies
 * bottom padding and a scrollbar thumb colour. In KeepScrollOffset mode, a data-change observer on
 * the adapter calls AdjustScrollForItemUpdate, while the scroll helper records offsets on each
 * scroll. In other modes the observer is stopped and the base handling applies. The observer is
 * also stopped before the adapter is replaced or the old element is torn down, so it does not stay
 * attached to a discarded adapter.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ZendaNex.CustomCollectionView), typeof(ZendaNex.Droid.CustomCollectionViewRenderer))]

namespace ZendaNex.Droid
{
    public class CustomCollectionViewRenderer : CollectionViewRenderer
    {
        CustomCollectionView element;
        readonly CustomDataChangeObserver itemsUpdateScrollObserver;
        CustomScrollHelper scrollHelper;

        public CustomCollectionViewRenderer(Context context) : base(context)
        {
            scrollHelper = new CustomScrollHelper(this);
            itemsUpdateScrollObserver = new CustomDataChangeObserver(AdjustScrollForItemUpdate);
        }

        protected override void SetUpNewElement(GroupableItemsView newElement)
        {
            base.SetUpNewElement(newElement);

            element = newElement as CustomCollectionView;
            UpdateVisibleItemsProperties();

            if (element != null && element.BottomPadding > 0d)
            {
                // BottomPadding is in device-independent units, and multiplying by display density
                // gives pixels, so 20 at density 2.75 becomes 55 px. Turning off clip-to-padding
                // lets items scroll into the padded area instead of being cut off at its edge.
                this.SetPadding(PaddingLeft, PaddingTop, PaddingRight, (int)(element.BottomPadding * Resources.System.DisplayMetrics.Density));
                this.SetClipToPadding(false);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            UpdateVisibleItemsProperties();
        }

        void UpdateVisibleItemsProperties()
        {
            // element stays null until SetUpNewElement runs, and also when the new element is not
            // a CustomCollectionView.
            if (element == null)
                return;

            // Visible positions are reported only for linear layout managers, which include grid
            // ones. With other managers the element's values are left unchanged.
            if (GetLayoutManager() is LinearLayoutManager layout)
            {
                var firstVisiblePosition = layout.FindFirstVisibleItemPosition();
                var lastVisiblePosition = layout.FindLastVisibleItemPosition();

                element.SetVisibleItemsProperties(firstVisiblePosition, lastVisiblePosition);
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ItemsView> elementChangedEvent)
        {
            // The scrollbar thumb drawable setters need Android Q or later. A single drawable is
            // shared by the vertical and horizontal scrollbars.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q && element?.ScrollBarThumbColor != null && element.ScrollBarThumbColor != Color.Default)
            {
                using (var shape = new Android.Graphics.Drawables.Shapes.RectShape())
                {
                    var drawable = new Android.Graphics.Drawables.ShapeDrawable(shape);
                    drawable.Paint.Color = element.ScrollBarThumbColor.ToAndroid();

                    VerticalScrollbarThumbDrawable = drawable;
                    HorizontalScrollbarThumbDrawable = drawable;
                }
            }

            base.OnElementChanged(elementChangedEvent);
        }

        public override void OnScrollStateChanged(int state)
        {
            base.OnScrollStateChanged(state);

            // The horizontal scrollbar shows only while the list is dragging or settling, and it
            // hides again once scrolling is idle.
            HorizontalScrollBarEnabled = state != RecyclerView.ScrollStateIdle;

            UpdateVisibleItemsProperties();
        }

        public override void OnScrolled(int dx, int dy)
        {
            base.OnScrolled(dx, dy);

            if (ItemsView != null && ItemsView.ItemsUpdatingScrollMode == ItemsUpdatingScrollMode.KeepScrollOffset)
                scrollHelper.TrackOffsets();
        }

        /// <summary>
        /// The data-change observer calls this method. KeepLastItemInView scrolls toward the end of
        /// the list with animation. KeepScrollOffset undoes the scroll helper's next adjustment so
        /// the recorded offset is kept.
        /// </summary>
        internal void AdjustScrollForItemUpdate()
        {
            if (ItemsView.ItemsUpdatingScrollMode == ItemsUpdatingScrollMode.KeepLastItemInView)
            {
                ScrollTo(new ScrollToRequestEventArgs(GetLayoutManager().ItemCount, 0, ScrollToPosition.MakeVisible, true));
            }
            else if (ItemsView.ItemsUpdatingScrollMode == ItemsUpdatingScrollMode.KeepScrollOffset)
                scrollHelper.UndoNextScrollAdjustment();
        }

        protected override void UpdateItemsUpdatingScrollMode()
        {
            if (ItemsViewAdapter == null || ItemsView == null)
                return;

            // In KeepScrollOffset mode the custom observer takes the place of the base handling,
            // which is then skipped.
            if (ItemsView.ItemsUpdatingScrollMode == ItemsUpdatingScrollMode.KeepScrollOffset)
                itemsUpdateScrollObserver.Start(ItemsViewAdapter);
            else
            {
                itemsUpdateScrollObserver.Stop(ItemsViewAdapter);
                base.UpdateItemsUpdatingScrollMode();
            }
        }

        protected override void UpdateAdapter()
        {// disconnect adapter
            // The observer is stopped on the current adapter before the base replaces it, so it is
            // not left registered on the old one.
            itemsUpdateScrollObserver.Stop(ItemsViewAdapter);
            base.UpdateAdapter();
        }

        protected override void TearDownOldElement(ItemsView oldElement)
        {
            if (ItemsViewAdapter != null)
                itemsUpdateScrollObserver.Stop(ItemsViewAdapter);

            base.TearDownOldElement(oldElement);
        }
    }
}
