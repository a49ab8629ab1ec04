using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, an object reference, an object reference and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
