// Stand-in for Android.Runtime (Xamarin.Android's JNI runtime): no Java here; a JNI call on a
// class or object of a replaced Java library reaches its replacement (Java.Interop.JniObjects), any
// other answers its default (null handle, 0, false).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
	public partial class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; set; }
		public string? Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public partial class GeneratedEnumAttribute : Attribute
	{
	}

	public partial interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public partial class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public partial struct JValue
	{
		internal readonly long value;
		internal readonly double real;

		public JValue (IntPtr value) { this.value = (long) value; real = 0; }
		public JValue (bool value) { this.value = value ? 1 : 0; real = 0; }
		public JValue (int value) { this.value = value; real = 0; }
		public JValue (long value) { this.value = value; real = 0; }
		public JValue (double value) { this.value = 0; real = value; }
		public JValue (IJavaObject? value) { this.value = (long) (value == null ? IntPtr.Zero : value.Handle); real = 0; }
	}

	public static partial class JNINativeWrapper
	{
		// Java never calls back here, so the delegate is handed back as it is.
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static partial class JNIEnv
	{
		public static IntPtr FindClass (string classname) => JniObjects.ToHandle (JniObjects.FindClass (classname));
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : (cachedJniClassHandle = FindClass (classname));
		public static IntPtr GetObjectClass (IntPtr jobject) => JniObjects.FromHandle (jobject) is object o && !(o is Java.Lang.Object) ? JniObjects.ToHandle (o.GetType ()) : IntPtr.Zero;
		public static string? GetClassNameFromInstance (IntPtr jobject) => JniObjects.FromHandle (jobject)?.GetType ().GetCustomAttribute<JavaClassAttribute> ()?.Name;
		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => JniObjects.FromHandle (jclass) is Type type && type.IsInstanceOfType (JniObjects.FromHandle (jobject));

		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) => JniObjects.Release (jobject);

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JniObjects.GetMethodID (name, signature);
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature) => JniObjects.GetMethodID (name, signature);
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string signature) => JniObjects.GetMethodID (name, signature);
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => JniObjects.GetStaticField (JniObjects.FromHandle (jclass) as Type, JniObjects.Method (jfieldID).Name);

		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewString (string? text) => JniObjects.ToHandle (text);

		// The text of a Java string's handle (a replaced library's); no other handle holds text.
		public static string? GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var text = JniObjects.FromHandle (value) as string;
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniObjects.Release (value);
			return text;
		}

		public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature, params JValue [] constructorParameters) => create (JniObjects.FindClass (jniClassName), constructorSignature, constructorParameters);
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) => create (JniObjects.FromHandle (jclass) as Type, JniObjects.Method (constructorId).Signature, constructorParameters);
		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => JniObjects.Create (JniObjects.FromHandle (jclass) as Type, JniObjects.Method (constructorId).Signature, (JniArgumentValue*) constructorParameters);
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters) => IntPtr.Zero;
		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }

		static unsafe IntPtr create (Type? type, string signature, JValue [] parameters)
		{
			fixed (JValue* p = parameters)
				return JniObjects.Create (type, signature, (JniArgumentValue*) p);
		}

		// A call by method id: the method of the object's (or, static, the class's) replacement.
		static unsafe long call (IntPtr target, bool isStatic, IntPtr jmethod, JValue* parms)
		{
			var (name, signature) = JniObjects.Method (jmethod);
			return JniObjects.Result (JniObjects.Call (target, isStatic, name, signature, (JniArgumentValue*) parms));
		}

		static unsafe long call (IntPtr target, IntPtr jmethod, JValue [] parms)
		{
			fixed (JValue* p = parms)
				return call (target, false, jmethod, p);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => call (jobject, false, jmethod, null);
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => call (jobject, false, jmethod, parms);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => call (jobject, jmethod, parms);
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => call (jobject, false, jmethod, null) != 0;
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => call (jobject, false, jmethod, parms) != 0;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) => (int) call (jobject, false, jmethod, null);
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) call (jobject, false, jmethod, parms);
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod) => call (jobject, false, jmethod, null);
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => call (jobject, false, jmethod, parms);
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => new IntPtr (call (jobject, false, jmethod, null));
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => new IntPtr (call (jobject, false, jmethod, parms));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms) => new IntPtr (call (jobject, jmethod, parms));

		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => call (jobject, false, jmethod, null);
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => call (jobject, false, jmethod, parms);
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (int) call (jobject, false, jmethod, null);
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => new IntPtr (call (jobject, false, jmethod, null));

		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => new IntPtr (call (jclass, true, jmethod, null));
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => new IntPtr (call (jclass, true, jmethod, parms));

		// Arrays: a managed array goes to Java as a null handle, and a null handle comes back as no array.
		public static IntPtr NewArray<T> (T []? array) => IntPtr.Zero;
		public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
		public static void CopyArray<T> (T []? src, IntPtr dest) { }
		public static void CopyArray<T> (IntPtr src, T []? dest) { }
	}

	// Java collections cross as handles; with no Java here a null handle is no collection.
	public partial class JavaList<T> : Java.Lang.Object
	{
		public static IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T>? items) => IntPtr.Zero;
	}

	public partial class JavaSet<T> : Java.Lang.Object
	{
		public static ICollection<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection<T>? items) => IntPtr.Zero;
	}

	public partial class JavaDictionary<K, V> : Java.Lang.Object
	{
		public static IDictionary<K, V>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IDictionary<K, V>? dictionary) => IntPtr.Zero;
	}

	// Java streams cross as handles; with no Java here a null handle is no stream.
	public partial class InputStreamInvoker
	{
		public static System.IO.Stream? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public partial class OutputStreamInvoker
	{
		public static System.IO.Stream? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public partial class InputStreamAdapter : Java.Lang.Object
	{
		public static IntPtr ToLocalJniHandle (System.IO.Stream? value) => IntPtr.Zero;
	}

	public partial class OutputStreamAdapter : Java.Lang.Object
	{
		public static IntPtr ToLocalJniHandle (System.IO.Stream? value) => IntPtr.Zero;
	}
}
