using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// An editor that raises Done when the user finishes editing (the editor's Completed).
    /// </summary>
    [DesignTimeVisible(true)]
    public class CustomEditor : BaseEditor
    {
        public event EventHandler Done;

        public CustomEditor()
        {
            Completed += (s, e) => Done?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raised by the platform renderer when the keyboard's Done action is used.</summary>
        public void RaiseDone() => Done?.Invoke(this, EventArgs.Empty);
    }
}
