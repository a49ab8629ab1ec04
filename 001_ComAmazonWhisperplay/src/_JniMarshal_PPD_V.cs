using System;

/// <summary>
/// The JNI entry for a Java method that takes a double and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPD_V (IntPtr jnienv, IntPtr klass, double p0);
