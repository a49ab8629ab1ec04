/*
 * Resolves the platform IUsbBroadcastReceiver once and exposes its attach and detach events as
 * static events.
 */
using System;

using Xamarin.Forms;

namespace ZendaNex
{
    public static class UsbBroadcastReceiverService
    {
		private static volatile IUsbBroadcastReceiver usbBroadcastReceiver;
		private static object syncRoot = new object();

		static public IUsbBroadcastReceiver Instance
		{
			get
			{
				if (usbBroadcastReceiver == null)
				{
					lock (syncRoot)
					{
						if (usbBroadcastReceiver == null)
						{
							usbBroadcastReceiver = DependencyService.Get<IUsbBroadcastReceiver>();
						}
					}
				}

				return usbBroadcastReceiver;
			}
		}

		static public event EventHandler UsbAttached
		{
			// Adding or removing a handler reads Instance, which resolves the receiver. If none is
			// registered, the access throws NullReferenceException.
			add { Instance.UsbAttached += value; }
			remove { Instance.UsbAttached -= value; }
		}

		static public event EventHandler UsbDetached
		{
			add { Instance.UsbDetached += value; }
			remove { Instance.UsbDetached -= value; }
		}
    }
}
