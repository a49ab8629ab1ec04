/*
 * Wraps a Java request object so C# code can build one, read its ten values and pass it across
 * process boundaries as an Android Parcelable. Each member turns its C# arguments into JNI values
 * and calls the matching Java constructor or method through the shared _members table. That table
 * is keyed by "name.descriptor" strings, and each member converts the Java result back into a C#
 * string, number or wrapper. No request values are held on the C# side, so every property read
 * crosses into Java again. The nested CREATOR type wraps the static Java factory that rebuilds
 * requests from a Parcel, and it is reached through the Creator property.
 */
using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Ralbevex.Fetch2core.Server {
	// Metadata.xml XPath class reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']"
	[global::Android.Runtime.Register ("com/ralbevex/fetch2core/server/FileRequest", DoNotGenerateAcw=true)]
	public sealed class FileRequest : global::Java.Lang.Object, global::Android.OS.IParcelable, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.IO.ISerializable {
		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='<init>' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		public unsafe FileRequest ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the Java.Lang.Object base constructor already left a handle on this wrapper, the
			// Java peer is already in place, so no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Start creates the Java-side object for the parameterless "()V" constructor. Its
			// local reference must be adopted by SetHandle before FinishCreateInstance runs,
			// because Finish works against this wrapper's handle.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// TransferLocalRef hands the local reference over to this wrapper, so nothing here may
			// delete it afterwards.
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction of the Java object now bound to this wrapper; the descriptor
			// must be the same one passed to Start.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='<init>' and count(parameter)=10 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='com.ralbevex.fetch2core.Extras'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;JJLjava/lang/String;Ljava/lang/String;Lcom/ralbevex/fetch2core/Extras;IIZ)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		public unsafe FileRequest (int type, string? fileResourceId, long rangeStart, long rangeEnd, string? authorization, string? client, global::Com.Ralbevex.Fetch2core.Extras? extras, int page, int size, bool persistConnection)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor: an existing handle means the
			// Java peer already exists.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// The three strings become JNI local references before the try block, so the finally
			// block releases each of them whether the Java constructor succeeds or throws.
			IntPtr native_fileResourceId = global::Android.Runtime.JNIEnv.NewString (fileResourceId);
			IntPtr native_authorization = global::Android.Runtime.JNIEnv.NewString (authorization);
			IntPtr native_client = global::Android.Runtime.JNIEnv.NewString (client);
			try {
				// There is one slot per Java parameter, filled in the order of the descriptor (I,
				// String, J, J, String, String, Extras, I, I, Z), that is int, string, long, long,
				// string, string, object, int, int, boolean. Swapping two entries of the same
				// type, such as rangeStart and rangeEnd, would still match the descriptor but
				// would hand Java the wrong values.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [10];
				__args [0] = new global::Java.Interop.JniArgumentValue (type);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_fileResourceId);
				__args [2] = new global::Java.Interop.JniArgumentValue (rangeStart);
				__args [3] = new global::Java.Interop.JniArgumentValue (rangeEnd);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_authorization);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_client);
				// A null extras is sent as IntPtr.Zero, which JNI reads as a Java null. Otherwise
				// the wrapper's existing handle is passed, and its ownership stays with the
				// wrapper.
				__args [6] = new global::Java.Interop.JniArgumentValue ((extras == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				__args [7] = new global::Java.Interop.JniArgumentValue (page);
				__args [8] = new global::Java.Interop.JniArgumentValue (size);
				__args [9] = new global::Java.Interop.JniArgumentValue (persistConnection);
				// The full ten-parameter descriptor is what picks this Java constructor rather
				// than the parameterless one.
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;JJLjava/lang/String;Ljava/lang/String;Lcom/ralbevex/fetch2core/Extras;IIZ)V", this.GetType (), __args);
				// As in the parameterless constructor, the wrapper takes over the new local
				// reference before Finish is called.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;JJLjava/lang/String;Ljava/lang/String;Lcom/ralbevex/fetch2core/Extras;IIZ)V", this, __args);
			} finally {
				// Runs in finally so the three string references are freed even if Java throws.
				// The wrapper's own handle, set above, is not affected.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileResourceId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorization);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_client);
				// Keeps the extras wrapper reachable until after the JNI call, because its handle
				// was copied into __args and must stay valid while Java uses it.
				GC.KeepAlive (extras);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example when GetObject turns a returned
		/// reference into a FileRequest. The transfer argument decides whether this wrapper takes
		/// over the given reference.
		/// </summary>
		internal FileRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Nullable string read from the Java getter. Nothing is cached, so each read is a separate
		/// JNI call.
		/// </summary>
		public unsafe string? Authorization {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getAuthorization' and count(parameter)=0]"
			[Register ("getAuthorization", "()Ljava/lang/String;", "")]
			get {
				// The id is "javaName.descriptor". _members resolves and caches the Java method
				// from it, so a mismatch with the Java class only shows up when the property is
				// first read.
				const string __id = "getAuthorization.()Ljava/lang/String;";
				try {
					// The nonvirtual call runs FileRequest's own Java getter directly. The class
					// is sealed, so no subclass can supply another.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a new C# string and, because of
					// TransferLocalRef, releases the local reference. A Java null comes back as
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='CATALOG_FILE']"
		[Register ("CATALOG_FILE")]
		public const string CatalogFile = (string) "/Catalog.json";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='CATALOG_ID']"
		[Register ("CATALOG_ID")]
		public const long CatalogId = (long) -1L;

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='CATALOG_NAME']"
		[Register ("CATALOG_NAME")]
		public const string CatalogName = (string) "Catalog.json";
		/// <summary>
		/// The Java static field holds an object rather than a compile-time value, so it is exposed
		/// as a read-only property. Each read fetches the field again through JNI.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Xamarin.Android.Bindings.XmlElementSchematicAnomaly", "BG8702:XmlElementSchematicAnomaly", Justification="Metadata.xml designates field as getter-only property")]
		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Com.Ralbevex.Fetch2core.Server.FileRequest.CREATOR? Creator {
			// The field is looked up by name and by its type descriptor, FileRequest$CREATOR.
			// GetObject then wraps the returned reference in the nested CREATOR type and takes
			// over the local reference.
			get => global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileRequest.CREATOR> (_members.StaticFields.GetObjectValue ("CREATOR.Lcom/ralbevex/fetch2core/server/FileRequest$CREATOR;").Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_AUTHORIZATION']"
		[Register ("FIELD_AUTHORIZATION")]
		public const string FieldAuthorization = (string) "Authorization";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_CLIENT']"
		[Register ("FIELD_CLIENT")]
		public const string FieldClient = (string) "Client";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_EXTRAS']"
		[Register ("FIELD_EXTRAS")]
		public const string FieldExtras = (string) "Extras";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_FILE_RESOURCE_ID']"
		[Register ("FIELD_FILE_RESOURCE_ID")]
		public const string FieldFileResourceId = (string) "FileResourceId";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_PAGE']"
		[Register ("FIELD_PAGE")]
		public const string FieldPage = (string) "Page";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_PERSIST_CONNECTION']"
		[Register ("FIELD_PERSIST_CONNECTION")]
		public const string FieldPersistConnection = (string) "Persist-Connection";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_RANGE_END']"
		[Register ("FIELD_RANGE_END")]
		public const string FieldRangeEnd = (string) "Range-End";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_RANGE_START']"
		[Register ("FIELD_RANGE_START")]
		public const string FieldRangeStart = (string) "Range-Start";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_SIZE']"
		[Register ("FIELD_SIZE")]
		public const string FieldSize = (string) "Size";

		// Metadata.xml XPath field reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/field[@name='FIELD_TYPE']"
		[Register ("FIELD_TYPE")]
		public const string FieldType = (string) "Type";

		/// <summary>
		/// Nullable string read through getClient on every access, with the same JNI steps as
		/// Authorization.
		/// </summary>
		public unsafe string? Client {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getClient' and count(parameter)=0]"
			[Register ("getClient", "()Ljava/lang/String;", "")]
			get {
				// Must match the Java method name and descriptor exactly, or the lookup in
				// _members fails at call time.
				const string __id = "getClient.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The local reference is released as the string is copied; null in gives null
					// out.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the C# wrapper of the Java Extras object, or null when Java returns null.
		/// </summary>
		public unsafe global::Com.Ralbevex.Fetch2core.Extras? Extras {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getExtras' and count(parameter)=0]"
			[Register ("getExtras", "()Lcom/ralbevex/fetch2core/Extras;", "")]
			get {
				// The descriptor names the Extras class, so the Java return type must be that
				// class.
				const string __id = "getExtras.()Lcom/ralbevex/fetch2core/Extras;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject finds or creates the C# wrapper for the returned reference and
					// takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Extras> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Nullable string read through getFileResourceId, with the same JNI steps as the other
		/// string getters.
		/// </summary>
		public unsafe string? FileResourceId {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getFileResourceId' and count(parameter)=0]"
			[Register ("getFileResourceId", "()Ljava/lang/String;", "")]
			get {
				// Id string for the Java getter, cached by _members after first use.
				const string __id = "getFileResourceId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Copies the Java string and releases its local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// A primitive int result needs no reference handling, so the value comes back directly
		/// from the JNI call.
		/// </summary>
		public unsafe int Page {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getPage' and count(parameter)=0]"
			[Register ("getPage", "()I", "")]
			get {
				// "()I" marks a Java method with no parameters that returns int.
				const string __id = "getPage.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Boolean read through getPersistConnection; "Z" is the JNI code for a Java boolean.
		/// </summary>
		public unsafe bool PersistConnection {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getPersistConnection' and count(parameter)=0]"
			[Register ("getPersistConnection", "()Z", "")]
			get {
				// The id must keep the "()Z" descriptor, or the lookup fails at call time.
				const string __id = "getPersistConnection.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Long read through getRangeEnd; "J" is the JNI code for a Java long.
		/// </summary>
		public unsafe long RangeEnd {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getRangeEnd' and count(parameter)=0]"
			[Register ("getRangeEnd", "()J", "")]
			get {
				// The descriptor is the same as RangeStart's, so only the method name in this id
				// tells the two apart.
				const string __id = "getRangeEnd.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Long read through getRangeStart, returned by value with no conversion.
		/// </summary>
		public unsafe long RangeStart {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getRangeStart' and count(parameter)=0]"
			[Register ("getRangeStart", "()J", "")]
			get {
				// Editing the name here to getRangeEnd would still resolve, and would silently
				// return the other end of the range.
				const string __id = "getRangeStart.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Int read through getSize, returned as is.
		/// </summary>
		public unsafe int Size {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()I", "")]
			get {
				// Same descriptor as Page and Type; only the method name separates these three int
				// getters.
				const string __id = "getSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Despite looking like a value, each read calls the Java getter getToJsonString and
		/// returns a new C# string copied from its result.
		/// </summary>
		public unsafe string? ToJsonString {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getToJsonString' and count(parameter)=0]"
			[Register ("getToJsonString", "()Ljava/lang/String;", "")]
			get {
				// The Java method is named getToJsonString, which is why the C# property carries
				// the ToJsonString name.
				const string __id = "getToJsonString.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// A null Java result gives a null C# string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Int read through getType. The class also declares the int constants TypeInvalid,
		/// TypePing, TypeFile and TypeCatalog, whose values are -1, 0, 1 and 2.
		/// </summary>
		public unsafe int Type {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "")]
			get {
				// Id for the Java getType method; it is unrelated to System.Object.GetType, which
				// the constructors call.
				const string __id = "getType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component1' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			// component1 returns int, and component2 through component10 return string, long,
			// long, string, string, Extras, int, int, boolean. That is the same type sequence as
			// the ten constructor parameters, and each one is a direct call to the Java method of
			// that name.
			const string __id = "component1.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component10' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component10", "()Z", "")]
		public unsafe bool Component10 ()
		{
			// component10 is the boolean slot, the tenth position, like persistConnection. It
			// appears here before component2, but the number in the name, not its place in this
			// file, sets its position.
			const string __id = "component10.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component2' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			// The second position holds a string, like fileResourceId in the constructor.
			const string __id = "component2.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component3' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component3", "()J", "")]
		public unsafe long Component3 ()
		{
			// Component3 and Component4 both return long, like rangeStart and rangeEnd, so only
			// the method name in the id separates them.
			const string __id = "component3.()J";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component4' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component4", "()J", "")]
		public unsafe long Component4 ()
		{
			// The fourth position is the second long.
			const string __id = "component4.()J";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component5' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			// The fifth and sixth positions are both strings, like authorization and client; their
			// ids differ only in the number.
			const string __id = "component5.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component6' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string? Component6 ()
		{
			// A string copied from Java, with its local reference released by GetString.
			const string __id = "component6.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component7' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component7", "()Lcom/ralbevex/fetch2core/Extras;", "")]
		public unsafe global::Com.Ralbevex.Fetch2core.Extras? Component7 ()
		{
			// The seventh position is the Extras object.
			const string __id = "component7.()Lcom/ralbevex/fetch2core/Extras;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wrapped through GetObject like the Extras property; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Extras> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component8' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component8", "()I", "")]
		public unsafe int Component8 ()
		{
			// The eighth and ninth positions are ints, like page and size.
			const string __id = "component8.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='component9' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("component9", "()I", "")]
		public unsafe int Component9 ()
		{
			// The descriptor matches Component8's; only the method name differs.
			const string __id = "component9.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='copy' and count(parameter)=10 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='com.ralbevex.fetch2core.Extras'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='boolean']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("copy", "(ILjava/lang/String;JJLjava/lang/String;Ljava/lang/String;Lcom/ralbevex/fetch2core/Extras;IIZ)Lcom/ralbevex/fetch2core/server/FileRequest;", "")]
		public unsafe global::Com.Ralbevex.Fetch2core.Server.FileRequest? Copy (int type, string? fileResourceId, long rangeStart, long rangeEnd, string? authorization, string? client, global::Com.Ralbevex.Fetch2core.Extras? extras, int page, int size, bool persistConnection)
		{
			// Calls the Java copy method on this instance with a full set of ten values. Its
			// descriptor lists the same parameters as the ten-argument constructor and adds a
			// FileRequest return type.
			const string __id = "copy.(ILjava/lang/String;JJLjava/lang/String;Ljava/lang/String;Lcom/ralbevex/fetch2core/Extras;IIZ)Lcom/ralbevex/fetch2core/server/FileRequest;";
			// As in the constructor, the strings become local references that are freed in
			// finally, even if the Java call throws.
			IntPtr native_fileResourceId = JNIEnv.NewString (fileResourceId);
			IntPtr native_authorization = JNIEnv.NewString (authorization);
			IntPtr native_client = JNIEnv.NewString (client);
			try {
				// The slot layout is the same as the constructor's and must follow the descriptor
				// order.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [10];
				__args [0] = new global::Java.Interop.JniArgumentValue (type);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_fileResourceId);
				__args [2] = new global::Java.Interop.JniArgumentValue (rangeStart);
				__args [3] = new global::Java.Interop.JniArgumentValue (rangeEnd);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_authorization);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_client);
				// A null extras is passed as a Java null.
				__args [6] = new global::Java.Interop.JniArgumentValue ((extras == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
				__args [7] = new global::Java.Interop.JniArgumentValue (page);
				__args [8] = new global::Java.Interop.JniArgumentValue (size);
				__args [9] = new global::Java.Interop.JniArgumentValue (persistConnection);
				// Invokes copy on this instance's Java object and receives a local reference to
				// the resulting FileRequest.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject wraps the returned reference as a FileRequest and takes over the local
				// reference; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Ralbevex.Fetch2core.Server.FileRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed whether copy returns or throws.
				JNIEnv.DeleteLocalRef (native_fileResourceId);
				JNIEnv.DeleteLocalRef (native_authorization);
				JNIEnv.DeleteLocalRef (native_client);
				// Keeps extras alive until Java has finished with its handle.
				GC.KeepAlive (extras);
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='describeContents' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			// Uses an abstract (interface) invocation because describeContents belongs to
			// Parcelable. The int returned is whatever the Java implementation reports.
			const string __id = "describeContents.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// Writes this request into dest through the Java writeToParcel. The Java object
			// decides what is written.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null dest is passed as a Java null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((dest == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// The enum flags are cast to their int value because the Java parameter is a plain
				// int, "I" in the descriptor.
				__args [1] = new global::Java.Interop.JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper reachable until the write has finished.
				GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// A single table is shared by every member of FileRequest. It holds the JNI class for the
		/// Java type at this path and caches each method and field looked up by the id strings
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/server/FileRequest", typeof (FileRequest));
		/// <summary>
		/// The JNI handle of the Java class; "new" hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members lets the base Java.Lang.Object code resolve members through the
			// same table this class uses.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java class this wrapper binds, taken from the same peer type as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The C# type registered with _members, which is FileRequest.
			get { return _members.ManagedPeerType; }
		}

		// The following are fields from: com.ralbevex.fetch2core.server.FileRequest
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("TYPE_CATALOG")]
		public const int TypeCatalog = (int) 2;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("TYPE_FILE")]
		public const int TypeFile = (int) 1;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("TYPE_INVALID")]
		public const int TypeInvalid = (int) -1;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
		[global::Android.Runtime.Register ("TYPE_PING")]
		public const int TypePing = (int) 0;

		// Metadata.xml XPath class reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest.CREATOR']"
		[global::Android.Runtime.Register ("com/ralbevex/fetch2core/server/FileRequest$CREATOR", DoNotGenerateAcw=true)]
		public sealed class CREATOR : global::Java.Lang.Object, global::Android.OS.IParcelableCreator {
			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest.CREATOR']/method[@name='createFromParcel' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
			[global::Android.Runtime.Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/ralbevex/fetch2core/server/FileRequest;", "")]
			public unsafe global::Java.Lang.Object? CreateFromParcel (global::Android.OS.Parcel? source)
			{
				// Calls the Java createFromParcel on this CREATOR object. The Java method returns
				// a FileRequest, but the IParcelableCreator signature makes this method return
				// Java.Lang.Object, so callers cast the result.
				const string __id = "createFromParcel.(Landroid/os/Parcel;)Lcom/ralbevex/fetch2core/server/FileRequest;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null source is passed as a Java null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((source == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
					// An abstract invocation dispatches through the Java interface method, not a
					// fixed implementation.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Wraps the returned reference and takes over its local reference; a Java null
					// gives null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Parcel wrapper alive until Java has finished reading it.
					GC.KeepAlive (source);
				}
			}

			// Metadata.xml XPath method reference: path="/component/package[@name='com.ralbevex.fetch2core.server']/class[@name='FileRequest.CREATOR']/method[@name='newArray' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke", Justification = "Mono trampolines do not emit a DllImport.")]
			[global::Android.Runtime.Register ("newArray", "(I)[Lcom/ralbevex/fetch2core/server/FileRequest;", "")]
			public unsafe global::Java.Lang.Object?[] NewArray (int size)
			{
				// Asks the Java newArray method for an array of the given length. The descriptor's
				// "[L...;" return type is a Java array of FileRequest.
				const string __id = "newArray.(I)[Lcom/ralbevex/fetch2core/server/FileRequest;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The size is passed straight through as a Java int.
					__args [0] = new global::Java.Interop.JniArgumentValue (size);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// GetArray copies the Java array into a C# FileRequest array and releases the
					// local reference. Returning it as Java.Lang.Object?[] works because C# arrays
					// of reference types are covariant.
					return (global::Com.Ralbevex.Fetch2core.Server.FileRequest[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ralbevex.Fetch2core.Server.FileRequest))!;
				} finally {
				}
			}

			/// <summary>
			/// CREATOR has its own table bound to the nested Java class, named with "$", so its
			/// calls resolve against that class and not against FileRequest.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ralbevex/fetch2core/server/FileRequest$CREATOR", typeof (FileRequest.CREATOR));
			/// <summary>
			/// The JNI handle of the nested Java class, hiding the base member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Lets the base class use CREATOR's own lookup table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The nested Java class that this wrapper binds.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The C# type registered with this table, which is FileRequest.CREATOR.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor wraps an existing Java object, as the Creator property does
			/// through GetObject; C# code cannot create a CREATOR on its own.
			/// </summary>
			internal CREATOR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

	}
}
