/*
 * Exposes a Java parcelable record of one download block to managed code: the download id, the
 * block's position, its start and end byte, the bytes downloaded so far, and a read-only progress
 * value. Every property getter and setter calls the matching Java getter or setter through JNI, so
 * values are read fresh from Java on each access and nothing is cached on the managed side. The
 * class is sealed, so there are no callback handlers, and calls go through ordinary Java virtual
 * dispatch. A nested CREATOR type wraps the Java parcel creator, which rebuilds instances from a
 * Parcel and allocates typed arrays; the static Creator property reads that object from a Java
 * static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/DownloadBlockInfo", DoNotGenerateAcw=true)]
	public sealed class DownloadBlockInfo : global::Java.Lang.Object, global::Com.Ralbevex.Fetch2core.IDownloadBlock {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Com.Ralbevex.Fetch2core.DownloadBlockInfo.CREATOR? Creator {
			// Reads the static CREATOR field from Java on every access and hands the returned
			// local reference to GetObject.
			get { return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.DownloadBlockInfo.CREATOR> (_members.StaticFields.GetObjectValue ("CREATOR.Lcom/ralbevex/fetch2core/DownloadBlockInfo$CREATOR;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// JNI class handle for this Java class, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Gives the runtime the member table used to resolve every method ID below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports this type's Java class handle for the runtime's dispatch checks.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed peer type for the same checks.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only code in this assembly wraps an existing Java handle directly, for
		/// example when converting a returned reference.
		/// </summary>
		internal DownloadBlockInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the Java class name. All signatures below are resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/DownloadBlockInfo", typeof (DownloadBlockInfo));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/constructor[@name='DownloadBlockInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DownloadBlockInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor passes null instead of an argument array. The handle is
			// set between the start and finish steps, so the wrapper owns the reference before
			// construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='copy' and count(parameter)=0]"
		[Register ("copy", "()Lcom/ralbevex/fetch2core/DownloadBlock;", "")]
		public unsafe global::Com.Ralbevex.Fetch2core.IDownloadBlock Copy ()
		{
			// Returns the copy through the interface type. GetObject takes over the returned local
			// reference.
			const string __id = "copy.()Lcom/ralbevex/fetch2core/DownloadBlock;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.IDownloadBlock> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// Part of the Parcelable contract. The Java int is returned unchanged.
			const string __id = "describeContents.()I";
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='android.os.Parcelable_WriteFlags']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// The flags enum is cast to int because the Java signature takes an int ('I'). A null
			// parcel is passed as a zero handle. KeepAlive keeps the parcel wrapper reachable
			// until Java has finished writing.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// Each access is a separate JNI call. The setter passes the int by value, so no reference
		/// cleanup is needed and there is no try/finally.
		/// </summary>
		public unsafe int BlockPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='getBlockPosition' and count(parameter)=0]"
			[Register ("getBlockPosition", "()I", "")]
			get {
				const string __id = "getBlockPosition.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='setBlockPosition' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBlockPosition", "(I)V", "")]
			set {
				const string __id = "setBlockPosition.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same get/set pattern as BlockPosition, using the int signatures getDownloadId and
		/// setDownloadId.
		/// </summary>
		public unsafe int DownloadId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='getDownloadId' and count(parameter)=0]"
			[Register ("getDownloadId", "()I", "")]
			get {
				const string __id = "getDownloadId.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='setDownloadId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDownloadId", "(I)V", "")]
			set {
				const string __id = "setDownloadId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Byte counts travel as Java longs ('J'), so values beyond the int range, for example
		/// 5000000000, pass through unchanged.
		/// </summary>
		public unsafe long DownloadedBytes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='getDownloadedBytes' and count(parameter)=0]"
			[Register ("getDownloadedBytes", "()J", "")]
			get {
				const string __id = "getDownloadedBytes.()J";
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='setDownloadedBytes' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setDownloadedBytes", "(J)V", "")]
			set {
				const string __id = "setDownloadedBytes.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Long getter and setter pair, marshalled the same way as DownloadedBytes.
		/// </summary>
		public unsafe long EndByte {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='getEndByte' and count(parameter)=0]"
			[Register ("getEndByte", "()J", "")]
			get {
				const string __id = "getEndByte.()J";
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='setEndByte' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setEndByte", "(J)V", "")]
			set {
				const string __id = "setEndByte.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only from managed code: only getProgress is bound here, so this wrapper cannot set
		/// it.
		/// </summary>
		public unsafe int Progress {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='getProgress' and count(parameter)=0]"
			[Register ("getProgress", "()I", "")]
			get {
				const string __id = "getProgress.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Long getter and setter pair. It has the same shape as EndByte, which together with it
		/// gives the block's byte range.
		/// </summary>
		public unsafe long StartByte {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='getStartByte' and count(parameter)=0]"
			[Register ("getStartByte", "()J", "")]
			get {
				const string __id = "getStartByte.()J";
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo']/method[@name='setStartByte' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setStartByte", "(J)V", "")]
			set {
				const string __id = "setStartByte.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo.CREATOR']"
		[global::Android.Runtime.Register ("com/ralbevex/fetch2core/DownloadBlockInfo$CREATOR", DoNotGenerateAcw=true)]
		public sealed class CREATOR : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			/// <summary>
			/// JNI class handle for the nested Java creator class. It is kept separate from the
			/// outer class's handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			/// <summary>
			/// Member table used by the creator's two methods.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Threshold handle for the creator's Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Threshold type for the creator's managed peer.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal wrapping constructor. The creator object is only obtained from Java,
			/// through the Creator field.
			/// </summary>
			internal CREATOR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The '$' in the name marks the Java nested class. Using '/' or '.' there would not
			/// name the same class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/ralbevex/fetch2core/DownloadBlockInfo$CREATOR", typeof (DownloadBlockInfo.CREATOR));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo.CREATOR']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/ralbevex/fetch2core/DownloadBlockInfo;", "")]
			public unsafe global::Java.Lang.Object? CreateFromParcel (global::Android.OS.Parcel? source)
			{
				// The Java method returns DownloadBlockInfo, but the managed signature returns
				// Java.Lang.Object to satisfy IParcelableCreator, so callers cast the result. A
				// null parcel is passed as a zero handle and kept alive during the call.
				const string __id = "createFromParcel.(Landroid/os/Parcel;)Lcom/ralbevex/fetch2core/DownloadBlockInfo;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (source);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.ralbevex.fetch2core']/class[@name='DownloadBlockInfo.CREATOR']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("newArray", "(I)[Lcom/ralbevex/fetch2core/DownloadBlockInfo;", "")]
			public unsafe global::Java.Lang.Object[]? NewArray (int size)
			{
				// The Java array reference is handed to JNIEnv.GetArray, which builds a managed
				// DownloadBlockInfo array of the same length and releases the reference. Array
				// covariance lets it be returned as Java.Lang.Object[]. For example, size 3 yields
				// a three-element array.
				const string __id = "newArray.(I)[Lcom/ralbevex/fetch2core/DownloadBlockInfo;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (size);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return (global::Com.Ralbevex.Fetch2core.DownloadBlockInfo[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralbevex.Fetch2core.DownloadBlockInfo));
			}

		}
	}
}
