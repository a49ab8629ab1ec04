/*
 * Exposes the static members of the Java class com/ralbevex/fetch2core/FetchCoreUtils to .NET by
 * calling them through JNI. Each call follows one path. Managed arguments become JNI values:
 * strings, streams, dictionaries and byte arrays become fresh local references, Java-backed
 * objects pass their existing handles, and primitives pass as they are. The Java static method is
 * then invoked through the shared _members table by its name-and-signature id. The returned
 * reference becomes a managed string, wrapper or collection that takes ownership of it. Where
 * needed, finally blocks delete the references created here and keep argument wrappers reachable
 * until Java returns; the managed side holds no state other than _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/FetchCoreUtils", DoNotGenerateAcw=true)]
	public sealed class FetchCoreUtils : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for this Java class, bound to its JNI name and to this managed type.
		/// Every static call below finds its Java method here by the name-and-signature string in
		/// its __id. A mistake in an __id or in the class name therefore shows up as a lookup
		/// failure at call time, not at compile time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/FetchCoreUtils", typeof (FetchCoreUtils));

		/// <summary>
		/// Hides the base member so the runtime resolves this type to the Java class
		/// com/ralbevex/fetch2core/FetchCoreUtils.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Returns the raw JNI class handle held by _members. That handle belongs to
				// _members, so callers must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points base-class member lookups at this class's own table instead of the one for
		/// Java.Lang.Object. The attributes only hide the property from the debugger and from
		/// editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares the threshold class and type with an instance's actual class when
		/// choosing between virtual and non-virtual Java dispatch. This value comes from the same
		/// _members table as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, taken from the type given to _members when it was
		/// created.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object handle, and transfer
		/// says how the wrapper treats that reference. No public constructor is declared, so
		/// outside code reaches the class only through its static members.
		/// </summary>
		internal FetchCoreUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each read makes a new JNI call. GetObject with TransferLocalRef takes over the returned
		/// local reference, so nothing needs deleting here, and a null Java result reads as null.
		/// </summary>
		public static unsafe global::Java.Net.CookieManager DefaultCookieManager {
			// Binds this getter to the Java method getDefaultCookieManager, which takes no
			// arguments and returns java.net.CookieManager. The same name and signature appear in
			// the id string passed on the call below.
			[global::Android.Runtime.Register  ("getDefaultCookieManager", "()Ljava/net/CookieManager;", "")]
			get  {
				return global:: Java.Lang.Object.GetObject<global::Java.Net.CookieManager> (_members.StaticMethods.InvokeObjectMethod ("getDefaultCookieManager.()Ljava/net/CookieManager;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Same pattern as DefaultCookieManager. Here the requested type is an interface, so
		/// GetObject supplies a managed object implementing IInterruptMonitor around the returned
		/// reference.
		/// </summary>
		public static unsafe global::Com.Ralbevex.Fetch2core.IInterruptMonitor SimpleInterruptMonitor {
			[global::Android.Runtime.Register  ("getSimpleInterruptMonitor", "()Lcom/ralbevex/fetch2core/InterruptMonitor;", "")]
			get  {
				return global:: Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IInterruptMonitor> (_members.StaticMethods.InvokeObjectMethod ("getSimpleInterruptMonitor.()Lcom/ralbevex/fetch2core/InterruptMonitor;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constant reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/field[@name='GET_REQUEST_METHOD']"
		[Register ("GET_REQUEST_METHOD")]
		public const string GetRequestMethod = (string) "GET";

		// Metadata.xml XPath constant reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/field[@name='HEAD_REQUEST_METHOD']"
		[Register ("HEAD_REQUEST_METHOD")]
		public const string HeadRequestMethod = (string) "HEAD";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='calculateEstimatedTimeRemainingInMilliseconds' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("calculateEstimatedTimeRemainingInMilliseconds", "(JJJ)J", "")]
		public static unsafe long CalculateEstimatedTimeRemainingInMilliseconds (long downloadedBytes, long totalBytes, long downloadedBytesPerSecond)
		{
			// The key is name plus JNI signature: (JJJ)J means three longs in and one long out,
			// and it must match a Java method exactly.
			const string __id = "calculateEstimatedTimeRemainingInMilliseconds.(JJJ)J";
			// The argument block is allocated on the stack, which is why the method is marked
			// unsafe. It needs no freeing and disappears when the method returns.
			var __args = stackalloc JniArgumentValue [3];
			// All three parameters are long, so the compiler cannot catch a swapped order, and
			// Java receives them strictly by position. Passing 500, 1000, 100 sends exactly those
			// three values. No check for a zero or negative rate happens on this side.
			__args [0] = new JniArgumentValue (downloadedBytes);
			__args [1] = new JniArgumentValue (totalBytes);
			__args [2] = new JniArgumentValue (downloadedBytesPerSecond);
			// The result is a primitive long, so there is no reference to release and no finally
			// block is needed.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='calculateProgress' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("calculateProgress", "(JJ)I", "")]
		public static unsafe int CalculateProgress (long downloaded, long total)
		{
			const string __id = "calculateProgress.(JJ)I";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (downloaded);
			__args [1] = new JniArgumentValue (total);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='copyDownloadResponseNoStream' and count(parameter)=1 and parameter[1][@type='com.ralbevex.fetch2core.Downloader.Response']]"
		[Register ("copyDownloadResponseNoStream", "(Lcom/ralbevex/fetch2core/Downloader$Response;)Lcom/ralbevex/fetch2core/Downloader$Response;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2core.DownloaderResponse CopyDownloadResponseNoStream (global::Com.Ralbevex.Fetch2core.DownloaderResponse response)
		{
			// Takes and returns a Downloader$Response, which the binding names DownloaderResponse.
			const string __id = "copyDownloadResponseNoStream.(Lcom/ralbevex/fetch2core/Downloader$Response;)Lcom/ralbevex/fetch2core/Downloader$Response;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null response is sent as a zero handle, which Java sees as null. Otherwise the
				// wrapper's existing handle is passed, so no new reference is created and none
				// needs deleting.
				__args [0] = new JniArgumentValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is wrapped with TransferLocalRef, so the new managed
				// DownloaderResponse owns Java's returned reference. A null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloaderResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the raw handle sits in __args, so without this the wrapper could be
				// collected and its handle released while Java still uses it. KeepAlive keeps
				// response reachable until the call ends, even when the call throws.
				GC.KeepAlive (response);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='copyStreamToString' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='boolean']]"
		[Register ("copyStreamToString", "(Ljava/io/InputStream;Z)Ljava/lang/String;", "")]
		public static unsafe string CopyStreamToString (global::System.IO.Stream inputStream, bool closeStream)
		{
			const string __id = "copyStreamToString.(Ljava/io/InputStream;Z)Ljava/lang/String;";
			// Wraps the .NET stream in a Java InputStream adapter and returns a local reference to
			// it. Java reads the managed stream through that adapter during the call.
			IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_inputStream);
				// closeStream is forwarded as a JNI boolean. Whether the stream is actually closed
				// is up to the Java method, not this wrapper.
				__args [1] = new JniArgumentValue (closeStream);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString copies the Java string into a .NET string and releases the local
				// reference. A null Java result comes back as null despite the non-nullable return
				// type.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The adapter reference is deleted in finally, so it is released whether the call
				// returns or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inputStream);
				GC.KeepAlive (inputStream);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='createFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("createFile", "(Ljava/io/File;)V", "")]
		public static unsafe void CreateFile (global::Java.IO.File file)
		{
			// (Ljava/io/File;)V means one File in and nothing returned. A Java exception surfaces
			// as a managed exception from InvokeVoidMethod, and the finally still runs.
			const string __id = "createFile.(Ljava/io/File;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The File wrapper's own handle is passed, or a zero handle for null. KeepAlive
				// below keeps that handle valid for the whole call.
				__args [0] = new JniArgumentValue (file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='deleteFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("deleteFile", "(Ljava/io/File;)Z", "")]
		public static unsafe bool DeleteFile (global::Java.IO.File file)
		{
			// Returns the Java boolean unchanged. A false result is not turned into an exception
			// here, so callers must check it.
			const string __id = "deleteFile.(Ljava/io/File;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getContentLengthFromHeader' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='long']]"
		[Register ("getContentLengthFromHeader", "(Ljava/util/Map;J)J", "")]
		public static unsafe long GetContentLengthFromHeader (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>?>? responseHeaders, long defaultValue)
		{
			const string __id = "getContentLengthFromHeader.(Ljava/util/Map;J)J";
			// Converts the dictionary into a local reference to a java.util.Map so Java can read
			// the header lists. A null dictionary is declared allowed by the nullable parameter
			// type.
			IntPtr native_responseHeaders = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>?>.ToLocalJniHandle (responseHeaders);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_responseHeaders);
				// defaultValue is passed through unchanged as the second argument, after the map.
				__args [1] = new JniArgumentValue (defaultValue);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// The map reference is deleted only after Java has returned. KeepAlive then keeps
				// the managed dictionary reachable up to the same point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_responseHeaders);
				GC.KeepAlive (responseHeaders);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getFetchFileServerHostAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFetchFileServerHostAddress", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetFetchFileServerHostAddress (string? url)
		{
			const string __id = "getFetchFileServerHostAddress.(Ljava/lang/String;)Ljava/lang/String;";
			// NewString creates a Java string local reference from url. A null url becomes a zero
			// handle, so Java receives null.
			var native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned Java string is copied into .NET and its local reference released in
				// one step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string created above, on both the success and the exception
				// path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getFetchFileServerPort' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFetchFileServerPort", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetFetchFileServerPort (string? url)
		{
			// Uses the same string marshaling as GetFetchFileServerHostAddress. The int result
			// needs no conversion or release.
			const string __id = "getFetchFileServerPort.(Ljava/lang/String;)I";
			var native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFile", "(Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File GetFile (string? filePath)
		{
			const string __id = "getFile.(Ljava/lang/String;)Ljava/io/File;";
			// The path string is passed as a new local reference, which the finally deletes after
			// the call.
			var native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_filePath);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The File wrapper takes over Java's returned reference. A null result yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getFileMd5String' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFileMd5String", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetFileMd5String (string? file)
		{
			const string __id = "getFileMd5String.(Ljava/lang/String;)Ljava/lang/String;";
			// Only the string crosses to Java; this wrapper neither opens the file nor checks the
			// path.
			var native_file = global::Android.Runtime.JNIEnv.NewString (file);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_file);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The hash text, or null, is copied out of Java and its reference released.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getFileResourceIdFromUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFileResourceIdFromUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetFileResourceIdFromUrl (string url)
		{
			const string __id = "getFileResourceIdFromUrl.(Ljava/lang/String;)Ljava/lang/String;";
			// url is declared non-nullable, but nothing here checks it. A null still becomes a
			// zero handle and reaches Java as null.
			var native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getFileTempDir' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getFileTempDir", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetFileTempDir (global::Android.Content.Context context)
		{
			const string __id = "getFileTempDir.(Landroid/content/Context;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The Context wrapper's existing handle is passed directly, with no new reference
				// to delete.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps context reachable so its handle stays valid while Java uses it.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getFileUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFileUri", "(Ljava/lang/String;)Landroid/net/Uri;", "")]
		public static unsafe global::Android.Net.Uri GetFileUri (string path)
		{
			const string __id = "getFileUri.(Ljava/lang/String;)Landroid/net/Uri;";
			// path is non-nullable in the signature but is not checked before conversion.
			var native_path = global::Android.Runtime.JNIEnv.NewString (path);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps Java's android.net.Uri result in an Android.Net.Uri that owns the
				// reference.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_path);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getIncrementedFileIfOriginalExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIncrementedFileIfOriginalExists", "(Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File GetIncrementedFileIfOriginalExists (string originalPath)
		{
			const string __id = "getIncrementedFileIfOriginalExists.(Ljava/lang/String;)Ljava/io/File;";
			// originalPath becomes a Java string local reference and is deleted in finally.
			var native_originalPath = global::Android.Runtime.JNIEnv.NewString (originalPath);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_originalPath);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned java.io.File, which may be a different path than originalPath, is
				// wrapped with ownership transferred.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_originalPath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getLongDataFromFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLongDataFromFile", "(Ljava/lang/String;)Ljava/lang/Long;", "")]
		public static unsafe global::Java.Lang.Long GetLongDataFromFile (string filePath)
		{
			const string __id = "getLongDataFromFile.(Ljava/lang/String;)Ljava/lang/Long;";
			var native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_filePath);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Java returns a boxed java.lang.Long, so the result arrives as a Java.Lang.Long
				// wrapper rather than a .NET long. A null Java result gives a null wrapper, which
				// callers must check before reading its value.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getMd5String' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getMd5String", "([BII)Ljava/lang/String;", "")]
		public static unsafe string GetMd5String (byte[]? bytes, int start, int length)
		{
			const string __id = "getMd5String.([BII)Ljava/lang/String;";
			// NewArray copies the managed bytes into a new Java byte[] and returns a local
			// reference. The whole array is copied, whatever start and length say.
			var native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_bytes);
				// start and length are forwarded unchanged. For a 10-byte array with start 2 and
				// length 4, Java gets all 10 bytes plus the values 2 and 4, and no bounds check
				// runs on this side.
				__args [1] = new JniArgumentValue (start);
				__args [2] = new JniArgumentValue (length);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// With a null array no Java array was created, so there is nothing to copy back or
				// delete.
				if (bytes != null) {
					// Copies the Java array back into the caller's array, so any change Java made
					// to the bytes is visible after the call. This copy must come before
					// DeleteLocalRef, which makes native_bytes unusable.
					global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getRefererFromUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getRefererFromUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetRefererFromUrl (string? url)
		{
			const string __id = "getRefererFromUrl.(Ljava/lang/String;)Ljava/lang/String;";
			// url becomes a Java string local reference, or a zero handle when null.
			var native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The referer text returned by Java is copied into a .NET string, or null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getRequestContentLength' and count(parameter)=2 and parameter[1][@type='com.ralbevex.fetch2core.Downloader.ServerRequest'] and parameter[2][@type='com.ralbevex.fetch2core.Downloader']]"
		[Register ("getRequestContentLength", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/Downloader;)J", "")]
		public static unsafe long GetRequestContentLength (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest? request, global::Com.Ralbevex.Fetch2core.IDownloader? downloader)
		{
			// Takes two object arguments; the result is a primitive long.
			const string __id = "getRequestContentLength.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/Downloader;)J";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Each argument is passed as its wrapper's handle, or as a zero handle when null.
				// The order request then downloader must match the signature.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (downloader == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloader).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// Both wrappers must stay reachable, because only their raw handles are in __args.
				GC.KeepAlive (request);
				GC.KeepAlive (downloader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getRequestSupportedFileDownloaderTypes' and count(parameter)=2 and parameter[1][@type='com.ralbevex.fetch2core.Downloader.ServerRequest'] and parameter[2][@type='com.ralbevex.fetch2core.Downloader']]"
		[Register ("getRequestSupportedFileDownloaderTypes", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/Downloader;)Ljava/util/Set;", "")]
		public static unsafe global::System.Collections.Generic.ICollection<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType>? GetRequestSupportedFileDownloaderTypes (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, global::Com.Ralbevex.Fetch2core.IDownloader downloader)
		{
			// Java returns a java.util.Set, so the result needs wrapping rather than direct
			// conversion.
			const string __id = "getRequestSupportedFileDownloaderTypes.(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/Downloader;)Ljava/util/Set;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// request and downloader are declared non-nullable, but a null is still sent as a
				// zero handle without any managed check.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (downloader == null ? IntPtr.Zero : ((global::Java.Lang.Object) downloader).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// JavaSet.FromJniHandle wraps the returned Set as an ICollection and takes over
				// the local reference. The nullable return type allows for a null Java result.
				return global::Android.Runtime.JavaSet<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (downloader);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='getUniqueId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getUniqueId", "(Ljava/lang/String;Ljava/lang/String;)I", "")]
		public static unsafe int GetUniqueId (string? url, string? file)
		{
			const string __id = "getUniqueId.(Ljava/lang/String;Ljava/lang/String;)I";
			// Both strings are created before the try, so the finally can delete each one. A null
			// url or file reaches Java as null.
			var native_url = global::Android.Runtime.JNIEnv.NewString (url);
			var native_file = global::Android.Runtime.JNIEnv.NewString (file);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_file);
				// The int id comes straight from Java; the wrapper adds nothing to it.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// Each NewString reference is deleted separately, after the call has finished.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='hasAllowedTimeExpired' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("hasAllowedTimeExpired", "(JJJ)Z", "")]
		public static unsafe bool HasAllowedTimeExpired (long timeStartedMillis, long timeStopMillis, long allowedTimeMillis)
		{
			// Three longs go in and a boolean comes out. Values are forwarded in order: start,
			// stop, then the allowed duration.
			const string __id = "hasAllowedTimeExpired.(JJJ)Z";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (timeStartedMillis);
			__args [1] = new JniArgumentValue (timeStopMillis);
			__args [2] = new JniArgumentValue (allowedTimeMillis);
			// The boolean is returned unchanged, with no unit conversion done on this side.
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='hasIntervalTimeElapsed' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("hasIntervalTimeElapsed", "(JJJ)Z", "")]
		public static unsafe bool HasIntervalTimeElapsed (long nanoStartTime, long nanoStopTime, long progressIntervalMilliseconds)
		{
			// The parameter names pair two nanosecond times with a millisecond interval. The
			// wrapper forwards all three untouched, so any unit conversion can happen only on the
			// Java side.
			const string __id = "hasIntervalTimeElapsed.(JJJ)Z";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (nanoStartTime);
			__args [1] = new JniArgumentValue (nanoStopTime);
			__args [2] = new JniArgumentValue (progressIntervalMilliseconds);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='isFetchFileServerUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isFetchFileServerUrl", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsFetchFileServerUrl (string? url)
		{
			const string __id = "isFetchFileServerUrl.(Ljava/lang/String;)Z";
			// url becomes a Java string local reference; a null url arrives as null.
			var native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// The Java boolean is returned as is.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='isParallelDownloadingSupported' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("isParallelDownloadingSupported", "(Ljava/util/Map;)Z", "")]
		public static unsafe bool IsParallelDownloadingSupported (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>?>? responseHeaders)
		{
			const string __id = "isParallelDownloadingSupported.(Ljava/util/Map;)Z";
			// Converts the header dictionary to a java.util.Map local reference, in the same way
			// as GetContentLengthFromHeader.
			IntPtr native_responseHeaders = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>?>.ToLocalJniHandle (responseHeaders);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_responseHeaders);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Releases the map reference created above, whether or not the call threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_responseHeaders);
				GC.KeepAlive (responseHeaders);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='isUriPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isUriPath", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsUriPath (string? path)
		{
			const string __id = "isUriPath.(Ljava/lang/String;)Z";
			// path becomes a Java string local reference, or a zero handle when null.
			var native_path = global::Android.Runtime.JNIEnv.NewString (path);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Deletes the path string after the boolean result has been read.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_path);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='renameFile' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.io.File']]"
		[Register ("renameFile", "(Ljava/io/File;Ljava/io/File;)Z", "")]
		public static unsafe bool RenameFile (global::Java.IO.File? oldFile, global::Java.IO.File? newFile)
		{
			const string __id = "renameFile.(Ljava/io/File;Ljava/io/File;)Z";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Both files are passed by their existing handles, and a null oldFile or newFile
				// reaches Java as null. Swapping the two would reverse the direction of the
				// rename.
				__args [0] = new JniArgumentValue (oldFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) oldFile).Handle);
				__args [1] = new JniArgumentValue (newFile == null ? IntPtr.Zero : ((global::Java.Lang.Object) newFile).Handle);
				// The boolean result is returned as is, so a rename that Java reports as failed
				// shows up only as false.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				GC.KeepAlive (oldFile);
				// Keeps both File wrappers reachable until Java has finished with their handles.
				GC.KeepAlive (newFile);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='FetchCoreUtils']/method[@name='writeLongToFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register ("writeLongToFile", "(Ljava/lang/String;J)V", "")]
		public static unsafe void WriteLongToFile (string filePath, long data)
		{
			const string __id = "writeLongToFile.(Ljava/lang/String;J)V";
			// filePath is non-nullable in the signature but unchecked here.
			var native_filePath = global::Android.Runtime.JNIEnv.NewString (filePath);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				// data travels as the second argument, a JNI long.
				__args [1] = new JniArgumentValue (data);
				// No value comes back. A Java error arrives as an exception thrown from
				// InvokeVoidMethod, after which the finally still deletes the path reference.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filePath);
			}
		}
	}
}
