using System;

namespace ZendaNex
{
    /// <summary>
    /// Keyboard visibility change with its height and the offset content needs to stay in view.
    /// </summary>
    public class KeyboardHelperEventArgs : EventArgs
    {
        public KeyboardHelperEventArgs(bool visible, float height, float neededOffset)
        {
            Visible = visible;
            KeyboardHeight = height;
            NeededOffset = neededOffset;
        }

        public bool Visible { get; set; }
        public float KeyboardHeight { get; set; }
        public float NeededOffset { get; set; }
    }


}
