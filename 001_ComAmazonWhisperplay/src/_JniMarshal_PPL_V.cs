using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
