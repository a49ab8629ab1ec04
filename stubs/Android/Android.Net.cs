// Stand-in for Android.Net (Uri) of Mono.Android: a peer whose JNI calls answer their default.
using System;
using Android.Runtime;

namespace Android.Net
{
	public abstract partial class Uri : Java.Lang.Object
	{
		protected Uri (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
