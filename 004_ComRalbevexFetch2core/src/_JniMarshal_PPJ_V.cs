using System;

/// <summary>
/// The JNI entry for a Java method that takes a long and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
