using System;

/// <summary>
/// The JNI entry for a Java method that takes a boolean, an object reference and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPZL_L (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
