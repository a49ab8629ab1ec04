using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace ZendaNex
{
    /// <summary>
    /// Base of the popups shown through MessagingCenterManager. The platform hosts the popup in a
    /// dialog and, when it closes, hands Result (false unless the popup set it) to whoever awaits
    /// the popup. Close asks the host to close it by raising CloseRequest.
    /// </summary>
    [DesignTimeVisible(true)]
    public class PopupBase : ContentView
    {
        /// <summary>
        /// Raised by Close; the dialog that hosts the popup listens and closes.
        /// </summary>
        public event EventHandler CloseRequest;

        public bool Result { get; set; }

        /// <summary>
        /// Whether the host pads the popup by the screen's safe-area insets.
        /// </summary>
        public virtual bool UseSafeAreaInsets => true;

        public virtual void Close()
        {
            CloseRequest?.Invoke(this, EventArgs.Empty);
        }
    }
}
