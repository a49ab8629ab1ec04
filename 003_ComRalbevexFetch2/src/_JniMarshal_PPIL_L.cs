using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an object reference and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
