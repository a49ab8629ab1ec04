/*
 * Lets managed code call Java objects of the abstract class
 * com/ralbevex/fetch2/DefaultFetchNotificationManager. The class is bound through the shared
 * member table. Its one method turns the namespace into a Java string, calls the abstract Java
 * method through JNI and wraps the result as IFetch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Android.Content;
using Android.Views;
using Java.Interop;

namespace Com.Ralbevex.Fetch2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2/DefaultFetchNotificationManager", DoNotGenerateAcw=true)]
	internal class DefaultFetchNotificationManagerInvoker : global::Com.Ralbevex.Fetch2.DefaultFetchNotificationManager {

		/// <summary>
		/// Wraps an existing Java object handle, and transfer decides who owns that JNI reference.
		/// </summary>
		public DefaultFetchNotificationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Method lookups are shared by all instances, and both overrides below read from this
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2/DefaultFetchNotificationManager", typeof (DefaultFetchNotificationManagerInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2']/class[@name='DefaultFetchNotificationManager']/method[@name='getFetchInstanceForNamespace' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFetchInstanceForNamespace", "(Ljava/lang/String;)Lcom/ralbevex/fetch2/Fetch;", "GetGetFetchInstanceForNamespace_Ljava_lang_String_Handler")]
		public override unsafe global::Com.Ralbevex.Fetch2.IFetch GetFetchInstanceForNamespace (string @namespace)
		{
			// Makes a JNI local reference, which the finally block frees even if the call throws.
			IntPtr native_namespace = Android.Runtime.JNIEnv.NewString (@namespace);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_namespace);
				// The call is dispatched on the Java object, so its concrete subclass runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getFetchInstanceForNamespace.(Ljava/lang/String;)Lcom/ralbevex/fetch2/Fetch;", this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper, so none is
				// left behind.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2.IFetch> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_namespace);
			}
		}

	}
}
