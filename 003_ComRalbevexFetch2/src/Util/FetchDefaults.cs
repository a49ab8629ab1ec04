/*
 * Exposes the library's default settings to managed code in two ways. Primitive and string
 * defaults are C# constants whose values are compiled into any caller. Object-valued defaults,
 * such as the downloader, logger, network type, priority and status, are read from the Java class
 * through JNI each time a property is read. All JNI access goes through the single static _members
 * table, which ties the Java class name to this managed type and finds each static getter by a
 * name-plus-signature key. Because the values are const, a caller keeps the old value until it is
 * recompiled; for example, DefaultDownloadSpeedReportingIntervalInMilliseconds of 1000 is one
 * second and DefaultHasActiveDownloadsIntervalInMilliseconds of 300000 is 300 seconds, or five
 * minutes.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
namespace Com.Ralbevex.Fetch2.Util {
	#region class definition
	/// <summary>
	/// <para>FetchDefaults holds default values for the variables used by fetch.</para>
	/// </summary>
	/// <java-name>com/ralbevex/fetch2/util/FetchDefaults</java-name>
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/util/FetchDefaults", DoNotGenerateAcw=true)]
	public sealed class FetchDefaults : global::Java.Lang.Object {
		/// <java-name>DEFAULT_AUTO_RETRY_ATTEMPTS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_AUTO_RETRY_ATTEMPTS")]
		public const int DefaultAutoRetryAttempts = (int) 0;
		/// <java-name>DEFAULT_AUTO_START</java-name>
		[global::Android.Runtime.Register ("DEFAULT_AUTO_START")]
		public const bool DefaultAutoStart = (bool) true;
		/// <java-name>DEFAULT_CONCURRENT_LIMIT</java-name>
		[global::Android.Runtime.Register ("DEFAULT_CONCURRENT_LIMIT")]
		public const int DefaultConcurrentLimit = (int) 1;
		/// <java-name>DEFAULT_CREATE_FILE_ON_ENQUEUE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_CREATE_FILE_ON_ENQUEUE")]
		public const bool DefaultCreateFileOnEnqueue = (bool) true;
		/// <java-name>DEFAULT_DOWNLOAD_ON_ENQUEUE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_DOWNLOAD_ON_ENQUEUE")]
		public const bool DefaultDownloadOnEnqueue = (bool) true;
		/// <java-name>DEFAULT_DOWNLOAD_SPEED_REPORTING_INTERVAL_IN_MILLISECONDS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_DOWNLOAD_SPEED_REPORTING_INTERVAL_IN_MILLISECONDS")]
		public const long DefaultDownloadSpeedReportingIntervalInMilliseconds = (long) 1000L;
		/// <java-name>DEFAULT_ENABLE_LISTENER_AUTOSTART_ON_ATTACHED</java-name>
		[global::Android.Runtime.Register ("DEFAULT_ENABLE_LISTENER_AUTOSTART_ON_ATTACHED")]
		public const bool DefaultEnableListenerAutostartOnAttached = (bool) false;
		/// <java-name>DEFAULT_ENABLE_LISTENER_NOTIFY_ON_ATTACHED</java-name>
		[global::Android.Runtime.Register ("DEFAULT_ENABLE_LISTENER_NOTIFY_ON_ATTACHED")]
		public const bool DefaultEnableListenerNotifyOnAttached = (bool) false;
		/// <java-name>DEFAULT_ENABLE_LISTENER_NOTIFY_ON_REQUEST_UPDATED</java-name>
		[global::Android.Runtime.Register ("DEFAULT_ENABLE_LISTENER_NOTIFY_ON_REQUEST_UPDATED")]
		public const bool DefaultEnableListenerNotifyOnRequestUpdated = (bool) true;
		/// <java-name>DEFAULT_FILE_EXIST_CHECKS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_FILE_EXIST_CHECKS")]
		public const bool DefaultFileExistChecks = (bool) true;
		/// <java-name>DEFAULT_FILE_SLICE_NO_LIMIT_SET</java-name>
		[global::Android.Runtime.Register ("DEFAULT_FILE_SLICE_NO_LIMIT_SET")]
		public const int DefaultFileSliceNoLimitSet = (int) -1;
		/// <java-name>DEFAULT_GLOBAL_AUTO_RETRY_ATTEMPTS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_GLOBAL_AUTO_RETRY_ATTEMPTS")]
		public const int DefaultGlobalAutoRetryAttempts = (int) -1;
		/// <java-name>DEFAULT_GROUP_ID</java-name>
		[global::Android.Runtime.Register ("DEFAULT_GROUP_ID")]
		public const int DefaultGroupId = (int) 0;
		/// <java-name>DEFAULT_HASH_CHECK_ENABLED</java-name>
		[global::Android.Runtime.Register ("DEFAULT_HASH_CHECK_ENABLED")]
		public const bool DefaultHashCheckEnabled = (bool) false;
		/// <java-name>DEFAULT_HAS_ACTIVE_DOWNLOADS_INTERVAL_IN_MILLISECONDS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_HAS_ACTIVE_DOWNLOADS_INTERVAL_IN_MILLISECONDS")]
		public const long DefaultHasActiveDownloadsIntervalInMilliseconds = (long) 300000L;
		/// <java-name>DEFAULT_INSTANCE_NAMESPACE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_INSTANCE_NAMESPACE")]
		public const string DefaultInstanceNamespace = "LibGlobalFetchLib";
		/// <java-name>DEFAULT_NOTIFICATION_TIMEOUT_AFTER</java-name>
		[global::Android.Runtime.Register ("DEFAULT_NOTIFICATION_TIMEOUT_AFTER")]
		public const long DefaultNotificationTimeoutAfter = (long) 10000L;
		/// <java-name>DEFAULT_NOTIFICATION_TIMEOUT_AFTER_RESET</java-name>
		[global::Android.Runtime.Register ("DEFAULT_NOTIFICATION_TIMEOUT_AFTER_RESET")]
		public const long DefaultNotificationTimeoutAfterReset = (long) 31104000000L;
		/// <java-name>DEFAULT_PREALLOCATE_FILE_ON_CREATE</java-name>
		[global::Android.Runtime.Register ("DEFAULT_PREALLOCATE_FILE_ON_CREATE")]
		public const bool DefaultPreallocateFileOnCreate = (bool) true;
		/// <java-name>DEFAULT_PRIORITY_QUEUE_INTERVAL_IN_MILLISECONDS</java-name>
		[global::Android.Runtime.Register ("DEFAULT_PRIORITY_QUEUE_INTERVAL_IN_MILLISECONDS")]
		public const long DefaultPriorityQueueIntervalInMilliseconds = (long) 500L;
		/// <java-name>DEFAULT_RETRY_ON_NETWORK_GAIN</java-name>
		[global::Android.Runtime.Register ("DEFAULT_RETRY_ON_NETWORK_GAIN")]
		public const bool DefaultRetryOnNetworkGain = (bool) true;
		/// <java-name>DEFAULT_UNIQUE_IDENTIFIER</java-name>
		[global::Android.Runtime.Register ("DEFAULT_UNIQUE_IDENTIFIER")]
		public const long DefaultUniqueIdentifier = (long) 0L;
		/// <java-name>EMPTY_JSON_OBJECT_STRING</java-name>
		[global::Android.Runtime.Register ("EMPTY_JSON_OBJECT_STRING")]
		public const string EmptyJsonObjectString = "{}";
		/// <summary>
		/// Created once for the type when the class is first used, it records the JNI class name
		/// and the managed type. Its StaticMethods member finds methods by the __id strings below
		/// only when they are invoked, so a wrong name or signature shows up only when that getter
		/// is read.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/util/FetchDefaults", typeof (FetchDefaults));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same members table. The new modifier
		/// hides the base member of this name, so internal binding code gets this class rather than
		/// java/lang/Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's members instead of the base's makes inherited Java.Lang.Object
		/// calls resolve against the bound Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class uses this class handle together with ThresholdType when it decides how to
		/// dispatch Java calls made through this wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass comes from the members table, so it is
		/// FetchDefaults itself, which is sealed.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime's wrapping path calls this, to adopt an existing Java reference, with
		/// transfer saying whether the handle is copied or taken over. There is no public
		/// constructor, so managed code never creates a Java instance of this class.
		/// </summary>
		internal FetchDefaults (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <java-name>getDefaultDownloader</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2core.IDownloader DefaultDownloader {
			// Maps the getter to the Java static method. The signature ()L...; means no parameters
			// and an object return, which is why the call below passes null for the arguments.
			[global::Android.Runtime.Register ("getDefaultDownloader", "()Lcom/ralbevex/fetch2core/Downloader;", "")]
			get {
				// The key joins the method name and the JNI signature with a dot. It must match
				// the Register signature exactly, or the lookup fails when the property is read.
				const string __id = "getDefaultDownloader.()Lcom/ralbevex/fetch2core/Downloader;";
			try {
				// The call yields a local JNI reference; TransferLocalRef lets GetObject take it
				// over and release it after wrapping, so a read does not leave references behind.
				// A null Java result comes back as null. Because the target type is an interface,
				// the result is a managed wrapper that implements IDownloader. Every read makes a
				// fresh JNI call, and nothing is cached on the managed side.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IDownloader>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultEnqueueAction</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2.EnqueueAction DefaultEnqueueAction {
			[global::Android.Runtime.Register ("getDefaultEnqueueAction", "()Lcom/ralbevex/fetch2/EnqueueAction;", "")]
			get {
				const string __id = "getDefaultEnqueueAction.()Lcom/ralbevex/fetch2/EnqueueAction;";
			try {
				// This follows the same pattern as DefaultDownloader, but the result is wrapped as
				// the bound EnqueueAction class. If a managed peer already exists for that Java
				// object, GetObject can hand it back instead of creating another.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.EnqueueAction>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultFileServerDownloader</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2core.IFileServerDownloader DefaultFileServerDownloader {
			[global::Android.Runtime.Register ("getDefaultFileServerDownloader", "()Lcom/ralbevex/fetch2core/FileServerDownloader;", "")]
			get {
				const string __id = "getDefaultFileServerDownloader.()Lcom/ralbevex/fetch2core/FileServerDownloader;";
			try {
				// Like DefaultDownloader, the result is interface-typed, so Java's object is
				// wrapped as an IFileServerDownloader.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IFileServerDownloader>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultGlobalNetworkType</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2.NetworkType DefaultGlobalNetworkType {
			[global::Android.Runtime.Register ("getDefaultGlobalNetworkType", "()Lcom/ralbevex/fetch2/NetworkType;", "")]
			get {
				// DefaultGlobalNetworkType and DefaultNetworkType call separate Java getters with
				// different keys even though both return NetworkType. Swapping these __id strings
				// would silently return the other default.
				const string __id = "getDefaultGlobalNetworkType.()Lcom/ralbevex/fetch2/NetworkType;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultLogger</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2core.ILogger DefaultLogger {
			[global::Android.Runtime.Register ("getDefaultLogger", "()Lcom/ralbevex/fetch2core/Logger;", "")]
			get {
				const string __id = "getDefaultLogger.()Lcom/ralbevex/fetch2core/Logger;";
			try {
				// The Java logger object is wrapped as an ILogger, again through a new JNI call on
				// every read.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.ILogger>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultNetworkType</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2.NetworkType DefaultNetworkType {
			[global::Android.Runtime.Register ("getDefaultNetworkType", "()Lcom/ralbevex/fetch2/NetworkType;", "")]
			get {
				// This is the non-global network type getter. Its key differs from
				// DefaultGlobalNetworkType's only in the method name, and the signature is
				// identical.
				const string __id = "getDefaultNetworkType.()Lcom/ralbevex/fetch2/NetworkType;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.NetworkType>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultNoError</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2.Error DefaultNoError {
			[global::Android.Runtime.Register ("getDefaultNoError", "()Lcom/ralbevex/fetch2/Error;", "")]
			get {
				const string __id = "getDefaultNoError.()Lcom/ralbevex/fetch2/Error;";
			try {
				// Returns the Java-side Error value used as the default, wrapped as the bound
				// Error class.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Error>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultPriority</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2.Priority DefaultPriority {
			[global::Android.Runtime.Register ("getDefaultPriority", "()Lcom/ralbevex/fetch2/Priority;", "")]
			get {
				const string __id = "getDefaultPriority.()Lcom/ralbevex/fetch2/Priority;";
			try {
				// The Priority, PrioritySort and Status getters below all use this pattern: a
				// no-argument static call, then wrapping the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Priority>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultPrioritySort</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2.PrioritySort DefaultPrioritySort {
			[global::Android.Runtime.Register ("getDefaultPrioritySort", "()Lcom/ralbevex/fetch2/PrioritySort;", "")]
			get {
				const string __id = "getDefaultPrioritySort.()Lcom/ralbevex/fetch2/PrioritySort;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.PrioritySort>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <java-name>getDefaultStatus</java-name>
		public static unsafe global::Com.Ralbevex.Fetch2.Status DefaultStatus {
			[global::Android.Runtime.Register ("getDefaultStatus", "()Lcom/ralbevex/fetch2/Status;", "")]
			get {
				const string __id = "getDefaultStatus.()Lcom/ralbevex/fetch2/Status;";
			try {
				// Like the others, this holds no managed copy, so the value always reflects what
				// the Java getter returns at the moment of the read.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Status>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}
	}
	#endregion
}
