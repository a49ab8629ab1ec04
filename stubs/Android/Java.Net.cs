// Stand-in for Java.Net (Socket, SocketAddress, CookieManager) of Mono.Android: peers whose JNI
// calls answer their default.
using System;
using Android.Runtime;

namespace Java.Net
{
	public partial class Socket : Java.Lang.Object
	{
		protected Socket (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public abstract partial class SocketAddress : Java.Lang.Object
	{
		protected SocketAddress (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class CookieManager : Java.Lang.Object
	{
		protected CookieManager (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
