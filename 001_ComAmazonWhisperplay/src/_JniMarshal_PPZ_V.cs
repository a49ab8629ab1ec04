using System;

/// <summary>
/// The JNI entry for a Java method that takes a boolean and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
