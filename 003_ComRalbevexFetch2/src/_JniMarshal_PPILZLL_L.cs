using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an object reference, a boolean, an object reference, an object reference and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPILZLL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, bool p2, IntPtr p3, IntPtr p4);
