/*
 * Exposes a Java Room database class to managed code. Its constants name the requests table, its
 * columns and two schema version numbers. Its methods cross JNI through the shared _members cache,
 * which finds each Java method by the name-and-signature string held in that method's __id. Calls
 * run both ways: managed code reaches Java through the constructor, GetMigrations and
 * WasRowInserted, and Java reaches a managed RequestDao override through the handler named in its
 * Register attribute. The nested Companion wraps a second Java class whose GetMigrations is called
 * on an existing Java instance rather than statically.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2.Database {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/database/DownloadDatabase", DoNotGenerateAcw=true)]
	public abstract class DownloadDatabase : global::AndroidX.Room.RoomDatabase {
		/// <summary>
		/// Per-type cache of the Java class handle and its method IDs, and every JNI call in this
		/// class goes through it. The class name string must match the Java class exactly, or the
		/// lookups cannot resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/DownloadDatabase", typeof (DownloadDatabase));
		/// <summary>
		/// The new modifier hides the base class_ref, so code that refers to this type gets the
		/// handle of this Java class rather than RoomDatabase's.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// Together with ThresholdType, this names the Java class and managed type that this
		/// binding stands for. _members uses them to choose between virtual and non-virtual Java
		/// calls when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java object. transfer says whether the
		/// wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected DownloadDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe DownloadDatabase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means the Java object already exists, for example when Java
			// constructed it and the runtime is attaching this managed peer, so no second Java
			// instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the runtime type of this, so a managed subclass gets its
			// own Java counterpart. SetHandle takes ownership of the returned local reference, and
			// only then can FinishCreateInstance run the Java no-argument constructor, so the
			// three steps must stay in this order.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_AUTO_RETRY_ATTEMPTS']"
		[Register ("COLUMN_AUTO_RETRY_ATTEMPTS")]
		public const string ColumnAutoRetryAttempts = (string) "_auto_retry_attempts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_AUTO_RETRY_MAX_ATTEMPTS']"
		[Register ("COLUMN_AUTO_RETRY_MAX_ATTEMPTS")]
		public const string ColumnAutoRetryMaxAttempts = (string) "_auto_retry_max_attempts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_CREATED']"
		[Register ("COLUMN_CREATED")]
		public const string ColumnCreated = (string) "_created";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_DOWNLOADED']"
		[Register ("COLUMN_DOWNLOADED")]
		public const string ColumnDownloaded = (string) "_written_bytes";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_DOWNLOAD_ON_ENQUEUE']"
		[Register ("COLUMN_DOWNLOAD_ON_ENQUEUE")]
		public const string ColumnDownloadOnEnqueue = (string) "_download_on_enqueue";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_ENQUEUE_ACTION']"
		[Register ("COLUMN_ENQUEUE_ACTION")]
		public const string ColumnEnqueueAction = (string) "_enqueue_action";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_ERROR']"
		[Register ("COLUMN_ERROR")]
		public const string ColumnError = (string) "_error";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_EXTRAS']"
		[Register ("COLUMN_EXTRAS")]
		public const string ColumnExtras = (string) "_extras";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_FILE']"
		[Register ("COLUMN_FILE")]
		public const string ColumnFile = (string) "_file";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_GROUP']"
		[Register ("COLUMN_GROUP")]
		public const string ColumnGroup = (string) "_group";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_HEADERS']"
		[Register ("COLUMN_HEADERS")]
		public const string ColumnHeaders = (string) "_headers";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_ID']"
		[Register ("COLUMN_ID")]
		public const string ColumnId = (string) "_id";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_IDENTIFIER']"
		[Register ("COLUMN_IDENTIFIER")]
		public const string ColumnIdentifier = (string) "_identifier";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_NAMESPACE']"
		[Register ("COLUMN_NAMESPACE")]
		public const string ColumnNamespace = (string) "_namespace";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_NETWORK_TYPE']"
		[Register ("COLUMN_NETWORK_TYPE")]
		public const string ColumnNetworkType = (string) "_network_type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_PRIORITY']"
		[Register ("COLUMN_PRIORITY")]
		public const string ColumnPriority = (string) "_priority";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_STATUS']"
		[Register ("COLUMN_STATUS")]
		public const string ColumnStatus = (string) "_status";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_TAG']"
		[Register ("COLUMN_TAG")]
		public const string ColumnTag = (string) "_tag";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_TOTAL']"
		[Register ("COLUMN_TOTAL")]
		public const string ColumnTotal = (string) "_total_bytes";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='COLUMN_URL']"
		[Register ("COLUMN_URL")]
		public const string ColumnUrl = (string) "_url";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='DATABASE_VERSION']"
		[Register ("DATABASE_VERSION")]
		public const int DatabaseVersion = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='OLD_DATABASE_VERSION']"
		[Register ("OLD_DATABASE_VERSION")]
		public const int OldDatabaseVersion = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/field[@name='TABLE_NAME']"
		[Register ("TABLE_NAME")]
		public const string TableName = (string) "requests";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/method[@name='getMigrations' and count(parameter)=0]"
		[Register ("getMigrations", "()[Lcom/ralbevex/fetch2/database/migration/Migration;", "")]
		public static unsafe global::Com.Ralbevex.Fetch2.Database.Migration.Migration[] GetMigrations ()
		{
			// The key joins the Java method name and its JNI signature, and it must match the Java
			// declaration for the lookup to resolve.
			const string __id = "getMigrations.()[Lcom/ralbevex/fetch2/database/migration/Migration;";
			// Static call, so no instance is passed, and null stands for the empty argument list.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the returned Java array into a managed Migration array; TransferLocalRef lets
			// the conversion take and release the JNI local reference.
			return (global::Com.Ralbevex.Fetch2.Database.Migration.Migration[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralbevex.Fetch2.Database.Migration.Migration));
		}

		/// <summary>
		/// Delegate that Java invokes for requestDao. GetRequestDaoHandler builds it on first use
		/// and returns the same one afterwards.
		/// </summary>
		static Delegate? cb_requestDao;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in RequestDao's Register attribute, so the runtime looks it up by
		/// that name when it binds the Java native method.
		/// </summary>
		static Delegate GetRequestDaoHandler ()
		{
			if (cb_requestDao == null)
				cb_requestDao = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RequestDao);
			return cb_requestDao;
		}

		/// <summary>
		/// Java enters here when requestDao is called on an object that has a managed peer. It
		/// finds the peer without taking over the reference, because the JNI argument belongs to
		/// the caller. It then calls the managed RequestDao override and returns a new local
		/// reference for Java to own.
		/// </summary>
		static IntPtr n_RequestDao (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.Database.DownloadDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RequestDao ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so a managed subclass supplies the DAO, and Java reaches that override through
		/// n_RequestDao.
		/// </summary>
		[Register ("requestDao", "()Lcom/ralbevex/fetch2/database/DownloadDao;", "GetRequestDaoHandler")]
		public abstract IDownloadDao RequestDao ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase']/method[@name='wasRowInserted' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("wasRowInserted", "(J)Z", "")]
		public unsafe bool WasRowInserted (long row)
		{
			const string __id = "wasRowInserted.(J)Z";
			// Arguments are packed on the stack as JNI values, with one slot for the single long
			// row.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (row);
			// A non-virtual call, so the Java DownloadDatabase implementation runs even if a
			// subclass overrides wasRowInserted. The empty connector in Register means Java has no
			// path into a managed override.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Wraps the Java DownloadDatabase$Companion class. Its constructor is internal, so managed
		/// code outside this assembly gets instances only from the runtime wrapping an existing
		/// Java object.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/ralbevex/fetch2/database/DownloadDatabase$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// A cache separate from the outer class's _members, tied to the Companion Java class,
			/// so method IDs resolve against that class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2/database/DownloadDatabase$Companion", typeof (Companion));
			internal static new IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get => _members;
			}

			protected override IntPtr ThresholdClass {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			protected override global::System.Type ThresholdType {
				get => _members.ManagedPeerType;
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2.database']/class[@name='DownloadDatabase.Companion']/method[@name='getMigrations' and count(parameter)=0]"
			[Register ("getMigrations", "()[Lcom/ralbevex/fetch2/database/migration/Migration;", "")]
			public unsafe global::Com.Ralbevex.Fetch2.Database.Migration.Migration[] GetMigrations ()
			{
				const string __id = "getMigrations.()[Lcom/ralbevex/fetch2/database/migration/Migration;";
				// An instance call on the wrapped companion object. It is non-virtual, so the Java
				// Companion implementation runs directly.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The same array conversion and reference handling as the outer static
				// GetMigrations.
				return (global::Com.Ralbevex.Fetch2.Database.Migration.Migration[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralbevex.Fetch2.Database.Migration.Migration));
			}
		}
	}
}
