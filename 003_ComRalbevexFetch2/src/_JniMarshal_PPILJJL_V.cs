using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an object reference, a long, a long, an object reference and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPILJJL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, long p2, long p3, IntPtr p4);
