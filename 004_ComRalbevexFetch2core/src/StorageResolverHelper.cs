/*
 * Exposes a set of static Java file helpers to .NET: reserving space for a file, creating a file
 * at a path, deleting and renaming files, and obtaining an OutputResourceWrapper for many kinds of
 * output target. The type has no public constructor, so all work goes through its static methods.
 * Each one looks up a Java static method by a name-and-signature key in the shared _members table
 * and invokes it without a receiver object. String arguments become Java strings held as local
 * references, which the method deletes in its finally block. Object arguments cross as their Java
 * handles, zero for null, and stay alive until the call ends, while object results pass ownership
 * of their local reference to the returned wrapper or string.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;
using Com.Ralbevex.Fetch2core;

namespace Com.Ralbevex.Fetch2core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/StorageResolverHelper", DoNotGenerateAcw=true)]
	public sealed class StorageResolverHelper : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class. Every static method below resolves its target through
		/// it, so the class name given here must be the class those keys belong to.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/ralbevex/fetch2core/StorageResolverHelper", typeof (StorageResolverHelper));

		/// <summary>
		/// Class handle read from the same table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peer types are protected by the framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111", Justification = "Managed peer types are protected by the framework.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055", Justification = "Managed peer types are protected by the framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peer types are protected by the framework.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java reference. Nothing in this type creates a Java instance,
		/// since every operation is static.
		/// </summary>
		internal StorageResolverHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='allocateFile' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='long']]"
		[Register ("allocateFile", "(Ljava/io/File;J)V", "")]
		public static unsafe void AllocateFile (global::Java.IO.File? file, long contentLength)
		{
			// Sends two arguments: the File handle, or zero for null, and contentLength as a
			// 64-bit Java long (the J in the signature). Sizes past int.MaxValue, 2147483647,
			// therefore arrive intact.
			const string __id = "allocateFile.(Ljava/io/File;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				__args [1] = new JniArgumentValue (contentLength);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the File wrapper reachable until the Java call has returned.
				global::System.GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='allocateFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='android.content.Context']]"
		[Register ("allocateFile", "(Ljava/lang/String;JLandroid/content/Context;)V", "")]
		public static unsafe void AllocateFile (string filePath, long contentLength, global::Android.Content.Context? context)
		{
			// Overload that takes a path and a Context instead of a File. The path becomes a new
			// Java string whose local reference is deleted in the finally block.
			const string __id = "allocateFile.(Ljava/lang/String;JLandroid/content/Context;)V";
			// The Java string is created before the try. If this conversion throws, there is
			// nothing to free; once it succeeds, the finally block always frees it.
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (contentLength);
				// A null Context crosses as a zero handle, and whether that is accepted is decided
				// by the Java method.
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='allocateParcelFileDescriptor' and count(parameter)=2 and parameter[1][@type='android.os.ParcelFileDescriptor'] and parameter[2][@type='long']]"
		[Register ("allocateParcelFileDescriptor", "(Landroid/os/ParcelFileDescriptor;J)V", "")]
		public static unsafe void AllocateParcelFileDescriptor (global::Android.OS.ParcelFileDescriptor? parcelFileDescriptor, long contentLength)
		{
			// Works like the File overload, but the target is an open ParcelFileDescriptor whose
			// handle is passed along with the 64-bit length.
			const string __id = "allocateParcelFileDescriptor.(Landroid/os/ParcelFileDescriptor;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((parcelFileDescriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcelFileDescriptor).Handle);
				__args [1] = new JniArgumentValue (contentLength);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (parcelFileDescriptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='createFileAtPath' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='android.content.Context']]"
		[Register ("createFileAtPath", "(Ljava/lang/String;ZLandroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? CreateFileAtPath (string filePath, bool increment, global::Android.Content.Context? context)
		{
			// Sends the path as a Java string, increment as a Java boolean and the Context handle.
			// The Java string result is converted to a .NET string.
			const string __id = "createFileAtPath.(Ljava/lang/String;ZLandroid/content/Context;)Ljava/lang/String;";
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (increment);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString takes over the result's local reference while converting it. This runs
				// before the finally block deletes the argument string, so on success both
				// references are released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='createLocalFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("createLocalFile", "(Ljava/lang/String;Z)Ljava/lang/String;", "")]
		public static unsafe string? CreateLocalFile (string filePath, bool increment)
		{
			// Same call shape as CreateFileAtPath but without a Context. The path string is the
			// only reference this method must free.
			const string __id = "createLocalFile.(Ljava/lang/String;Z)Ljava/lang/String;";
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (increment);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='deleteFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context']]"
		[Register ("deleteFile", "(Ljava/lang/String;Landroid/content/Context;)Z", "")]
		public static unsafe bool DeleteFile (string filePath, global::Android.Content.Context? context)
		{
			// The Java boolean result is returned directly. The value is already computed when the
			// finally block frees the path string and ends the Context keep-alive.
			const string __id = "deleteFile.(Ljava/lang/String;Landroid/content/Context;)Z";
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=2 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='android.content.ContentResolver']]"
		[Register ("getOutputResourceWrapper", "(Landroid/net/Uri;Landroid/content/ContentResolver;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::Android.Net.Uri? fileUri, global::Android.Content.ContentResolver? contentResolver)
		{
			// Ten overloads of this name follow, one for each kind of output target. Several take
			// a single reference-typed parameter, so a bare null literal argument is ambiguous at
			// compile time and callers must cast it to choose an overload.
			const string __id = "getOutputResourceWrapper.(Landroid/net/Uri;Landroid/content/ContentResolver;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both handles cross as zero when null. The result is wrapped and takes ownership
				// of its local reference.
				__args [0] = new JniArgumentValue ((fileUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileUri).Handle);
				__args [1] = new JniArgumentValue ((contentResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentResolver).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only raw handles were passed, so both wrappers are kept reachable until the Java
				// call completes.
				global::System.GC.KeepAlive (fileUri);
				global::System.GC.KeepAlive (contentResolver);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=1 and parameter[1][@type='android.os.ParcelFileDescriptor']]"
		[Register ("getOutputResourceWrapper", "(Landroid/os/ParcelFileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::Android.OS.ParcelFileDescriptor? parcelFileDescriptor)
		{
			const string __id = "getOutputResourceWrapper.(Landroid/os/ParcelFileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((parcelFileDescriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcelFileDescriptor).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (parcelFileDescriptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("getOutputResourceWrapper", "(Ljava/io/File;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::Java.IO.File? file)
		{
			// File target, marshalled like the ParcelFileDescriptor overload: passed by handle and
			// kept alive in finally.
			const string __id = "getOutputResourceWrapper.(Ljava/io/File;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=1 and parameter[1][@type='java.io.FileDescriptor']]"
		[Register ("getOutputResourceWrapper", "(Ljava/io/FileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::Java.IO.FileDescriptor? fileDescriptor)
		{
			// Java FileDescriptor target, passed by handle and kept alive until the call ends.
			const string __id = "getOutputResourceWrapper.(Ljava/io/FileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fileDescriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileDescriptor).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (fileDescriptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=2 and parameter[1][@type='java.io.FileDescriptor'] and parameter[2][@type='android.os.ParcelFileDescriptor']]"
		[Register ("getOutputResourceWrapper", "(Ljava/io/FileDescriptor;Landroid/os/ParcelFileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::Java.IO.FileDescriptor? fileDescriptor, global::Android.OS.ParcelFileDescriptor? parcelFileDescriptor)
		{
			// Pairs a FileDescriptor with a ParcelFileDescriptor. Each is passed by its own handle
			// and kept alive separately in finally.
			const string __id = "getOutputResourceWrapper.(Ljava/io/FileDescriptor;Landroid/os/ParcelFileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((fileDescriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileDescriptor).Handle);
				__args [1] = new JniArgumentValue ((parcelFileDescriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcelFileDescriptor).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (fileDescriptor);
				global::System.GC.KeepAlive (parcelFileDescriptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=1 and parameter[1][@type='java.io.FileOutputStream']]"
		[Register ("getOutputResourceWrapper", "(Ljava/io/FileOutputStream;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::System.IO.Stream? fileOutputStream)
		{
			const string __id = "getOutputResourceWrapper.(Ljava/io/FileOutputStream;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			// A managed Stream has no Java handle of its own, so OutputStreamAdapter makes a
			// Java-side reference for it. Unlike the handles of the other object arguments, this
			// local reference belongs to this method and is deleted in finally.
			IntPtr native_fileOutputStream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (fileOutputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fileOutputStream);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_fileOutputStream);
				// Keeps the managed Stream reachable while the Java call runs.
				global::System.GC.KeepAlive (fileOutputStream);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=2 and parameter[1][@type='java.io.FileOutputStream'] and parameter[2][@type='android.os.ParcelFileDescriptor']]"
		[Register ("getOutputResourceWrapper", "(Ljava/io/FileOutputStream;Landroid/os/ParcelFileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::System.IO.Stream? fileOutputStream, global::Android.OS.ParcelFileDescriptor? parcelFileDescriptor)
		{
			const string __id = "getOutputResourceWrapper.(Ljava/io/FileOutputStream;Landroid/os/ParcelFileDescriptor;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			// Same as the single-Stream overload, plus a ParcelFileDescriptor passed by handle.
			IntPtr native_fileOutputStream = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (fileOutputStream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileOutputStream);
				__args [1] = new JniArgumentValue ((parcelFileDescriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcelFileDescriptor).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local reference made for the Stream. The two keep-alives that follow
				// cover the managed arguments.
				JNIEnv.DeleteLocalRef (native_fileOutputStream);
				global::System.GC.KeepAlive (fileOutputStream);
				global::System.GC.KeepAlive (parcelFileDescriptor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=1 and parameter[1][@type='java.io.RandomAccessFile']]"
		[Register ("getOutputResourceWrapper", "(Ljava/io/RandomAccessFile;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (global::Java.IO.RandomAccessFile? randomAccessFile)
		{
			// RandomAccessFile target, passed by handle and kept alive until the call returns.
			const string __id = "getOutputResourceWrapper.(Ljava/io/RandomAccessFile;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((randomAccessFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) randomAccessFile).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (randomAccessFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getOutputResourceWrapper", "(Ljava/lang/String;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (string filePath)
		{
			const string __id = "getOutputResourceWrapper.(Ljava/lang/String;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			// The path is copied into a Java string that lives only for this call and is deleted
			// in finally.
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_filePath);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='getOutputResourceWrapper' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.ContentResolver']]"
		[Register ("getOutputResourceWrapper", "(Ljava/lang/String;Landroid/content/ContentResolver;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetOutputResourceWrapper (string filePath, global::Android.Content.ContentResolver? contentResolver)
		{
			const string __id = "getOutputResourceWrapper.(Ljava/lang/String;Landroid/content/ContentResolver;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;";
			// Path plus ContentResolver. The path string is freed in finally, and the resolver
			// crosses as a handle, or zero when null.
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue ((contentResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentResolver).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
				global::System.GC.KeepAlive (contentResolver);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolverHelper']/method[@name='renameFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("renameFile", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)Z", "")]
		public static unsafe bool RenameFile (string oldFile, string newFile, global::Android.Content.Context? context)
		{
			const string __id = "renameFile.(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)Z";
			// Both paths are converted before the try, oldFile first. The boolean from Java is
			// returned unchanged.
			IntPtr native_oldFile = JNIEnv.NewString (oldFile);
			IntPtr native_newFile = JNIEnv.NewString (newFile);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_oldFile);
				__args [1] = new JniArgumentValue (native_newFile);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				// Both path strings are freed and the Context kept alive whether the Java call
				// returns or throws.
				JNIEnv.DeleteLocalRef (native_oldFile);
				JNIEnv.DeleteLocalRef (native_newFile);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
