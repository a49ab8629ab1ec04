/*
 * Represents the Java nested class StorageResolver$DefaultImpls on the managed side as a sealed
 * peer with no callable members of its own. Its static peer-member table names that Java class.
 * The class reference, ThresholdClass and ThresholdType all read from that one table, so every
 * lookup through this type resolves to the same Java class. Instances are made only from an
 * existing Java handle, through the internal constructor.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='StorageResolver.DefaultImpls']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/StorageResolver$DefaultImpls", DoNotGenerateAcw=true)]
	public sealed class StorageResolverDefaultImpls : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class itself, not of any instance; the same value ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/StorageResolver$DefaultImpls", typeof (StorageResolverDefaultImpls));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// transfer says whether the wrapper takes over the given reference or leaves it with the
		/// caller.
		/// </summary>
		internal StorageResolverDefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
