// Stand-in for Java.IO (File, FileDescriptor, RandomAccessFile, Serializable, Closeable) of
// Mono.Android: peers whose JNI calls answer their default.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	public partial class File : Java.Lang.Object
	{
		protected File (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class FileDescriptor : Java.Lang.Object
	{
		protected FileDescriptor (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial class RandomAccessFile : Java.Lang.Object
	{
		protected RandomAccessFile (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	public partial interface ISerializable : IJavaObject, IJavaPeerable
	{
	}

	public partial interface ICloseable : IJavaObject, IJavaPeerable
	{
		void Close ();
	}
}
