using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, a long and returns a boolean.
/// </summary>
internal delegate bool _JniMarshal_PPLJ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
