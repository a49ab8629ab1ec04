using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an object reference, an object reference, an object reference and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPILLL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3);
