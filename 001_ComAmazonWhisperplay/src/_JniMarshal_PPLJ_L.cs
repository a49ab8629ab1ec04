using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, a long and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLJ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
