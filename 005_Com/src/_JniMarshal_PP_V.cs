using Android.Runtime;
using System;

/// <summary>
/// A delegate for invoking a method with no arguments (instance method).
/// </summary>
/// <param name="jnienv">The Java native environment.</param>
/// <param name="klass">The Java class.</param>
/// <returns>No return value.</returns>
internal delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);
