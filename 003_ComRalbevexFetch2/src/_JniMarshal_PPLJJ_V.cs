using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, a long, a long and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPLJJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, long p2);
