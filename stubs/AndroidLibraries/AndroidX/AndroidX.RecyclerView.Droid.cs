// Stand-in for the RecyclerView members the head's collection view renderer calls: the vertical
// scrollbar thumb, data observers registered on an adapter (nothing here changes an adapter's data,
// so none is told of a change).
using System.Collections.Generic;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public Android.Graphics.Drawables.Drawable VerticalScrollbarThumbDrawable { get; set; }

        public abstract partial class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged() { }
            public virtual void OnItemRangeInserted(int positionStart, int itemCount) { }
            public virtual void OnItemRangeRemoved(int positionStart, int itemCount) { }
        }

        public abstract partial class Adapter
        {
            private readonly List<AdapterDataObserver> observers = new List<AdapterDataObserver>();

            public virtual void RegisterAdapterDataObserver(AdapterDataObserver observer) => observers.Add(observer);

            public virtual void UnregisterAdapterDataObserver(AdapterDataObserver observer) => observers.Remove(observer);
        }
    }
}
