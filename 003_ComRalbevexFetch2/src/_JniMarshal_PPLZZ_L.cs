using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, a boolean, a boolean and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLZZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, bool p2);
