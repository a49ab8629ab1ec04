// Stand-in for Java.Lang (Object, Throwable, Enum, boxed numbers) of Xamarin.Android: a peer holds
// a handle, which stays null with no Java here, but for the objects of a replaced Java library and
// the managed peers handed to it (Java.Interop.JniObjects).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;
		// Made in managed code (not a peer of a handle), so it gets a handle of its own when read.
		readonly bool managed;

		public Object ()
		{
			managed = true;
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle != IntPtr.Zero || !managed ? handle : (handle = JniObjects.PeerHandle (this));

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
		}

		// Only a replaced Java library's objects and the peers handed to it have handles; a null
		// handle is no object.
		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class
		{
			return JniObjects.GetObject (handle, typeof (T)) as T;
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class
		{
			return GetObject<T> (handle, transfer);
		}

		// A Java throwable is a Java object too: the cast gives a peer of the same handle.
		public static explicit operator Object? (Throwable? value)
		{
			return value == null ? null : new Object (value.Handle, JniHandleOwnership.DoNotTransfer);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			handle = IntPtr.Zero;
		}
	}

	public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		IntPtr handle;

		public Throwable (string? message)
			: base (message)
		{
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			handle = IntPtr.Zero;
		}
	}

	public partial class Exception : Throwable
	{
		public Exception (string? message)
			: base (message)
		{
		}

		public Exception (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	public partial class RuntimeException : Exception
	{
		public RuntimeException (string? message)
			: base (message)
		{
		}

		public RuntimeException (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	public abstract partial class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	public partial class Number : Object
	{
		protected Number (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	public partial class Integer : Number
	{
		protected Integer (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	public partial class Long : Number
	{
		protected Long (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	public partial interface IRunnable : IJavaObject, IJavaPeerable
	{
	}
}
