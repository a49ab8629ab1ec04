// Stand-in for Android.OS (Handler, Parcel, Parcelable, ParcelFileDescriptor, IBinder) of
// Mono.Android: peers whose JNI calls answer their default.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	public partial class Handler : Java.Lang.Object
	{
		protected Handler (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class Parcel : Java.Lang.Object
	{
		protected Parcel (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class ParcelFileDescriptor : Java.Lang.Object
	{
		protected ParcelFileDescriptor (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Flags]
	public enum ParcelableWriteFlags
	{
		None = 0,
	}

	public partial interface IParcelable : IJavaObject, IJavaPeerable
	{
	}

	public partial interface IParcelableCreator : IJavaObject, IJavaPeerable
	{
	}

	public partial interface IBinder : IJavaObject, IJavaPeerable
	{
	}
}
