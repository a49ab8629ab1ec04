// Stand-in for Android.Views (View, ViewGroup, ContextThemeWrapper) of Mono.Android: peers whose
// JNI calls answer their default.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	public partial class ContextThemeWrapper : Android.Content.ContextWrapper
	{
		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class View : Java.Lang.Object
	{
		protected View (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public partial interface IOnClickListener : IJavaObject, IJavaPeerable
		{
		}
	}

	public abstract partial class ViewGroup : View
	{
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
