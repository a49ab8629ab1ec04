using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an object reference, an object reference, an object reference and returns a boolean.
/// </summary>
internal delegate bool _JniMarshal_PPILLL_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3);
