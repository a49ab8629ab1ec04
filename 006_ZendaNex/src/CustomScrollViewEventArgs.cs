using System;

namespace ZendaNex
{
    /// <summary>
    /// Carried by CustomScrollView.HorizontalScrollEnd: whether the scroll is animated.
    /// </summary>
    public class CustomScrollViewEventArgs : EventArgs
    {
        public bool Animated { get; set; }
    }
}
