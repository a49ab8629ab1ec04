using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an object reference, a boolean, an object reference and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPILZL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2, IntPtr p3);
