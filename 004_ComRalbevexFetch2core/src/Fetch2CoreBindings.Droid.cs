/*
 * Declares the C# views of Java interfaces from the com.ralbevex.fetch2core package, so managed
 * code can call Java objects that implement them and can implement them for Java to call. Each
 * Register attribute ties a member to its Java name and JNI signature. Its third argument names
 * the invoker type and handler getter that the binding runtime uses to route calls between the two
 * sides. IDownloader and its extension IFileServerDownloader work with server requests, responses
 * and an interrupt monitor. The other interfaces cover download blocks, change callbacks,
 * single-argument functions and logging.
 */
using Android.Runtime;

namespace Com.Ralbevex.Fetch2core {

	/// <summary>
	/// Extends both Parcelable and Serializable, so any managed implementation must meet both Java
	/// contracts as well as the getters below.
	/// </summary>
	[Android.Runtime.RegisterAttribute ("com/ralbevex/fetch2core/DownloadBlock", "", "Com.Ralbevex.Fetch2core.IDownloadBlockInvoker")]
	public interface IDownloadBlock : global::Android.OS.IParcelable, global::Java.IO.ISerializable {

		int BlockPosition {
			// In these signatures "()I" means no arguments and a Java int result, while "()J"
			// means a Java long. Byte offsets and byte counts use long; position, id and progress
			// use int.
			[Register ("getBlockPosition", "()I", "GetGetBlockPositionHandler:Com.Ralbevex.Fetch2core.IDownloadBlockInvoker, Fetch2CoreBindings.Droid")]
			get;
		}

		int DownloadId {
			[Register ("getDownloadId", "()I", "GetGetDownloadIdHandler:Com.Ralbevex.Fetch2core.IDownloadBlockInvoker, Fetch2CoreBindings.Droid")]
			get;
		}

		long DownloadedBytes {
			[Register ("getDownloadedBytes", "()J", "GetGetDownloadedBytesHandler:Com.Ralbevex.Fetch2core.IDownloadBlockInvoker, Fetch2CoreBindings.Droid")]
			get;
		}

		long EndByte {
			[Register ("getEndByte", "()J", "GetGetEndByteHandler:Com.Ralbevex.Fetch2core.IDownloadBlockInvoker, Fetch2CoreBindings.Droid")]
			get;
		}

		int Progress {
			[Register ("getProgress", "()I", "GetGetProgressHandler:Com.Ralbevex.Fetch2core.IDownloadBlockInvoker, Fetch2CoreBindings.Droid")]
			get;
		}

		long StartByte {
			[Register ("getStartByte", "()J", "GetGetStartByteHandler:Com.Ralbevex.Fetch2core.IDownloadBlockInvoker, Fetch2CoreBindings.Droid")]
			get;
		}

		/// <summary>
		/// The Java return type is the DownloadBlock interface itself, so the result surfaces as
		/// IDownloadBlock rather than a concrete class.
		/// </summary>
		[Register ("copy", "()Lcom/ralbevex/fetch2core/DownloadBlock;", "GetCopyHandler:Com.Ralbevex.Fetch2core.IDownloadBlockInvoker, Fetch2CoreBindings.Droid")]
		global::Com.Ralbevex.Fetch2core.IDownloadBlock Copy ();

	}

	/// <summary>
	/// JavaTypeParameters only records that the Java interface is generic in T and R; the C#
	/// interface is not generic. Nested Java types such as Downloader$Response and
	/// Downloader$ServerRequest appear flattened as DownloaderResponse and DownloaderServerRequest.
	/// Extending ICloseable means implementations also expose Close.
	/// </summary>
	[Register ("com/ralbevex/fetch2core/Downloader", "", "Com.Ralbevex.Fetch2core.IDownloaderInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T","R"})]
	public interface IDownloader : global::Java.IO.ICloseable {

		[Register ("disconnect", "(Lcom/ralbevex/fetch2core/Downloader$Response;)V", "GetDisconnect_Lcom_ralbevex_fetch2core_Downloader_Response_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		void Disconnect (global::Com.Ralbevex.Fetch2core.DownloaderResponse response);

		// The DownloaderResponse returned here is the same type that Disconnect and
		// OnServerResponse take. The interrupt monitor is passed in alongside the request.
		[Register ("execute", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/InterruptMonitor;)Lcom/ralbevex/fetch2core/Downloader$Response;", "GetExecute_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Lcom_ralbevex_fetch2core_InterruptMonitor_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		global::Com.Ralbevex.Fetch2core.DownloaderResponse Execute (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, global::Com.Ralbevex.Fetch2core.IInterruptMonitor interruptMonitor);

		// A Java Map<String, List<String>> is marshaled as a dictionary whose values are lists, so
		// one header name can carry several values.
		[Register ("getContentHash", "(Ljava/util/Map;)Ljava/lang/String;", "GetGetContentHash_Ljava_util_Map_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		string GetContentHash (System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> responseHeaders);

		// Returns a boxed java.lang.Integer rather than int, so a Java implementation may return
		// null, and callers must check before reading the value. The "J" in the signature is the
		// long content length.
		[Register ("getFileSlicingCount", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;J)Ljava/lang/Integer;", "GetGetFileSlicingCount_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_JHandler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		global::Java.Lang.Integer GetFileSlicingCount (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, long contentLength);

		[Register ("getHeadRequestMethodSupported", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Z", "GetGetHeadRequestMethodSupported_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		bool GetHeadRequestMethodSupported (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request);

		[Register ("getRequestBufferSize", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)I", "GetGetRequestBufferSize_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		int GetRequestBufferSize (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request);

		[Register ("getRequestContentLength", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)J", "GetGetRequestContentLength_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		long GetRequestContentLength (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request);

		// The Java Set arrives as an ICollection. It has the same element type as the collection
		// returned by GetRequestSupportedFileDownloaderTypes below.
		[Register ("getRequestFileDownloaderType", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Ljava/util/Set;)Lcom/ralbevex/fetch2core/Downloader$FileDownloaderType;", "GetGetRequestFileDownloaderType_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Ljava_util_Set_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType GetRequestFileDownloaderType (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, System.Collections.Generic.ICollection<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType> supportedFileDownloaderTypes);

		[Register ("getRequestSupportedFileDownloaderTypes", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/util/Set;", "GetGetRequestSupportedFileDownloaderTypes_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		System.Collections.Generic.ICollection<global::Com.Ralbevex.Fetch2core.DownloaderFileDownloaderType> GetRequestSupportedFileDownloaderTypes (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request);

		// Receives both the request and the DownloaderResponse for it. The "V" in the signature
		// means a void Java return.
		[Register ("onServerResponse", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Lcom/ralbevex/fetch2core/Downloader$Response;)V", "GetOnServerResponse_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Lcom_ralbevex_fetch2core_Downloader_Response_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		void OnServerResponse (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, global::Com.Ralbevex.Fetch2core.DownloaderResponse response);

		[Register ("verifyContentHash", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;Ljava/lang/String;)Z", "GetVerifyContentHash_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2core.IDownloaderInvoker, Fetch2CoreBindings.Droid")]
		bool VerifyContentHash (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest request, string hash);

	}

	/// <summary>
	/// Because T is erased in the binding, OnChanged receives a plain Java.Lang.Object, and an
	/// implementation has to cast it to the concrete type it expects.
	/// </summary>
	[Register ("com/ralbevex/fetch2core/FetchObserver", "", "Com.Ralbevex.Fetch2core.IFetchObserverInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IFetchObserver {

		[Register ("onChanged", "(Ljava/lang/Object;Lcom/ralbevex/fetch2core/Reason;)V", "GetOnChanged_Ljava_lang_Object_Lcom_ralbevex_fetch2core_Reason_Handler:Com.Ralbevex.Fetch2core.IFetchObserverInvoker, Fetch2CoreBindings.Droid")]
		void OnChanged (global::Java.Lang.Object data, global::Com.Ralbevex.Fetch2core.Reason reason);

	}

	[Register ("com/ralbevex/fetch2core/FileServerDownloader", "", "Com.Ralbevex.Fetch2core.IFileServerDownloaderInvoker")]
	public interface IFileServerDownloader : global::Com.Ralbevex.Fetch2core.IDownloader {

		/// <summary>
		/// The Java List of FileResource is marshaled as an IList. It adds this one call on top of
		/// everything IDownloader requires.
		/// </summary>
		[Register ("getFetchFileServerCatalog", "(Lcom/ralbevex/fetch2core/Downloader$ServerRequest;)Ljava/util/List;", "GetGetFetchFileServerCatalog_Lcom_ralbevex_fetch2core_Downloader_ServerRequest_Handler:Com.Ralbevex.Fetch2core.IFileServerDownloaderInvoker, Fetch2CoreBindings.Droid")]
		System.Collections.Generic.IList<global::Com.Ralbevex.Fetch2core.FileResource> GetFetchFileServerCatalog (global::Com.Ralbevex.Fetch2core.DownloaderServerRequest serverRequest);

	}

	/// <summary>
	/// The Java parameter R is erased, so Call takes a Java.Lang.Object, and
	/// "(Ljava/lang/Object;)V" marks a void return.
	/// </summary>
	[Register ("com/ralbevex/fetch2core/Func", "", "Com.Ralbevex.Fetch2core.IFuncInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
	public interface IFunc {

		[Register ("call", "(Ljava/lang/Object;)V", "GetCall_Ljava_lang_Object_Handler:Com.Ralbevex.Fetch2core.IFuncInvoker, Fetch2CoreBindings.Droid")]
		void Call (global::Java.Lang.Object p0);

	}

	/// <summary>
	/// Carries exactly the same call signature as IFunc. The two differ only in the Java type they
	/// bind and the invoker named in the attribute.
	/// </summary>
	[Register ("com/ralbevex/fetch2core/Func2", "", "Com.Ralbevex.Fetch2core.IFunc2Invoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
	public interface IFunc2 {

		[Register ("call", "(Ljava/lang/Object;)V", "GetCall_Ljava_lang_Object_Handler:Com.Ralbevex.Fetch2core.IFunc2Invoker, Fetch2CoreBindings.Droid")]
		void Call (global::Java.Lang.Object p0);

	}

	[Register ("com/ralbevex/fetch2core/InterruptMonitor", "", "Com.Ralbevex.Fetch2core.IInterruptMonitorInvoker")]
	public interface IInterruptMonitor {

		bool IsInterrupted {
			// The Java getter isInterrupted, with signature "()Z" for a boolean result, is exposed
			// as a read-only property.
			[Register ("isInterrupted", "()Z", "GetIsInterruptedHandler:Com.Ralbevex.Fetch2core.IInterruptMonitorInvoker, Fetch2CoreBindings.Droid")]
			get;
		}

	}

	[Register ("com/ralbevex/fetch2core/Logger", "", "Com.Ralbevex.Fetch2core.ILoggerInvoker")]
	public interface ILogger {

		/// <summary>
		/// Both D overloads bind to the same Java method name "d". They are told apart only by
		/// their JNI signature strings and handler names.
		/// </summary>
		[Register ("d", "(Ljava/lang/String;)V", "GetD_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2core.ILoggerInvoker, Fetch2CoreBindings.Droid")]
		void D (string message);

		/// <summary>
		/// This overload adds a Java Throwable, so it takes Java exceptions rather than .NET ones.
		/// </summary>
		[Register ("d", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetD_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Ralbevex.Fetch2core.ILoggerInvoker, Fetch2CoreBindings.Droid")]
		void D (string message, global::Java.Lang.Throwable throwable);

		/// <summary>
		/// Both E overloads bind to the Java method name "e" and are told apart in the same way as
		/// the D pair.
		/// </summary>
		[Register ("e", "(Ljava/lang/String;)V", "GetE_Ljava_lang_String_Handler:Com.Ralbevex.Fetch2core.ILoggerInvoker, Fetch2CoreBindings.Droid")]
		void E (string message);

		[Register ("e", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Ralbevex.Fetch2core.ILoggerInvoker, Fetch2CoreBindings.Droid")]
		void E (string message, global::Java.Lang.Throwable throwable);

		/// <summary>
		/// The Java getter getEnabled "()Z" and setter setEnabled "(Z)V" are paired into one
		/// read-write property. An implementation therefore has to supply both accessors.
		/// </summary>
		bool Enabled {
			[Register ("getEnabled", "()Z", "GetGetEnabledHandler:Com.Ralbevex.Fetch2core.ILoggerInvoker, Fetch2CoreBindings.Droid")]
			get;
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler:Com.Ralbevex.Fetch2core.ILoggerInvoker, Fetch2CoreBindings.Droid")]
			set;
		}

	}
}
