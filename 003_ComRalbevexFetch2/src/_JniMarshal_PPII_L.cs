using System;

/// <summary>
/// The JNI entry for a Java method that takes an int, an int and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
