using Android.Runtime;
using System;

/// <summary>
/// A delegate for invoking a method that takes an object reference and an integer argument.
/// </summary>
/// <param name="jnienv">The Java Native Interface environment.</param>
/// <param name="klass">The Java class.</param>
/// <param name="p0">The first argument.</param>
/// <param name="p1">The second argument.</param>
/// <returns>No return value.</returns>
internal delegate void _JniMarshal_PPLI_V(IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
