/*
 * Relays navigation requests to subscribers through a static event raised with a null sender.
 */
using System;

namespace ZendaNex
{
	public static class AppNavigation
	{
		public static event EventHandler<AppNavigationArgs> AppNavigate;

		public static void FireAppNavigate( AppNavigationArgs args)
		{
			AppNavigate?.Invoke( null, args);
		}
	}
}
