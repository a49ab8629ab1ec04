/*
 * Lets managed code call a Java storage resolver's file operations through JNI: creating,
 * deleting, checking, pre-allocating and renaming files, and looking up a download directory or an
 * output wrapper for a request. Each public virtual method turns its arguments into JNI values,
 * calls the Java method by its signature, converts the result back, and frees any Java strings it
 * made in a finally block. Each static n_ method runs the other way: Java calls it through a
 * delegate that the matching Get...Handler builds on first use, and it forwards to the virtual
 * method, so a managed override runs. All calls share one static member table that is keyed by the
 * Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {
	[global::Android.Runtime.RegisterAttribute ("com/ralbevex/fetch2core/DefaultStorageResolver", DoNotGenerateAcw=true)]
	public class DefaultStorageResolver : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2core.IStorageResolver {
		/// <summary>
		/// Returns the JNI class handle held by the shared member table, so other code in the
		/// assembly can refer to this Java class without looking it up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Gives the runtime the member table that every method call below uses to resolve its JNI
		/// method ID from the signature string.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType both come from the shared table; the runtime compares
		/// an instance's real type against them when deciding how to dispatch calls to this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value decides whether this wrapper
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected DefaultStorageResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The class name must match the Java class exactly, because every ID lookup below resolves
		/// names and signatures against that class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/DefaultStorageResolver", typeof (DefaultStorageResolver));



		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/constructor[@name='DefaultStorageResolver' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe DefaultStorageResolver (global::Android.Content.Context? context, string? defaultTempDir) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object came first, for example when Java
			// created a managed subclass. In that case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is created before the try block, so it exists whenever the finally
			// block deletes it.
			IntPtr native_defaultTempDir = JNIEnv.NewString (defaultTempDir);
			try {
				// Slots follow the JNI signature order: Context first, then String. A null context
				// is passed as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_defaultTempDir);
				// StartCreateInstance works from the runtime type returned by GetType(), not from
				// this class, so subclasses are covered. SetHandle binds the returned local
				// reference to this wrapper and takes ownership of it before FinishCreateInstance
				// completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				// The temporary string reference is released even if construction throws.
				// KeepAlive keeps the context wrapper, and so its handle, reachable until the Java
				// call has returned.
				JNIEnv.DeleteLocalRef (native_defaultTempDir);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached callback delegate. It is null until the handler below is first asked for it, and
		/// is then reused for every later registration.
		/// </summary>
		static Delegate cb_createFile_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// This is the handler named in the Register attribute of CreateFile. It wraps n_CreateFile
		/// in a native-callable delegate and creates that delegate only once.
		/// </summary>
		static Delegate GetCreateFile_Ljava_lang_String_ZHandler ()
		{
			if (cb_createFile_Ljava_lang_String_Z == null)
				cb_createFile_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_CreateFile_Ljava_lang_String_Z);
			return cb_createFile_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Handles calls from Java to createFile. It finds the managed wrapper for the Java this
		/// and reads the file path without taking either reference (DoNotTransfer), because both
		/// belong to the Java caller. The managed result comes back as a new Java string. For
		/// example, if a subclass overrides CreateFile, Java's createFile call reaches that
		/// override.
		/// </summary>
		static IntPtr n_CreateFile_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_file, bool increment)
		{
			global::Com.Ralbevex.Fetch2core.DefaultStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DefaultStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.CreateFile (file, increment));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='createFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("createFile", "(Ljava/lang/String;Z)Ljava/lang/String;", "GetCreateFile_Ljava_lang_String_ZHandler")]
		public virtual unsafe string? CreateFile (string? file, bool increment)
		{
			// Calls from managed code to Java. The path becomes a temporary Java string and
			// increment is passed as a JNI boolean. The call is virtual, so a Java-side override
			// is honoured.
			IntPtr native_file = JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_file);
				__args [1] = new JniArgumentValue (increment);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createFile.(Ljava/lang/String;Z)Ljava/lang/String;", this, __args);
				// TransferLocalRef hands the returned reference to GetString, which copies the
				// text into a managed string and releases the reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether the Java call returns or throws, so the path string never leaks a
				// local reference.
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		static Delegate cb_deleteFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDeleteFile_Ljava_lang_String_Handler ()
		{
			if (cb_deleteFile_Ljava_lang_String_ == null)
				cb_deleteFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteFile_Ljava_lang_String_);
			return cb_deleteFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Same callback path as createFile, but the bool from the managed DeleteFile goes straight
		/// back to Java with no conversion.
		/// </summary>
		static bool n_DeleteFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			global::Com.Ralbevex.Fetch2core.DefaultStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DefaultStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteFile (file);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='deleteFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteFile", "(Ljava/lang/String;)Z", "GetDeleteFile_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteFile (string? file)
		{
			// Only the path needs a local reference here. The boolean result is a primitive and
			// needs no cleanup.
			IntPtr native_file = JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_file);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("deleteFile.(Ljava/lang/String;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		static Delegate cb_fileExists_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFileExists_Ljava_lang_String_Handler ()
		{
			if (cb_fileExists_Ljava_lang_String_ == null)
				cb_fileExists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_FileExists_Ljava_lang_String_);
			return cb_fileExists_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for fileExists. It forwards to the virtual FileExists, so a managed override
		/// decides what Java sees.
		/// </summary>
		static bool n_FileExists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			global::Com.Ralbevex.Fetch2core.DefaultStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DefaultStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.FileExists (file);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='fileExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fileExists", "(Ljava/lang/String;)Z", "GetFileExists_Ljava_lang_String_Handler")]
		public virtual unsafe bool FileExists (string? file)
		{
			// Mirrors DeleteFile: one temporary string in, and a primitive boolean result that
			// needs no release.
			IntPtr native_file = JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_file);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("fileExists.(Ljava/lang/String;)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		static Delegate cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
#pragma warning disable 0169
		static Delegate GetGetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler ()
		{
			if (cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ == null)
				cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_);
			return cb_getDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		}

		/// <summary>
		/// The request wrapper is looked up or created around the caller's reference without taking
		/// ownership. A zero request handle gives a null request.
		/// </summary>
		static IntPtr n_GetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Ralbevex.Fetch2core.DefaultStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DefaultStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetDirectoryForFileDownloaderTypeParallel (request));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='getDirectoryForFileDownloaderTypeParallel' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2core.Downloader.ServerRequest']]"
		[Register ("getDirectoryForFileDownloaderTypeParallel", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/lang/String;", "GetGetDirectoryForFileDownloaderTypeParallel_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler")]
		public virtual unsafe string? GetDirectoryForFileDownloaderTypeParallel (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? request)
		{
			// No Java string is created here, so the finally block only keeps the request wrapper
			// alive until the call finishes.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null request is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : request.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDirectoryForFileDownloaderTypeParallel.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		/// <summary>
		/// Readable only by subclasses. The getter uses a non-virtual call, so this class's
		/// getContext always runs even if a subclass overrides it. The returned reference is handed
		/// to GetObject.
		/// </summary>
		protected unsafe global::Android.Content.Context? Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Also a non-virtual call. The returned Java string is copied into managed text and its
		/// local reference is released.
		/// </summary>
		protected unsafe string? DefaultTempDir {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='getDefaultTempDir' and count(parameter)=0]"
			[Register ("getDefaultTempDir", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDefaultTempDir.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
#pragma warning disable 0169
		static Delegate GetGetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler ()
		{
			if (cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ == null)
				cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_);
			return cb_getRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_;
		}

		/// <summary>
		/// The returned wrapper is passed back to Java through ToLocalJniHandle, which gives Java
		/// its own local reference instead of the one the managed wrapper holds.
		/// </summary>
		static IntPtr n_GetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			global::Com.Ralbevex.Fetch2core.DefaultStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DefaultStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? request = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderServerRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRequestOutputResourceWrapper (request));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='getRequestOutputResourceWrapper' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2core.Downloader.ServerRequest']]"
		[Register ("getRequestOutputResourceWrapper", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", "GetGetRequestOutputResourceWrapper_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler")]
		public virtual unsafe global::Com.Ralbevex.Fetch2core.OutputResourceWrapper? GetRequestOutputResourceWrapper (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : request.Handle);
				// Object-returning virtual call. GetObject takes over the returned reference and
				// gives back a managed OutputResourceWrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestOutputResourceWrapper.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Lcom/ralbevex/fetch2core/OutputResourceWrapper;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.OutputResourceWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		static Delegate cb_preAllocateFile_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetPreAllocateFile_Ljava_lang_String_JHandler ()
		{
			if (cb_preAllocateFile_Ljava_lang_String_J == null)
				cb_preAllocateFile_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_Z) n_PreAllocateFile_Ljava_lang_String_J);
			return cb_preAllocateFile_Ljava_lang_String_J;
		}

		/// <summary>
		/// contentLength arrives as a JNI long ('J' in the signature) and is forwarded unchanged to
		/// the managed PreAllocateFile.
		/// </summary>
		static bool n_PreAllocateFile_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_file, long contentLength)
		{
			global::Com.Ralbevex.Fetch2core.DefaultStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DefaultStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? file = JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PreAllocateFile (file, contentLength);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='preAllocateFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register ("preAllocateFile", "(Ljava/lang/String;J)Z", "GetPreAllocateFile_Ljava_lang_String_JHandler")]
		public virtual unsafe bool PreAllocateFile (string? file, long contentLength)
		{
			IntPtr native_file = JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_file);
				// The long is placed in the second slot to match "(Ljava/lang/String;J)Z".
				// Reordering the slots would no longer match the signature.
				__args [1] = new JniArgumentValue (contentLength);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("preAllocateFile.(Ljava/lang/String;J)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_file);
			}
		}

		static Delegate cb_renameFile_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRenameFile_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_renameFile_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_renameFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_RenameFile_Ljava_lang_String_Ljava_lang_String_);
			return cb_renameFile_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both paths are read from the caller's references without taking ownership, then passed
		/// in the same old-then-new order to RenameFile.
		/// </summary>
		static bool n_RenameFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldFile, IntPtr native_newFile)
		{
			global::Com.Ralbevex.Fetch2core.DefaultStorageResolver __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DefaultStorageResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? oldFile = JNIEnv.GetString (native_oldFile, JniHandleOwnership.DoNotTransfer);
			string? newFile = JNIEnv.GetString (native_newFile, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RenameFile (oldFile, newFile);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DefaultStorageResolver']/method[@name='renameFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("renameFile", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetRenameFile_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe bool RenameFile (string? oldFile, string? newFile)
		{
			// Two temporary strings are made, one per argument. Their order in the array must
			// match the signature: old path first, new path second.
			IntPtr native_oldFile = JNIEnv.NewString (oldFile);
			IntPtr native_newFile = JNIEnv.NewString (newFile);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_oldFile);
				__args [1] = new JniArgumentValue (native_newFile);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("renameFile.(Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
			} finally {
				// Both temporary strings are released after the call, even when it throws.
				JNIEnv.DeleteLocalRef (native_oldFile);
				JNIEnv.DeleteLocalRef (native_newFile);
			}
		}

	}
}
