using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
