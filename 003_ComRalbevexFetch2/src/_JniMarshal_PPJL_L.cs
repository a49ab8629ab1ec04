using System;

/// <summary>
/// The JNI entry for a Java method that takes a long, an object reference and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPJL_L (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
