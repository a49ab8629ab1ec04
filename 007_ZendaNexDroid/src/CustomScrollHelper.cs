/*
 * Cancels one unwanted scroll of a RecyclerView. UndoNextScrollAdjustment records the current
 * offsets and arms a flag, and the next TrackOffsets call scrolls back by the forward movement
 * seen since then. TrackOffsets should run on each scroll change to keep the stored baseline
 * current.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace ZendaNex.Droid
{
    public class CustomScrollHelper
    {
        readonly RecyclerView _recyclerView;
        bool _undoNextScrollAdjustment;

        int _lastScrollX;
        int _lastScrollY;
        int _lastDeltaX;
        int _lastDeltaY;

        public CustomScrollHelper(RecyclerView recyclerView)
        {
            this._recyclerView = recyclerView;
        }

        public void UndoNextScrollAdjustment()
        {
            this._undoNextScrollAdjustment = true;
            this._lastScrollX = _recyclerView.ComputeHorizontalScrollOffset();
            this._lastScrollY = _recyclerView.ComputeVerticalScrollOffset();
        }

        public void TrackOffsets()
        {
            var x = _recyclerView.ComputeHorizontalScrollOffset();
            var y = _recyclerView.ComputeVerticalScrollOffset();
            // Example: last offset 100, now 140, so the delta is 40; backward movement clamps to
            // 0, so only forward shifts are ever undone.
            _lastDeltaX = Math.Max(x - _lastScrollX, 0);
            _lastDeltaY = Math.Max(y - _lastScrollY, 0);
            _lastScrollX = x;
            _lastScrollY = y;
            if (_undoNextScrollAdjustment)
            {
                // The flag is cleared before ScrollBy so that a tracking call caused by this
                // corrective scroll does not undo it again.
                _undoNextScrollAdjustment = false;
                _recyclerView.ScrollBy(-_lastDeltaX, -_lastDeltaY);
                _lastDeltaX = 0;
                _lastDeltaY = 0;
            }
        }
    }
}
