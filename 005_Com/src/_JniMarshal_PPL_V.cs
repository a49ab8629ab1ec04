using Android.Runtime;
using System;

/// <summary>
/// A delegate for invoking a method that takes one object reference argument.
/// </summary>
/// <param name="jnienv">The Java Native Interface environment.</param>
/// <param name="klass">The Java class.</param>
/// <param name="p0">The first argument.</param>
/// <returns>No return value.</returns>
internal delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);
