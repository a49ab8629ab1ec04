/*
 * Re-raises the static USB attach and detach events of MediaMountUnmountBroadcastReceiver as this
 * instance's own events.
 */
using System;

namespace ZendaNex.Droid
{
    public class UsbBroadcastReceiver : IUsbBroadcastReceiver
    {
        public event EventHandler UsbAttached;
        public event EventHandler UsbDetached;
        public UsbBroadcastReceiver()
        {
            MediaMountUnmountBroadcastReceiver.UsbAttached += (sender, args) => 
            { 
                // The original sender and arguments are dropped; subscribers always receive this
                // instance and EventArgs.Empty.
                UsbAttached?.Invoke(this, EventArgs.Empty); 
            };
            MediaMountUnmountBroadcastReceiver.UsbDetached += (sender, args) => 
            { 
                UsbDetached?.Invoke(this, EventArgs.Empty); 
            };
        }
    }
}
