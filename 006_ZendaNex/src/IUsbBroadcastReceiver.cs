using System;

namespace ZendaNex
{
	/// <summary>
	/// Usb broadcast receiver interface
	/// </summary>
	public interface IUsbBroadcastReceiver
	{
		/// <summary>
		/// Plain EventHandler events carry no device details.
		/// </summary>
		event EventHandler UsbAttached;
		event EventHandler UsbDetached;
	}
}
