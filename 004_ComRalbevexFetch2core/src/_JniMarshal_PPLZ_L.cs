using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, a boolean and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
