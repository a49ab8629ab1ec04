using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an object reference, an object reference, an object reference, an object reference and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPILLLL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
