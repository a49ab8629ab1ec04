/*
 * Bridges calls both ways between managed code and Java objects that implement the Java
 * StorageResolver interface. Going out, each public method converts its arguments to JNI values
 * and calls the matching Java method on the wrapped object. It finds that method by an ID looked
 * up once from the object's own runtime class and kept in a per-instance field. Coming in, each
 * static Get…Handler builds and keeps a delegate to an n_ method, which turns JNI handles back
 * into managed objects and strings and calls the managed IStorageResolver implementation. The
 * constructor must run first: it checks the handle and takes the global class reference that every
 * lookup uses, and Dispose releases that reference.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ralbevex.fetch2core']/interface[@name='StorageResolver']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/StorageResolver", DoNotGenerateAcw=true)]
	internal class IStorageResolverInvoker : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2core.IStorageResolver {
		/// <summary>
		/// One table for all instances, keyed to the interface's Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/StorageResolver", typeof (IStorageResolverInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, taken in the constructor.
		/// Method IDs are looked up against it, and it is zero again after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface class itself, as opposed to class_ref; Validate uses it for the
		/// instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class of this instance, not the interface class, so each
			// wrapper reports the class its method IDs came from.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gets a managed IStorageResolver for a Java handle; transfer decides whether the returned
		/// wrapper owns that reference.
		/// </summary>
		public static global::Com.Ralbevex.Fetch2core.IStorageResolver? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the constructor's base-call argument, so a handle whose object does not
			// implement the interface throws InvalidCastException before any wrapper state is set
			// up. The message names both the object's actual class and the interface.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.ralbevex.fetch2core.StorageResolver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference at most once. Zeroing it afterwards means a
			// second Dispose does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IStorageResolverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid during the current
			// native call. It is promoted to a global reference kept for the wrapper's lifetime,
			// and the local one is freed at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each Java method has a pair: a static delegate shared by all instances for calls from
		/// Java, and a per-instance method ID cached after its first lookup. The IDs are per
		/// instance because they come from each object's own class_ref.
		/// </summary>
		static Delegate cb_createFile_Ljava_lang_String_Z;
		IntPtr id_createFile_Ljava_lang_String_Z;
		static Delegate cb_deleteFile_Ljava_lang_String_;
		IntPtr id_deleteFile_Ljava_lang_String_;
		static Delegate cb_fileExists_Ljava_lang_String_;
		IntPtr id_fileExists_Ljava_lang_String_;
		static Delegate cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		IntPtr id_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		static Delegate cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		IntPtr id_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		static Delegate cb_preAllocateFile_Ljava_lang_String_J;
		IntPtr id_preAllocateFile_Ljava_lang_String_J;
		static Delegate cb_renameFile_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_renameFile_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Creates the delegate on the first request and returns the same one after that.
		/// </summary>
		static Delegate GetCreateFile_Ljava_lang_String_ZHandler ()
		{
			if (cb_createFile_Ljava_lang_String_Z == null)
				cb_createFile_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_CreateFile_Ljava_lang_String_Z);
			return cb_createFile_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Called from Java. Incoming references belong to the JNI caller, so they are read with
		/// DoNotTransfer and not freed here. The managed string result goes back as a new Java
		/// string reference.
		/// </summary>
		static IntPtr n_CreateFile_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_file, bool increment)
		{
			global::Com.Ralbevex.Fetch2core.IStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = Android.Runtime.JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.CreateFile (file, increment));
			return __ret;
		}

		public unsafe string CreateFile (string? file, bool increment)
		{
			// Zero means not yet looked up. The ID is found by name and signature: a String and a
			// boolean in, a String out.
			if (id_createFile_Ljava_lang_String_Z == IntPtr.Zero)
				id_createFile_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "createFile", "(Ljava/lang/String;Z)Ljava/lang/String;");
			IntPtr native_file = JNIEnv.NewString (file);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_file);
			__args [1] = new JValue (increment);
			// TransferLocalRef lets GetString free the returned local reference once it has read
			// the string.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_createFile_Ljava_lang_String_Z, __args), JniHandleOwnership.TransferLocalRef)!;
			// Freed only after the call, because Java reads the argument string during the call.
			JNIEnv.DeleteLocalRef (native_file);
			return __ret;
		}

		static Delegate GetDeleteFile_Ljava_lang_String_Handler ()
		{
			if (cb_deleteFile_Ljava_lang_String_ == null)
				cb_deleteFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteFile_Ljava_lang_String_);
			return cb_deleteFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Same pattern as CreateFile's callback, but the managed bool result is returned directly
		/// with no reference to create.
		/// </summary>
		static bool n_DeleteFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			global::Com.Ralbevex.Fetch2core.IStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = Android.Runtime.JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.DeleteFile (file);
			return __ret;
		}

		/// <summary>
		/// Sends the path as a temporary Java string and returns Java's boolean result; the
		/// temporary reference is freed after the call.
		/// </summary>
		public unsafe bool DeleteFile (string? file)
		{
			if (id_deleteFile_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteFile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteFile", "(Ljava/lang/String;)Z");
			IntPtr native_file = JNIEnv.NewString (file);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_file);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_deleteFile_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_file);
			return __ret;
		}

		static Delegate GetFileExists_Ljava_lang_String_Handler ()
		{
			if (cb_fileExists_Ljava_lang_String_ == null)
				cb_fileExists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_FileExists_Ljava_lang_String_);
			return cb_fileExists_Ljava_lang_String_;
		}

		static bool n_FileExists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			global::Com.Ralbevex.Fetch2core.IStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = Android.Runtime.JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.FileExists (file);
			return __ret;
		}

		/// <summary>
		/// Same argument handling as DeleteFile, but calls fileExists.
		/// </summary>
		public unsafe bool FileExists (string? file)
		{
			if (id_fileExists_Ljava_lang_String_ == IntPtr.Zero)
				id_fileExists_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "fileExists", "(Ljava/lang/String;)Z");
			IntPtr native_file = JNIEnv.NewString (file);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_file);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_fileExists_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_file);
			return __ret;
		}

		static Delegate GetGetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler ()
		{
			if (cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ == null)
				cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_);
			return cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		}

		static IntPtr n_GetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Ralbevex.Fetch2core.IStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The request may come through as null; it is passed on to the managed implementation
			// unchanged.
			global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetDirectoryForFileDownloaderTypeParallel (request));
			return __ret;
		}

		public unsafe string GetDirectoryForFileDownloaderTypeParallel (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request)
		{
			if (id_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ == IntPtr.Zero)
				id_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ = JNIEnv.GetMethodID (class_ref, "getDirectoryForFileDownloaderTypeParallel", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// A null request is sent to Java as a null reference (IntPtr.Zero) instead of failing
			// on the Handle cast.
			__args [0] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// Returns the directory string Java produced, freeing its local reference as it is
			// read.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		static Delegate GetGetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler ()
		{
			if (cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ == null)
				cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_);
			return cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		}

		static IntPtr n_GetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Ralbevex.Fetch2core.IStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			// The returned wrapper is turned into a local reference, which Java then owns as the
			// method's return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRequestOutputResourceWrapper (request)!);
			return __ret;
		}

		public unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper GetRequestOutputResourceWrapper (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request)
		{
			if (id_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ == IntPtr.Zero)
				id_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ = JNIEnv.GetMethodID (class_ref, "getRequestOutputResourceWrapper", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			// Wraps the returned Java object as an OutputResourceWrapper, passing the local
			// reference's ownership to the wrapper.
			global::Com.Ralbevex.Fetch2core.OutputResourceWrapper __ret = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (JNIEnv.CallObjectMethod (Handle, id_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		static Delegate GetPreAllocateFile_Ljava_lang_String_JHandler ()
		{
			if (cb_preAllocateFile_Ljava_lang_String_J == null)
				cb_preAllocateFile_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_Z) n_PreAllocateFile_Ljava_lang_String_J);
			return cb_preAllocateFile_Ljava_lang_String_J;
		}

		/// <summary>
		/// contentLength arrives as a Java long and maps straight to a C# long, with no conversion.
		/// </summary>
		static bool n_PreAllocateFile_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_file, long contentLength)
		{
			global::Com.Ralbevex.Fetch2core.IStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = Android.Runtime.JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.PreAllocateFile (file, contentLength);
			return __ret;
		}

		public unsafe bool PreAllocateFile (string? file, long contentLength)
		{
			if (id_preAllocateFile_Ljava_lang_String_J == IntPtr.Zero)
				id_preAllocateFile_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "preAllocateFile", "(Ljava/lang/String;J)Z");
			IntPtr native_file = JNIEnv.NewString (file);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_file);
			__args [1] = new JValue (contentLength);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_preAllocateFile_Ljava_lang_String_J, __args);
			JNIEnv.DeleteLocalRef (native_file);
			return __ret;
		}

		static Delegate GetRenameFile_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_renameFile_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_renameFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_RenameFile_Ljava_lang_String_Ljava_lang_String_);
			return cb_renameFile_Ljava_lang_String_Ljava_lang_String_;
		}

		static bool n_RenameFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldFile, IntPtr native_newFile)
		{
			global::Com.Ralbevex.Fetch2core.IStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both paths are read from references the caller owns; neither is freed here.
			string? oldFile = Android.Runtime.JNIEnv.GetString (native_oldFile, JniHandleOwnership.DoNotTransfer)!;
			string? newFile = Android.Runtime.JNIEnv.GetString (native_newFile, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.RenameFile (oldFile, newFile);
			return __ret;
		}

		/// <summary>
		/// Makes two temporary Java strings, old path first and then new path, matching the order
		/// of the signature's parameters.
		/// </summary>
		public unsafe bool RenameFile (string? oldFile, string? newFile)
		{
			if (id_renameFile_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_renameFile_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "renameFile", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_oldFile = JNIEnv.NewString (oldFile);
			IntPtr native_newFile = JNIEnv.NewString (newFile);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_oldFile);
			__args [1] = new JValue (native_newFile);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_renameFile_Ljava_lang_String_Ljava_lang_String_, __args);
			// Both argument references are freed only after Java has returned.
			JNIEnv.DeleteLocalRef (native_oldFile);
			JNIEnv.DeleteLocalRef (native_newFile);
			return __ret;
		}

	}
}
