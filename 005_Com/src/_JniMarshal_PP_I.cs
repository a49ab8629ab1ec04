using Android.Runtime;
using System;

/// <summary>
/// A delegate for invoking a Java method that does not take any method arguments (instance method).
/// </summary>
/// <remarks>
/// <para>A delegate for invoking a Java instance method that does not take any method arguments.</para>
/// <para>The `jnienv` parameter corresponds to the Java Native Interface (JNI) environment.</para>
/// <para>The `klass` parameter represents the Java class.</para>
/// <para>The return value of this delegate is an integer.</para>
/// </remarks>
/// <returns>An integer value.</returns>
internal delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);
