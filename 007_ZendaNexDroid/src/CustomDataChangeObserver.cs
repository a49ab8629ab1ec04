using System;
using AndroidX.RecyclerView.Widget;

namespace ZendaNex.Droid
{
    /// <summary>
    /// Calls the given action whenever the observed adapter's items change, are inserted or are
    /// removed: Start attaches it to an adapter once, Stop detaches it.
    /// </summary>
    public class CustomDataChangeObserver : RecyclerView.AdapterDataObserver
    {
        readonly Action _onDataChange;

        public bool Observing { get; private set; }

        public CustomDataChangeObserver(Action onDataChange)
        {
            this._onDataChange = onDataChange;
        }

        public void Start(RecyclerView.Adapter adapter)
        {
            if (this.Observing || adapter == null)
            {
                return;
            }

            adapter.RegisterAdapterDataObserver(this);
            this.Observing = true;
        }

        public void Stop(RecyclerView.Adapter adapter)
        {
            if (this.Observing && adapter != null)
            {
                adapter.UnregisterAdapterDataObserver(this);
            }

            this.Observing = false;
        }

        public override void OnChanged()
        {
            base.OnChanged();
            this._onDataChange?.Invoke();
        }

        public override void OnItemRangeInserted(int positionStart, int itemCount)
        {
            base.OnItemRangeInserted(positionStart, itemCount);
            this._onDataChange?.Invoke();
        }

        public override void OnItemRangeRemoved(int positionStart, int itemCount)
        {
            base.OnItemRangeRemoved(positionStart, itemCount);
            this._onDataChange?.Invoke();
        }
    }
}
