using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, an object reference, a boolean, a boolean and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLLZZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2, bool p3);
