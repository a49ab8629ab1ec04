using System;

/// <summary>
/// The JNI entry for a Java method that takes a double and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPD_L (IntPtr jnienv, IntPtr klass, double p0);
